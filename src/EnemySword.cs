/*
 * An enemy that steers toward the player with its navigation agent while a shared detection flag
 * is set and the player is within view distance. It is destroyed when its hit points reach zero.
 */
using UnityEngine;

public class EnemySword : MonoBehaviour
{
    UnityEngine.AI.NavMeshAgent pathfinder;
    Transform Enemy;
    public float hp = maxHp;
    public float view = 5f;
    public const float maxHp = 30f;
    // Start is called before the first frame update
    void Start()
    {
        pathfinder = GetComponent<UnityEngine.AI.NavMeshAgent>();
        Enemy = GameObject.FindGameObjectWithTag("Player").transform;
    }

    // Update is called once per frame
    void Update()
    {
        findEnemy();
    }

    public void TakeDamage(int hit)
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
    /// This flag is static, so every EnemySword shares one value; FindPlayer sets it and clears it.
    /// </summary>
    public static bool isFind;

    void  findEnemy()
    {
        if (isFind)
        {

            // When the player is beyond view (5 units by default), no new destination is set, so
            // the agent keeps heading to the last one.
            if (Vector3.Distance(Enemy.position, transform.position) < view)
            {

                pathfinder.SetDestination(Enemy.position);
            }
        }
    }
}
