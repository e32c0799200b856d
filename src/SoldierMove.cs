using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// Drives one soldier through a NavMeshAgent. Orders come from the A/S/D keys or from the static
/// flags that MoveButton sets.
/// </summary>
public class SoldierMove : MonoBehaviour
{

    Transform Enemy;
    Transform EnemyHome;
    Transform gatherpo;
    Transform home;
    public float speed = 2f;
    public float hp = maxHp;
    public const float maxHp = 300;
    public int atk = 10;
    public float epos = 5;
    public int soldierNum = 1;
    public static bool gete;
    public static bool geteh;
    public static bool goh;
    public static bool gob;
    NavMeshAgent pathfinder;
    // Start is called before the first frame update
    void Start()
    {
        
        // Start needs objects tagged EHome, gatherpo and Home. If a tag finds nothing, the null
        // result makes the .transform access throw. With no EnemyU left, Enemy waits for one.
        pathfinder = GetComponent<NavMeshAgent>();
        GameObject enemy = GameObject.FindGameObjectWithTag("EnemyU");
        if (enemy != null)
        {
            Enemy = enemy.transform;
        }
        EnemyHome = GameObject.FindGameObjectWithTag("EHome").transform;
        gatherpo = GameObject.FindGameObjectWithTag("gatherpo").transform ;
        home = GameObject.FindGameObjectWithTag("Home").transform ;
        pathfinder.SetDestination(gatherpo.position);
    }

    // Update is called once per frame
    void Update()
    {
        // The reference is looked up again every frame, so it follows whichever object tagged
        // EnemyU currently exists; with none, it stays as it was.
        GameObject enemy = GameObject.FindGameObjectWithTag("EnemyU");
        if (enemy != null)
        {
            Enemy = enemy.transform;
        }
        if (Input.GetKeyDown(KeyCode.A))
            {
                pathfinder.SetDestination(gatherpo.position);
                Debug.Log("Go Home");
                CancelInvoke();
            }
        else if (Input.GetKeyDown(KeyCode.S))
            {
                // Retargets the current enemy once per second. It keeps going until CancelInvoke,
                // which the A and D orders call; a press again starts it afresh, not twice.
                CancelInvoke();
                InvokeRepeating("smove", 0, 1);
                Debug.Log("Go find enemy");
            }
        else if (Input.GetKeyDown(KeyCode.D))
            {
                EnemyHome = GameObject.FindGameObjectWithTag("EHome").transform;
                pathfinder.SetDestination(EnemyHome.position);
                Debug.Log("Go find enemy's home");
                CancelInvoke();
            }
        // The flags stay true until another button clears them, so the matching branch runs on
        // every frame; the attack order starts its retargeting only once.
        if (gete && !IsInvoking("smove"))
            {
                InvokeRepeating("smove", 0, 1);
            }
        if (geteh)
            {   
                    CancelInvoke();
                    EnemyHome = GameObject.FindGameObjectWithTag("EHome").transform;
                    pathfinder.SetDestination(EnemyHome.position);
                    Debug.Log("Go find enemy's home");
            }
        if (goh)
            {
                CancelInvoke();
                pathfinder.SetDestination(home.position);
            }
        if (gob)
            {
                CancelInvoke();
                pathfinder.SetDestination(gatherpo.position);
            }
               
               
             
               
    }
    public void TakeDamage(int hit)
    {  
        // hp can drop below zero before it is clamped. With 300 hp and hits of 10, the thirtieth
        // hit kills. The shared count loses soldierNum and is floored at 0. A soldier already dead
        // this frame (Destroy waits for the frame's end) takes no more hits.
        if (hp <= 0)
        {
            return;
        }
        hp -= hit;
        if (hp <= 0)
        {   
            hp = 0;
            Soldier.x -= soldierNum;
            if(Soldier.x <= 0)
            {
                Soldier.x = 0;
            }
            Soldier.txt.text = "士兵數:" + Soldier.x.ToString();
            Debug.Log("Dead!");
            Destroy(gameObject);
            DontDestroyOnLoad(gameObject);
        }
       
    }
    /// <summary>
    /// Each trigger entry deals atk once per enemy component found. An object that carries several
    /// of these components is damaged by each one.
    /// </summary>
    void OnTriggerEnter(Collider collision)//碰到士兵打敵人
    {
        var hit = collision.gameObject;
        ESoldier Esol = hit.GetComponent<ESoldier>();
        if (Esol != null)
                {
                Esol.TakeDamage(atk);
                }
        EHome EHom = hit.GetComponent<EHome>();
        if (EHom != null)
                {
                EHom.TakeDamage(atk);
                }
        EGuard EG = hit.GetComponent<EGuard>();
        if (EG != null)
                {
                EG.TakeDamage(atk);
                }
        
                
    }
    public void getE(bool gete){
        SoldierMove.gete = true;
        Debug.Log("Hi!");
    }
    /// <summary>
    /// InvokeRepeating calls this by its string name, so renaming the method breaks that call.
    /// </summary>
    void smove(){
          GameObject enemy = GameObject.FindGameObjectWithTag("EnemyU");
          if (enemy != null)
          {
              Enemy = enemy.transform;
              pathfinder.SetDestination(Enemy.position);
          }
    }
    public void back(){
        pathfinder.SetDestination(gatherpo.position);
    }
    public void backhome(){
        pathfinder.SetDestination(home.position);
    }
    public void getEH(){
            pathfinder.SetDestination(EnemyHome.position);
    }
}
