/*
 * Drives a player fighter: it handles input for combo attacks, a guard, walking and turning, and
 * it takes damage. Hit points are static, so the health bar script reads them without a reference.
 * While the fighter is alive, Update runs Attack and then Walk. After death it plays the death
 * clip and waits for the deadui and deadTimer flags, which this class never sets to true. Once
 * deadTimer is true it destroys itself, asks ChooseW for a new fighter, and restores full hp.
 */
using System.Collections.Generic;
using UnityEngine;

public class PlayerCon : MonoBehaviour
{
    public int speed = 10;
    public int walkspeed = 5;
    /// <summary>
    /// Static, so the value is shared by all PlayerCon instances and survives this object being
    /// destroyed.
    /// </summary>
    public static float hp = maxHp;
    public const float maxHp = 3000f;
    public static bool dead = false;
    public static float MaxHp;
    public float totalhit;
    public float def;
    public static float armordef;
    public float seehp;
    public Animator anim;
    public int currentAttack;
    private float timer;
    public int attackNum = 3;
    public float restTime = 0.5f;
    public bool deadTimer;
    public bool deadui;

    List<string> attackAnimList = new List<string> { "PLatk1", "PLatk2", "PLatk3", "PHatk1" };
    // Start is called before the first frame update
    void Start()
    {
        // MaxHp takes the current static hp, so the health bar's maximum follows whatever hp holds
        // at spawn.
        MaxHp = hp;
    }

    // Update is called once per frame
    void Update()
    {
        seehp = hp;
        if (dead == false)
        {
            Attack();
            Walk();
            // While alive, both death UI flags are cleared every frame.
            DeadUi.isdead = false;
            deadui = false;
        }
        else
        {
            anim.Play("PDead");
            if (deadui)
            {
                DeadUi.isdead = true;
            }

            // The respawn step runs only after deadTimer is raised from outside this class.
            if (deadTimer)
            {
                Destroy(gameObject);
                ChooseW.respawn = true;
                dead = false;
                // Dead and hp are reset before the new fighter's Start reads them, so the new
                // fighter spawns alive with 3000.
                hp = maxHp;
            }
        }
    }

    /// <summary>
    /// Clicks are buffered and the clip plays only after a pause. For example, two clicks within
    /// 0.5 s give currentAttack 2, and when the timer reaches restTime, PLatk2 plays.
    /// </summary>
    private void Attack()
    {
        

        if (Input.GetMouseButtonDown(0) && currentAttack < attackNum)
        {
            // Checked before the increment, so the clip at the current index blocks further
            // counting while it plays.
            if (!anim.GetCurrentAnimatorStateInfo(0).IsName(attackAnimList[currentAttack]))
            {
                currentAttack++;
                timer = 0;
            }

        }

        if (currentAttack > 0)
        {
            timer += Time.deltaTime;

            if (timer >= restTime)
            {
                anim.Play(attackAnimList[currentAttack - 1]);
                
                currentAttack = 0;
            }
        }

        // The heavy attack needs Space held during a click, and it clears any buffered clicks. The
        // list's fourth entry keeps the IsName lookup valid when currentAttack is 3.
        if (Input.GetKey(KeyCode.Space))
        {
            if (!anim.GetCurrentAnimatorStateInfo(0).IsName(attackAnimList[currentAttack]))
            {
                if (Input.GetMouseButtonDown(0))
                {
                    anim.Play(attackAnimList[3]);

                    currentAttack = 0;
                }
            }
        }
    }

    /// <summary>
    /// The branches are exclusive, so a frame that presses or releases the right button does no
    /// moving or turning.
    /// </summary>
    void Walk()
    {
        // A right click guards, with defence 25 until the button is released.
        if (Input.GetMouseButtonDown(1))
        {
            anim.Play("PGuard");
            def = 25;
            timer = 0;
        }
        else if (Input.GetMouseButtonUp(1))
        {
            def = 0;
        }
        else if (Input.GetKey(KeyCode.W))
        {
            // The speed is set further down, after this move, so a Shift press changes speed from
            // the next frame on.
            transform.Translate(0, 0, walkspeed * Time.deltaTime);
            anim.Play("PWalk");
            if (Input.GetKey(KeyCode.A))
            {
                transform.Rotate(Vector3.down * Time.deltaTime * speed);
                anim.Play("PWalk");
            }
            else if (Input.GetKey(KeyCode.D))
            {
                transform.Rotate(Vector3.up * Time.deltaTime * speed);
                anim.Play("PWalk");
            }
            // A click while walking forward plays the heavy clip at once and drops buffered
            // clicks.
            if (Input.GetMouseButtonDown(0))
            {
                anim.Play("PHatk1");
                currentAttack = 0;
            }
            // Run speed is only for walking forward with Shift held; else the walk speed is 5.
            if (Input.GetKey(KeyCode.LeftShift))
            {
                walkspeed = 10;
            } 
            else
            {
                walkspeed = 5;
            }
        }
        else if (Input.GetKey(KeyCode.S))
        {
            // Set before the move, so walking backward is always 5 units a second.
            walkspeed = 5;
            transform.Translate(0, 0, -walkspeed * Time.deltaTime);
            anim.Play("PWalk");
            if (Input.GetKey(KeyCode.A))
            {
                transform.Rotate(Vector3.down * Time.deltaTime * speed);
                anim.Play("PWalk");
            } else if (Input.GetKey(KeyCode.D))
            {
                transform.Rotate(Vector3.up * Time.deltaTime * speed);
                anim.Play("PWalk");
            }
        }
        else
        {
            // With neither W nor S held, A and D only turn the fighter on the spot.
            if (Input.GetKey(KeyCode.A))
            {
                transform.Rotate(Vector3.down * Time.deltaTime * speed);
                anim.Play("PWalk");
            }
            else if (Input.GetKey(KeyCode.D))
            {
                transform.Rotate(Vector3.up * Time.deltaTime * speed);
                anim.Play("PWalk");
            }
        }
    }

    public void TakeDamage(int hit)
    {
        // Guard and armour are subtracted from the hit. For example, a 50 hit with def 25 and
        // armordef 0 takes 25, so hp goes from 3000 to 2975; damage never goes below 0.
        totalhit = Mathf.Max(0, hit - def - armordef);
        hp -= totalhit;
        // Dead is set here, but the fighter is only removed later through deadTimer in Update.
        if (hp <= 0)
        {
            hp = 0;
            Debug.Log("Dead!");
            dead = true;
        }
    }
}
