using UnityEngine;

/// <summary>
/// Static resource value shared across the game.
/// </summary>
public class EResoure : MonoBehaviour
{
    //控制資源通貨
    public static float x = 10f;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
