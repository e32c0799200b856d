using UnityEngine;
using UnityEngine.AI;
/// <summary>
/// AI guard unit that keeps walking to the rally point and damages the player's units and base on
/// contact.
/// </summary>
public class EGuard : MonoBehaviour
{
    public float hp = maxHp;
    public const float maxHp = 120f;
    public int atk = 10;
    //導航器
    private NavMeshAgent pathfinder;
    //集合點
    Transform gatherpo;
    //攻擊時，需要多少的軍隊
    public int soldierNum = 2;
    //傳回軍隊數量
    public int esnum;

    // Start is called before the first frame update
    void Start()
    {
        //抓導航器
        pathfinder = GetComponent<NavMeshAgent>();
        //抓集合點的座標
        gatherpo = GameObject.FindGameObjectWithTag("egatherPo").transform;
        //往目標前進
        pathfinder.SetDestination(gatherpo.position);
    }

    // Update is called once per frame
    void Update()
    {
        // The destination is reset every frame, so the guard stays at the rally point even if it
        // gets pushed away.
        pathfinder.SetDestination(gatherpo.position);
    }
    public void TakeDamage(int hit)
    {

        // esnum is subtracted from EHome.soldier on death. It should equal the amount this unit
        // added to that count when it spawned. A guard already dead this frame (Destroy waits for
        // the frame's end) takes no more hits.
        if (hp <= 0f)
        {
            return;
        }
        hp -= hit;
        if (hp <= 0f)
        {
            hp = 0f;
            //軍隊數因死亡而減少
            EHome.soldier -= esnum;
            Debug.Log("Dead!");
            //軍隊死亡
            Destroy(gameObject);
            DontDestroyOnLoad(gameObject);
        }
    }
    //碰撞功能，碰到敵人或基地會掉血
    void OnTriggerEnter(Collider collision)
    {
        // A single trigger can hit both a SoldierMove and a Home, if the object has both.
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
    }
}
