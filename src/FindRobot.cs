using UnityEngine;

public class FindRobot : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnTriggerStay(Collider collision)
    {
        var ObjHit = collision.gameObject;
        var isrobot = ObjHit.GetComponent<TowerRobot>();
        if (isrobot != null)
        {
            // Points TowerEnemy's shared static target at the robot in range.
            TowerEnemy.Enemy = ObjHit.transform;
        }
    }
}
