/*
 * Moves an enemy over a NavMesh toward one of five waypoints, and handles its death and the item
 * it may drop. The move counter picks the waypoint. Trigger volumes using movepo call movethink(1)
 * when the enemy enters them, which moves it on to the next waypoint. TakeDamage lowers hp; at
 * zero it spawns the explosion, may drop a heal or upgrade item, and removes the object. Player
 * shots that touch it lose one hp.
 */
using UnityEngine;
using UnityEngine.AI;

public class EnemyAiMove : MonoBehaviour
{
    private NavMeshAgent pathfinder;
    public const float maxHp = 300;
    public float hp =maxHp;
    public Transform po0;
    public Transform po1;
    public Transform po2;
    public Transform po3;
    public Transform po4;
    public int move;
    public int luck;
    public int dropitem;
    public int dropitem2;
    public GameObject upItem;
    public GameObject hpItem;
    public GameObject explode;


    // Start is called before the first frame update
    void Start()
    {
        
        // The enemy is removed after 30 seconds even if it is never killed.
        Destroy(this.gameObject, 30f);
        pathfinder = GetComponent<NavMeshAgent>();
    }

    // Update is called once per frame
    void Update()
    {

        aimove();
    }
    void aimove()
    {
        // The waypoint is chosen again every frame. Values 0 to 3 pick po0 to po3; any other
        // value, negative or above 4 included, goes to po4.
        if (this.move == 0)
        {
            this.pathfinder.SetDestination(po0.position);

        }else if (this.move == 1)
        {
            this.pathfinder.SetDestination(po1.position);
        }
        else if (this.move == 2)
        {
            this.pathfinder.SetDestination(po2.position);
        }
        else if (this.move == 3)
        {
            this.pathfinder.SetDestination(po3.position);
        }
        else
        {
            this.pathfinder.SetDestination(po4.position);
        }
    }
    public void TakeDamage(int hit)
    {
        hp -= hit;
        if (hp <= 0)
        {
            hp = 0;
            Instantiate(this.explode, transform.position, transform.rotation);
            // Random.Range with int bounds excludes the upper bound, so dropitem is 1 or 2 (even
            // odds of heal or upgrade) and dropitem2 runs from 1 to 20.
            dropitem = Random.Range(1, 3);
            dropitem2 = Random.Range(1, 21);
            // With luck 1 an item always drops; with luck 0 one drops only when dropitem2 is 1, a
            // 1-in-20 chance. Any other luck value drops nothing.
            if (luck == 1)
            {
                if (dropitem == 1){
                    Instantiate(this.hpItem, transform.position, transform.rotation);
                }
                else
                {
                    Instantiate(this.upItem, transform.position, transform.rotation);
                }
                
            }
            if (luck == 0 && dropitem2 == 1)
            {
                if (dropitem == 1)
                {
                    Instantiate(this.hpItem, transform.position, transform.rotation);
                }
                else
                {
                    Instantiate(this.upItem, transform.position, transform.rotation);
                }

            }
            Destroy(gameObject);
            DontDestroyOnLoad(gameObject);
        }
    }
    
    /// <summary>
    /// Adds mt to move; movepo passes 1, so each trigger entry moves the enemy on by one waypoint.
    /// </summary>
    public void movethink(int mt)
    {
        move += mt;
    }
    void OnTriggerEnter(Collider collision)
    {
        GameObject other = collision.gameObject;
        bullet bt = other.GetComponent<bullet>();
        if (bt != null)
        {
            // Each contact costs the shot one hp; with the default hp of 1 that destroys it.
            bt.touch(1);
        }
        Chasebullet cb = other.GetComponent<Chasebullet>();
        if (cb != null)
        {
            cb.touch(1);
        }

    }

}
