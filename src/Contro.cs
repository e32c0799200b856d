/*
 * Plays a chain of up to three attack animations on repeated J presses, and starts the chain over
 * when the presses pause too long.
 */
using System.Collections.Generic;
using UnityEngine;

public class Contro : MonoBehaviour
{
    public int currentAttack;
    private float timer;
    public Animator anim;
    List<string> attackAnimList = new List<string> { "testatk1", "testatk2", "testatk3" };
    public int attackNum = 3;
    public float restTime = 0.5f;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.J) && currentAttack < attackNum)
        {
            // A press is ignored while the clip it would start is already playing.
            if (!anim.GetCurrentAnimatorStateInfo(0).IsName(attackAnimList[currentAttack]))
            {
                anim.Play(attackAnimList[currentAttack]);

                currentAttack++;
                timer = 0;
            }

        }

        if (currentAttack > 0)
        {
            timer += Time.deltaTime;

            // Once restTime (0.5 s by default) passes after the last accepted press, the next
            // press starts again at testatk1.
            if (timer >= restTime)
            {
                currentAttack = 0;
            }
        }

        if (currentAttack == attackNum)
        {
            // After the third clip the count wraps to 0. attackNum must stay at most 3, the length
            // of the list.
            currentAttack = 0;
        }
    }
}
