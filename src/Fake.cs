using UnityEngine;

/// <summary>
/// Places a roadblock while Soldier.x is below 1.
/// </summary>
public class Fake : MonoBehaviour
{
    public GameObject FakeTarget;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // This runs every frame, so a new roadblock is instantiated each frame while the condition
        // holds.
        if (Soldier.x < 1f){
            Instantiate(FakeTarget, transform.position, transform.rotation);
        }
       
    }
}
