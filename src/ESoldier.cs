using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// AI soldier. It waits at the rally point until the static move flag is set, then chases the
/// player's units or base.
/// </summary>
public class ESoldier : MonoBehaviour
{
    private Transform Enemy, EnemyHome;
    public float speed = 1f;
    public const float maxHp = 300f;
    public float hp = maxHp;
    public int atk = 10;
    //導航器
    private NavMeshAgent pathfinder;

    //判斷是否要進攻
    public static bool move;

    public float epos = 5f;
    int rnum;
    //集合點
    Transform gatherpo;
    //傳回軍隊數量
    public int esnum;
    // Start is called before the first frame update
    void Start()
    {
        //抓導航器
        pathfinder = GetComponent<NavMeshAgent>();
        //抓敵人目標
        GameObject playU = GameObject.FindGameObjectWithTag("PlayU");
        if (playU != null)
        {
            Enemy = playU.transform;
        }
        //抓敵人基地
        EnemyHome = GameObject.FindGameObjectWithTag("Home").transform;
        //抓集合點
        gatherpo = GameObject.FindGameObjectWithTag("egatherPo").transform;
        //往目標前進
        pathfinder.SetDestination(gatherpo.position);
    }

    // Update is called once per frame
    void Update()
    {
        //group
        if (move)
        {
            //每0.05秒做一次function
            if (!IsInvoking("smove"))
            {
                InvokeRepeating("smove", 0, 0.05f);
            }
        }
        else
        {
            // CancelInvoke with no arguments stops every pending invoke on this component.
            CancelInvoke();
            pathfinder.SetDestination(gatherpo.position);
        }

    }
    public void TakeDamage(int hit)
    {
        // A unit already dead this frame (Destroy waits for the frame's end) takes no more hits.
        if (hp <= 0f)
        {
            return;
        }
        hp -= hit;
        if (hp <= 0f)
        {
            hp = 0f;
            EHome.soldier -= esnum;
            Debug.Log("Dead!");
            Destroy(gameObject);
            DontDestroyOnLoad(gameObject);
        }
    }
    //攻擊功能
    void OnTriggerEnter(Collider collision)
    {
        GameObject collidedObject = collision.gameObject;
        SoldierMove soldier = collidedObject.GetComponent<SoldierMove>();
        if (soldier != null)
        {
            soldier.TakeDamage(atk);
        }
        Home home = collidedObject.GetComponent<Home>();
        if (home != null)
        {
            home.TakeDamage(atk);
        }
        Wall wall = collidedObject.GetComponent<Wall>();
        if (wall != null)
        {
            wall.TakeDamage(atk);
        }
    }

    void smove()
    {
        //概率去打敵人目標與打敵人基地
        rnum = Random.Range(1, 7);
        // rnum is 1 to 6, so there is a 50 percent chance each tick of targeting a unit and 50
        // percent of targeting the base; with no unit left, the base.
        GameObject playU = GameObject.FindGameObjectWithTag("PlayU");
        if (rnum < 4 && playU != null)
        {
            // The target is looked up again by tag every 0.05 seconds.
            Enemy = playU.transform;
            pathfinder.SetDestination(Enemy.position);
        }
        else
        {
            EnemyHome = GameObject.FindGameObjectWithTag("Home").transform;
            pathfinder.SetDestination(EnemyHome.position);
        }
    }
}
