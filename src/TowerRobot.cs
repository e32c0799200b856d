using UnityEngine;

/// <summary>
/// Unit that walks toward an object tagged "Enemy" and leaves a bomb prefab behind when it dies or
/// is hit by a KillRobot trigger.
/// </summary>
public class TowerRobot : MonoBehaviour
{
    UnityEngine.AI.NavMeshAgent pathfinder;
    Transform Enemy;
    public Animator anim;
    float invokeTime;
    float deadTime;
    /// <summary>
    /// Delay in seconds between hp reaching 0 and the bomb spawning.
    /// </summary>
    float timeWasDead = 1f;

    public float hp = 1000;
    public bool isDead;
    public float atkRange = 7f;
    public float moveingSpeed = 3.5f;

    public GameObject bomb;

    // Start is called before the first frame update
    void Start()
    {
        pathfinder = GetComponent<UnityEngine.AI.NavMeshAgent>();//get compeont to move
        Enemy = GameObject.FindGameObjectWithTag("Enemy")?.transform;//顯示要目標的位置
    }

    // Update is called once per frame
    void Update()
    {

        // The target is looked up again every frame, so the robot follows whichever "Enemy" object
        // FindGameObjectWithTag returns now. If none exists, it keeps its last destination.
        Enemy = GameObject.FindGameObjectWithTag("Enemy")?.transform;

        if (!isDead && Enemy != null)
        {
            anim.SetBool("Walk", true);
            pathfinder.SetDestination(Enemy.position);
        }
        else
        {
            if (isDead)
            {
                anim.SetBool("dead", true);
                anim.SetBool("Walk", false);
                // Sets speed to 0 instead of stopping the agent, so the destination is kept but no
                // movement happens.
                pathfinder.speed = 0;
                // Counts scaled time, so the death delay does not advance while the game is
                // paused.
                deadTime += Time.deltaTime;
                if (deadTime >= timeWasDead)
                {
                    Instantiate(bomb, transform.position, transform.rotation);
                    // Destroying here ends the countdown; Instantiate runs first so the bomb
                    // appears at the final position.
                    Destroy(gameObject);
                }
            }
        }
    }

    public void TakeDamage(int hit)
    {
        hp -= hit;
        // Clamped at 0 so a large hit cannot drive hp negative; repeat hits after death only set
        // it to 0 again.
        if (hp <= 0)
        {
            hp = 0;
            isDead = true;
        }
    }

    private void OnTriggerEnter(Collider collision)
    {
        if (collision.gameObject.GetComponent<KillRobot>() != null)//若碰撞到的物件有KillRobot的Component，表示機器人被擊毀
        {
            //Destroy物件本身
            Destroy(gameObject);
            // Destroy is deferred to the end of the frame, so transform is still valid for this
            // Instantiate.
            Instantiate(bomb, transform.position, transform.rotation);
        }
    }
}
