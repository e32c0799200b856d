/*
 * Fires bursts of three bullets and then waits out a cooldown. OverHeat is a step counter that
 * moves on once per interval of currentTime seconds.
 */
using UnityEngine;

public class AlienGun : MonoBehaviour
{
  
    public GameObject bullet;
    public float OverHeat;
    public float currentTime = 0.1f;
    float invokeTime = 0f;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        shoot();
    }

    void shoot()
    {
        invokeTime += Time.deltaTime;
        
        // A step needs more than currentTime seconds since the last step; at the default 0.1, that
        // is about ten steps a second.
        if (invokeTime - currentTime > 0)
        {
            // Values 0, 1 and 2 fire. At 3 the counter jumps to 13, counts down to 4 in nine
            // steps, and then returns to 0, giving eleven silent steps between bursts.
            if (OverHeat < 3)
            {
                Instantiate(bullet, transform.position, transform.rotation);
                OverHeat++;
                invokeTime = 0;
            }
            else if (OverHeat == 3)
            {
                OverHeat = 13;
                invokeTime = 0;
            } else if (OverHeat < 14 && OverHeat > 4)
            {
                OverHeat--;
                invokeTime = 0;
            }
            else if (OverHeat == 4)
            {
                OverHeat = 0;
                invokeTime = 0;
            }
            
        }
    }
}
