/*
 * Enemy that walks toward the object tagged Player with a NavMeshAgent, attacks on contact, and
 * pays out coins when it dies. Start raises its health, body damage and rewards by the TowerWave
 * bonuses. Each frame, Update clamps health and advances any stun from a TowerShock hit. It then
 * chases and animates, stands idle while stunned, or plays the death animation for one second
 * before paying TowerBank, destroying itself and decreasing TowerWave.numOfEnemy. Damage is
 * ignored while Doanim finds the enemy at least whereCanDead from the player.
 */
using UnityEngine;
using UnityEngine.AI;

public class TowerEnemy : MonoBehaviour
{

    private NavMeshAgent pathfinder;
    /// <summary>
    /// Static, so every enemy's Start overwrites it with the same player transform.
    /// </summary>
    public static Transform Enemy;
    public Animator anim;
    public int atk = 10;
    public int batk = 1;

    public int coin1 = 10;
    public int coin2 = 1;
    public float hp = 10f;
    private float timeWasDead = 1f;
    /// <summary>
    /// Static stun length in seconds, shared by all enemies and refreshed from the shop sum every
    /// frame.
    /// </summary>
    public static float currentTime = 0.5f;
    public float atkRange = 7f;
    public float moveingSpeed = 3.5f;
    public bool isUndead = true;

    public bool isSleep;
    private float invokeTime;

    private float deadTime;
    public bool isDead;

    public GameObject Explode;

    public float maxHp;
    // Start is called before the first frame update

    void Start()
    {
        isUndead = true;
        pathfinder = GetComponent<NavMeshAgent>();
        Enemy = GameObject.FindGameObjectWithTag("Player").transform;
        hp += TowerWave.MonExHp;
        // maxHp includes the wave bonus; for example, a base of 10 plus a MonExHp of 20 gives 30.
        maxHp = hp;
        batk += TowerWave.MonBody;
        currentTime = TowerShop.shockTime + ETowerShop.shockTime;
        coin1 += TowerWave.exBank;
        coin2 += TowerWave.exBigBank;
    }

    // Update is called once per frame
    public int whereCanDead = 52;
    void Update()
    {
        // TakeDamage subtracts any value, so negative damage heals, and this caps health at the
        // value set in Start.
        if(hp > maxHp)
        {
            hp = maxHp;
        }
        currentTime = TowerShop.shockTime + ETowerShop.shockTime;
        CheckIsSleep(false);
        if (!isDead)
        {
            if (!isSleep)
            {
                Doanim();
                pathfinder.speed = moveingSpeed;
                pathfinder.SetDestination(Enemy.position);
            }
            else
            {
                
                pathfinder.speed = 0;
                anim.SetBool("idle", true);
                anim.SetBool("Walk", false);
                anim.SetBool("Attack", false);
                anim.SetBool("dead", false);
            }
        }
        else if (isDead)
        {
            // Body damage drops to 0 so a dying enemy no longer wears down the bullets it touches.
            batk = 0;
            anim.SetBool("dead", true);
            anim.SetBool("idle", false);
            anim.SetBool("Walk", false);
            anim.SetBool("Attack", false);
            pathfinder.speed = 0;
            deadTime += Time.deltaTime;
            if (deadTime >= timeWasDead)
            {
                TowerBank.Bank += coin1;
                TowerBank.BigBank += coin2;

                Destroy(gameObject);
                TowerWave.numOfEnemy--;
                if (ETowerShop.UnlockEnemyExplode == 1)
                {
                    Instantiate(Explode, transform.position, transform.rotation);
                }
            }
        }

    }

    public void TakeDamage(int hit)
    {
        // isUndead starts true and is set only by Doanim, so the enemy takes no damage before its
        // first chasing frame, and the last value holds while it is stunned.
        if (!isUndead)
        {
            hp -= hit;
            if (hp <= 0)
            {
                hp = 0;
                isDead = true;
            }
        }
        else if (isUndead)
        {
            hp -= 0;
        }
    }
    private void OnTriggerEnter(Collider collision)
    {
        GameObject cObj = collision.gameObject;
        TowerBullet tB = cObj.GetComponent<TowerBullet>();
        if (tB != null)
        {
            // Bullets lose this enemy's body damage here; the bullet's own trigger deals its
            // attack separately.
            tB.touch(batk);
            
        }
        PlayerTower collisionP = cObj.GetComponent<PlayerTower>();
        if (collisionP != null)
        {
            collisionP.TakeDamage(atk);
            TakeDamage(TowerShop.she + ETowerShop.she);
        }

        if(cObj.GetComponent<TowerShock>() != null)
        {
            CheckIsSleep(true);
        }

        TowerRobot collisionR = cObj.GetComponent<TowerRobot>();
        if (collisionR != null)
        {
            collisionR.TakeDamage(atk);
            TakeDamage(TowerShop.she + ETowerShop.she);
        }
    }

    /// <summary>
    /// Called with false every frame to count down the stun and with true on a shock hit.
    /// invokeTime is not reset on a new shock, so a second shock does not lengthen a stun that is
    /// already running.
    /// </summary>
    private void CheckIsSleep(bool checkIsShock = false)
    {
        if (checkIsShock)
        {
            isSleep = true;
        }
        if (isSleep)
        {
            invokeTime += Time.deltaTime;
            if (invokeTime - currentTime >= 0)
            {
                isSleep = false;
                checkIsShock = false;
                invokeTime = 0;
            }
        }
    }

    private void Doanim()
    {
        
            Vector3 distance = Enemy.position - this.transform.position;
            if (distance.magnitude > atkRange)
            {
                anim.SetBool("Walk", true);
                anim.SetBool("idle", false);
                anim.SetBool("Attack", false);
            }
            else
            {
                anim.SetBool("Walk", false);
                anim.SetBool("Attack", true);
                anim.SetBool("idle", false);
            }

            // With whereCanDead at 52, an enemy 60 units from the player ignores damage, while one
            // 40 units away can be hurt.
            if (distance.magnitude >= whereCanDead)
            {
                isUndead = true;
            }
            else
            {
                isUndead = false;
            }
    }

}
