/*
 * Makes an enemy fighter chase the Player-tagged object each frame and handles its death. If it
 * survives, it is removed after 30 seconds. On death it always drops a heal or an upgrade item, at
 * even odds. Touching the player ship deals the ship 10 damage, and player shots lose one hp on
 * contact.
 */
using UnityEngine;
using UnityEngine.AI;

public class EnemyFighterAi : MonoBehaviour
{
    private NavMeshAgent pathfinder;
    private Transform Enemy;
    public const float maxHp = 30;
    public float hp = maxHp;
    public GameObject upItem;
    public GameObject hpItem;
    public int luck;
    public GameObject explode;

    // Start is called before the first frame update
    void Start()
    {
        
        // maxHp doubles as the lifetime here: 30 seconds.
        Destroy(this.gameObject, maxHp);
        pathfinder = GetComponent<NavMeshAgent>();
        // An object tagged Player must exist when Start runs, because the transform is read
        // straight from the lookup result.
        Enemy = GameObject.FindGameObjectWithTag("Player").transform;
        
    }

    // Update is called once per frame
    void Update()
    {
        pathfinder.SetDestination(Enemy.position);
        
    }
    public void TakeDamage(int hit)
    {
        hp -= hit;
        if (hp <= 0)
        {
            hp = 0;
            // luck is overwritten here. Range(1, 3) yields 1 or 2, so the heal drops half the time
            // and the upgrade otherwise.
            luck = Random.Range(1, 3);
            Instantiate(this.explode, transform.position, transform.rotation);
            if (luck == 1)
            {
                Instantiate(this.hpItem, transform.position, transform.rotation);
            }
            else
            {
                Instantiate(this.upItem, transform.position, transform.rotation);
            }
            Destroy(gameObject);
            DontDestroyOnLoad(gameObject);
        }
    }
    void OnTriggerEnter(Collider collision)
    {
        GameObject other = collision.gameObject;
        bullet bt = other.GetComponent<bullet>();
        if (bt != null)
        {
            bt.touch(1);
        }
        fighter fb = other.GetComponent<fighter>();
        if (fb != null)
        {
            fb.TakeDamage(10);
        }
        Chasebullet cb = other.GetComponent<Chasebullet>();
        if (cb != null)
        {
            cb.touch(1);
        }

    }
}
