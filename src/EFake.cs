using UnityEngine;

/// <summary>
/// Places a roadblock while the AI has no soldiers.
/// </summary>
public class EFake : MonoBehaviour
{
    //製造路障
    public GameObject FakeTarget;
    // The roadblock in place, so that only one stands at a time.
    GameObject fake;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        //第二關特殊規則,如果擁有軍隊數小於一則出現路障
        if (EHome.soldier < 1 && fake == null){
            fake = Instantiate(FakeTarget, transform.position, transform.rotation);
        }
    }
}
