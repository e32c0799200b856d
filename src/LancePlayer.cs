using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Lance fighter. Hp and dead are static, so they are shared by every instance and outlive
/// destroyed objects.
/// </summary>
public class LancePlayer : MonoBehaviour
{
    public int speed = 120;
    public int walkspeed = 5;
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
    List<string> attackAnimList = new List<string> { "LLAtk1", "LLAtk2", "LLAtk3", "LHatk" };
    // Start is called before the first frame update
    void Start()
    {
        // Hp and dead are static, so a new fighter would carry a past death into the next visit:
        // a dead one comes back alive with full hp. MaxHp takes the current static hp at spawn. If
        // hp is already lowered, the health bar's maximum shrinks to match.
        if (dead)
        {
            hp = maxHp;
            dead = false;
        }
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
        }
        else
        {
            anim.Play("LDead");
        }
    }

    private void Attack()
    {
        

        // Clicks only count up to attackNum here. The clip plays once clicks stop for restTime,
        // and the count picks which clip: two clicks play "LLAtk2".
        if (Input.GetMouseButtonDown(0) && currentAttack < attackNum)
        {
            if (!anim.GetCurrentAnimatorStateInfo(0).IsName(attackAnimList[currentAttack]))
            {
                currentAttack++;
                timer = 0;
            }

        }

        if (currentAttack > 0)
        {
            timer += Time.deltaTime;

            // The attack fires after the input window closes, not on the click itself.
            if (timer >= restTime)
            {
                anim.Play(attackAnimList[currentAttack - 1]);

                currentAttack = 0;
            }
        }

        if (Input.GetKey(KeyCode.Space))
        {
            // Space plus a click plays the heavy attack (index 3) and drops any queued combo.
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

    void Walk()
    {
        // A right click starts the guard and sets defence to 25. Defence goes back to 0 when the
        // mouse button is released.
        if (Input.GetMouseButtonDown(1))
        {
            anim.Play("LGuard");
            def = 25f;
            timer = 0;
            
        }
        else if (Input.GetMouseButtonUp(1))
        {
            def = 0f;
        }
        else if (Input.GetKey(KeyCode.W))
        {
            transform.Translate(0, 0, walkspeed * Time.deltaTime);
            anim.Play("LWalk");
            if (Input.GetKey(KeyCode.A))
            {
                transform.Rotate(Vector3.down * Time.deltaTime * speed);
                anim.Play("LWalk");
            }
            else if (Input.GetKey(KeyCode.D))
            {
                transform.Rotate(Vector3.up * Time.deltaTime * speed);
                anim.Play("LWalk");
            }
            // A click while walking forward plays the heavy attack at once instead of queuing a
            // combo step.
            if (Input.GetMouseButtonDown(0))
            {
                anim.Play("LHatk");
                currentAttack = 0;
            }
            // Shift holds run speed at 10 while walking forward; else the walk speed is 5.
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
            walkspeed = 5;
            transform.Translate(0, 0, -walkspeed * Time.deltaTime);
            anim.Play("LWalk");
            if (Input.GetKey(KeyCode.A))
            {
                transform.Rotate(Vector3.down * Time.deltaTime * speed);
                anim.Play("LWalk");
            }
            else if (Input.GetKey(KeyCode.D))
            {
                transform.Rotate(Vector3.up * Time.deltaTime * speed);
                anim.Play("LWalk");
            }
        }
        else
        {
            if (Input.GetKey(KeyCode.A))
            {
                transform.Rotate(Vector3.down * Time.deltaTime * speed);
                anim.Play("LWalk");
            }
            else if (Input.GetKey(KeyCode.D))
            {
                transform.Rotate(Vector3.up * Time.deltaTime * speed);
                anim.Play("LWalk");
            }
        }
    }

    public void TakeDamage(int hit)
    {
        // Damage is the hit minus guard and armour. For example, 50 - 25 - 0 = 25. If def plus
        // armordef is larger than the hit, no damage is done.
        totalhit = Mathf.Max(0, hit - def - armordef);
        hp -= totalhit;
        if (hp <= 0)
        {
            // Hp is clamped at zero so the health bar never goes below empty.
            hp = 0;
            Debug.Log("Dead!");
            dead = true;
        }
    }
}
