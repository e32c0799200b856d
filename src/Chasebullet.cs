using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// Homing shot that steers with a NavMeshAgent toward an object tagged "EnemyU".
/// </summary>
public class Chasebullet : MonoBehaviour
{
    public static float zs = 25;
    public float speed = 15;
    public float xs;
    public float ys;
    private NavMeshAgent pathfinder;
    private Transform Enemy;
    public float hp = 1;
    public int atk=10;
    // Start is called before the first frame update
    void Start()
    {
        
        Destroy(this.gameObject, 7f);
        pathfinder = GetComponent<NavMeshAgent>();
        // With no object tagged "EnemyU" in the scene the shot waits for Update to find one.
        GameObject target = GameObject.FindGameObjectWithTag("EnemyU");
        if (target != null)
        {
            Enemy = target.transform;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Looked up again every frame so the shot switches to a new "EnemyU" once the previous one
        // is gone. While none is left it keeps its last course.
        GameObject target = GameObject.FindGameObjectWithTag("EnemyU");
        if (target != null)
        {
            Enemy = target.transform;
            pathfinder.SetDestination(Enemy.position);
        }
    }
    public void touch(int hit)
    {
        hp -= hit;
        if (hp <= 0)
        {
            hp = 0;
            Destroy(gameObject);
            DontDestroyOnLoad(gameObject);
        }
    }
    /// <summary>
    /// Hits every enemy script present on the collider, so an object carrying several takes atk
    /// from each.
    /// </summary>
    void OnTriggerEnter(Collider collision)
    {
        GameObject other = collision.gameObject;
        EnemyAiMove eam = other.GetComponent<EnemyAiMove>();
        if (eam != null)
        {
            eam.TakeDamage(atk);
        }
        Boss boss = other.GetComponent<Boss>();
        if (boss != null)
        {
            boss.TakeDamage(atk);
        }
        boss2 bi = other.GetComponent<boss2>();
        if (bi != null)
        {
            bi.TakeDamage(atk);
        }
        EnemyFighterAi efa = other.GetComponent<EnemyFighterAi>();
        if (efa != null)
        {
            efa.TakeDamage(atk);
        }
        
    }

}
