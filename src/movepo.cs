using UnityEngine;

/// <summary>
/// Waypoint trigger that sends a patrol enemy on to its next waypoint.
/// </summary>
public class movepo : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnTriggerEnter(Collider collision)
    {
        GameObject other = collision.gameObject;
        EnemyAiMove s = other.GetComponent<EnemyAiMove>();
        if (s != null)
        {
            // Entering it again, or entering several triggers, moves the route on by more than one
            // step.
            s.movethink(1);
        }
    }

}
