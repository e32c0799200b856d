/*
 * A boss that walks toward the po0 point and, on death, either rewards the fighter and advances
 * the level, or opens a portal and marks a win. Its hit points are static so that BossUi can show
 * them.
 */
using UnityEngine;

public class boss2 : MonoBehaviour
{
    public static float MaxHp;
    public static float hp;
    public float maxHp = 300f;


    public Transform po0;
    UnityEngine.AI.NavMeshAgent pathfinder;
    public int bosstype;
    public int bosstrtype;
    public GameObject winmenu;
    public GameObject bossui;

    public float seeHp;

    public GameObject portal;
    // Destroy waits for the frame's end, so more hits can come in the frame of the death.
    bool dead;

    public static bool lv1;
    public static bool lv2;
    public static bool lv3;

    // Start is called before the first frame update
    void Start()
    {
        // Start copies this boss's maximum into the statics, so the boss that started most
        // recently sets what the bar shows.
        MaxHp = maxHp;
        hp = maxHp;
        pathfinder = GetComponent<UnityEngine.AI.NavMeshAgent>();
    }

    // Update is called once per frame
    void Update()
    {
        seeHp = hp;
        pathfinder.SetDestination(po0.position);

    }

    public void TakeDamage(int hit)
    {
        hp -= hit;
        // The dead flag gives one payout even if several hits land in the frame of death.
        if (hp <= 0 && !dead)
        {
            dead = true;
            if (bosstype == 0)
            {
                hp = 0;
                // Example: fighter hp 9000 plus 1500 is 10500, which is capped to 10000.
                fighter.hp += 1500f;
                if (fighter.hp >= 10000f)
                {
                    fighter.hp = 10000f;
                }
                fighter.boomnum += 2;
                Spawn.move = 0;
                Spawn.level++;
                Debug.Log("Dead!");
                Destroy(gameObject);
                DontDestroyOnLoad(gameObject);

                // bosstrtype 1 or 2 marks level one or two as cleared; other values mark neither.
                if (bosstrtype == 1)
                {
                    lv1 = true;
                    Debug.Log("lv1 clear");
                }
                else if (bosstrtype == 2)
                {
                    lv2 = true;
                    Debug.Log("lv2 clear");
                }
            }
            else if(bosstype == 1)
            {

                // bosstype 1 resets the level to 0, flags the win and leaves a portal where the
                // boss stood. Any other bosstype only sets dead and does nothing else.
                Spawn.level = 0;
                Spawn.isWin = true;
                Instantiate(portal, transform.position, transform.rotation);
                Destroy(gameObject);
                DontDestroyOnLoad(gameObject);

                lv3 = true;
            }
            
        }
    }

    void OnTriggerEnter(Collider collision)
    {
        GameObject other = collision.gameObject;

        // Bullets touching the boss get touch(1); damage to the boss comes only through
        // TakeDamage.
        bullet bt = other.GetComponent<bullet>();
        if (bt != null)
        {
            bt.touch(1);
        }

        Chasebullet cb = other.GetComponent<Chasebullet>();
        if (cb != null)
        {
            cb.touch(1);
        }
    }

}
