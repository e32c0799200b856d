/*
 * Controls the player ship: WASD movement held inside a box, the bomb key, hit points and the
 * upgrade level. hp, newgun and boomnum are static, so HPUI, ITEM and the guns read or change them
 * without a reference, and Start resets all three for a new run. Each frame Update turns newgun
 * into how many fighterGun and chaseGun slots may fire and activates the wingmen. Damage arrives
 * through TakeDamage; at zero the game pauses and the lose menu appears.
 */
using UnityEngine;

public class fighter : MonoBehaviour
{
    public static float hp=maxHp;
    public  const float maxHp = 3000;
    /// <summary>
    /// Instance copies of hp and newgun, refreshed in Start and every frame.
    /// </summary>
    public  float seehp;
    public Animator anim;
    public static int newgun = 0;
    public int seenewgun;
    public GameObject gun2;
    public GameObject gun3;
    /// <summary>
    /// Bombs per run; Start sets this back to 2 and each K press spends one.
    /// </summary>
    public static int boomnum=2;
    public GameObject boom;
    public GameObject fighter1;
    public GameObject fighter2;
    public GameObject losemenu;
    // Start is called before the first frame update
    void Start()
    {
        newgun = 0;
        boomnum = 2;
        hp = maxHp;
        seehp = hp;
        seenewgun = newgun;
    }

    // Update is called once per frame
    void Update()
    {
        seenewgun = newgun;
        Move();
        seehp = hp;
        // The checks stack, and the last one that passes wins. With newgun 3, for example, GunOn
        // is set to 2 and then 3. Level 2 lets a second main gun fire, 3 a third, 4 turns on
        // fighter1 and a second chase gun, and 5 or more adds fighter2 and a third chase gun.
        if (newgun > 1)
        {
            fighterGun.GunOn = 2;
        }
        if (newgun > 2)
        {
            fighterGun.GunOn = 3;
        }
        if (newgun > 3)
        {
            fighter1.SetActive(true);
            chaseGun.GunOn = 2;
        }
        if (newgun > 4)
        {
            fighter2.SetActive(true);
            chaseGun.GunOn = 3;
        }
    }
    void Move()


    {
        // W is checked before S, so W wins when both are held. D and A are tested inside the W and
        // S branches to allow diagonal moves, and on their own D wins over A.
        if (Input.GetKey(KeyCode.W))
        {
            // The ship moves 10 units per second along its local axes. After each step the world
            // position is clamped to z between -13 and 13 and x between -25 and 25.
            transform.Translate(0, 0, 10f * Time.deltaTime); 
            // Moving forward shows TurnL and moving back shows TurnR. Any sideways step, diagonal
            // included, switches the animator back to IDLE.
            anim.SetBool("TurnL", true);
            anim.SetBool("IDLE", false);
            anim.SetBool("TurnR", false);
            if (this.transform.position.z >= 13)
            {
                this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, 13);
            }
            if (Input.GetKey(KeyCode.D))
            {
                transform.Translate(10f * Time.deltaTime, 0, 0);
                anim.SetBool("IDLE", true);
                anim.SetBool("TurnR", false);
                anim.SetBool("TurnL", false);
                if (this.transform.position.x >= 25)
                {
                    this.transform.position = new Vector3(25, this.transform.position.y, this.transform.position.z);
                }
            }
            else if (Input.GetKey(KeyCode.A))
            {
                transform.Translate(-10f * Time.deltaTime, 0, 0);
                anim.SetBool("IDLE", true);
                anim.SetBool("TurnR", false);
                anim.SetBool("TurnL", false);
                if (this.transform.position.x <= -25)
                {
                    this.transform.position = new Vector3(-25, this.transform.position.y, this.transform.position.z);
                }
            }
        }
        else if (Input.GetKey(KeyCode.S))
        {
            transform.Translate(0f, 0f, -10f * Time.deltaTime);
            anim.SetBool("TurnR", true);
            anim.SetBool("IDLE", false);
            anim.SetBool("TurnL", false);
            if (this.transform.position.z <= -13)
            {
                this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, -13);
            }
            if (Input.GetKey(KeyCode.D))
            {
                transform.Translate(10f * Time.deltaTime, 0, 0);
                anim.SetBool("IDLE", true);
                anim.SetBool("TurnR", false);
                anim.SetBool("TurnL", false);
                if (this.transform.position.x >= 25)
                {
                    this.transform.position = new Vector3(25, this.transform.position.y, this.transform.position.z);
                }
            }
            else if (Input.GetKey(KeyCode.A))
            {
                transform.Translate(-10f * Time.deltaTime, 0, 0);
                anim.SetBool("IDLE", true);
                anim.SetBool("TurnR", false);
                anim.SetBool("TurnL", false);
                if (this.transform.position.x <= -25)
                {
                    this.transform.position = new Vector3(-25, this.transform.position.y, this.transform.position.z);
                }
            }
        }
        else if (Input.GetKey(KeyCode.D))
        {
            transform.Translate(10f * Time.deltaTime, 0, 0);
            anim.SetBool("IDLE", true);
            anim.SetBool("TurnR", false);
            anim.SetBool("TurnL", false);
            if (this.transform.position.x >= 25)
            {
                this.transform.position = new Vector3(25, this.transform.position.y, this.transform.position.z);
            }
        }
        else if (Input.GetKey(KeyCode.A))
        {
            transform.Translate(-10f * Time.deltaTime, 0, 0);
            anim.SetBool("IDLE", true);
            anim.SetBool("TurnR", false);
            anim.SetBool("TurnL", false);
            if (this.transform.position.x <= -25)
            {
                this.transform.position = new Vector3(-25, this.transform.position.y, this.transform.position.z);
            }
        }
        else if (Input.GetKeyUp(KeyCode.W))
        {
            anim.SetBool("IDLE", true);
            anim.SetBool("TurnR", false);
            anim.SetBool("TurnL", false);
        }
        else if (Input.GetKeyUp(KeyCode.S))
        {
            anim.SetBool("IDLE", true);
            anim.SetBool("TurnR", false);
            anim.SetBool("TurnL", false);
        }
        // Checked after movement whichever branch ran; the bomb prefab spawns at the ship while
        // boomnum is above zero.
        if (Input.GetKeyDown(KeyCode.K))
        {
            if (boomnum > 0)
            {
                boomnum -= 1;
                Instantiate(boom, transform.position, transform.rotation);
            }
        }
    }
    public void TakeDamage(int hit)
    {
        
        // hp is static, so the damage stays after this object is destroyed until the next Start
        // resets it.
        hp -= hit;
        if (hp <= 0)
        {
            hp = 0;
            Debug.Log("Dead!");
            // A timeScale of 0 stops every Time.deltaTime-driven move and timer, so play freezes
            // behind the lose menu.
            Time.timeScale = 0;
            losemenu.SetActive(true);
            Destroy(gameObject);
            DontDestroyOnLoad(gameObject);
        }
    }
    public void heal(int heal)
    {
        hp += heal;
        // Heals cap at 10000, above the 3000 maxHp, so pickups can raise hp past its starting
        // value: 2500 + 1500 gives 4000, which is kept.
        if (hp>= 10000)
        {
            hp = 10000;
        }
    }
    void OnTriggerEnter(Collider collision)
    {
        GameObject other = collision.gameObject;
        enemyBullet s = other.GetComponent<enemyBullet>();
        if (s != null)
        {
            // The enemy shot loses one hp, which with its default of 1 destroys it; the damage
            // itself comes from enemyBullet's own trigger.
            s.touch(1);
        }
        
    }

}
