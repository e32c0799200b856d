/*
 * A guard walks toward the object tagged "gatherpo" and hurts any ESoldier or EHome it touches.
 * When its hp reaches 0 it subtracts its soldierNum from the shared Soldier.x count, floors that
 * count at 0 and rewrites the count's text.
 */
using UnityEngine;
using UnityEngine.AI;

public class Guard : MonoBehaviour
{
    public float hp = maxHp;
    public int atk = 10;
    public const float maxHp = 120;

    public int soldierNum = 2;
    NavMeshAgent pathfinder;
    Transform gatherpo;

    void Start()
    {
        pathfinder = GetComponent<NavMeshAgent>();
        gatherpo = GameObject.FindGameObjectWithTag("gatherpo").transform;
        pathfinder.SetDestination(gatherpo.position);
    }

    /// <summary>
    /// The destination is set again every frame, so the agent follows the gather point if it moves.
    /// </summary>
    void Update()
    {
        pathfinder.SetDestination(gatherpo.position);
    }

    public void TakeDamage(int hit)
    {
        // A guard already dead this frame (Destroy waits for the frame's end) takes no more hits.
        if (hp <= 0)
        {
            return;
        }
        hp -= hit;
        if (hp <= 0)
        {
            hp = 0;
            // Each guard counts as soldierNum soldiers. With Soldier.x at 1 and soldierNum 2, the
            // count drops to -1 and is then floored at 0.
            Soldier.x -= soldierNum;
            if(Soldier.x <= 0)
            {
                Soldier.x = 0;
            }
            Soldier.txt.text = ("Soldier:" + Soldier.x.ToString());
            Debug.Log("Dead!");

            Destroy(gameObject);
            DontDestroyOnLoad(gameObject);
            
        }
    }


    void OnTriggerEnter(Collider collision)
    {
    
        GameObject otherObj = collision.gameObject;

    
        ESoldier soldier = otherObj.GetComponent<ESoldier>();
        if (soldier != null)
        {
            soldier.TakeDamage(atk);
        }

    
        EHome home = otherObj.GetComponent<EHome>();
        if (home != null)
        
        {
            home.TakeDamage(atk);
        }
    }
}
