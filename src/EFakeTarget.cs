using UnityEngine;

/// <summary>
/// Roadblock that removes itself as soon as the AI has any soldier.
/// </summary>
public class EFakeTarget : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        //如果 ai軍隊大於零,則路障消失
        if (EHome.soldier > 0)
        {
            Destroy(gameObject);
        }
    }
}
