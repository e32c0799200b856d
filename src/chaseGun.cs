/*
 * Fires gunbullet from this transform at the interval held in the static currentTime. It fires
 * either automatically or while J is held, and Q toggles the mode. A gun fires only when its
 * IsGunOn is at most the shared GunOn, which fighter raises to 2 and then 3, so extra chase guns
 * start firing as the player upgrades.
 */
using UnityEngine;

public class chaseGun : MonoBehaviour
{
    public GameObject gunbullet;
    public static float currentTime=1;
    private float invokeTime = 0 ;
    private bool auto = true;
    public int IsGunOn;
    public static int GunOn = 1;
    // Start is called before the first frame update
    void Start()
    {
        GunOn = 1;
        currentTime = 1;
    }

    // Update is called once per frame
    void Update()
    {
        // Keeps the interval from falling below 0.1 s, which means at most ten shots per second.
        if (currentTime <= 0.1f)
        {
            currentTime = 0.1f;
        }
        if (Input.GetKeyDown(KeyCode.Q))
        {
            if (auto == true)
            {
                auto = false;
            }
            else if (auto == false)
            {
                auto = true;
            }
        }
        if (auto == false)
        {
            if (IsGunOn<=GunOn)
            {
                Shoot();
            }
        }
        else if (auto == true)
        {
            
            if (IsGunOn <= GunOn)
            {
                autoShoot();
            }
        }
    }
    void Shoot()
    {
        if (Input.GetKey(KeyCode.J))
        {
            invokeTime += Time.deltaTime;
            if (invokeTime - currentTime >= 0)
            {
                Instantiate(gunbullet, this.transform.position, this.transform.rotation);
                invokeTime = 0;
            }
        }
        if (Input.GetKeyUp(KeyCode.J)) {
            // Releasing J sets the timer to a full interval, so the next press fires on its first
            // frame instead of waiting.
            invokeTime = currentTime;
        }
    }
    void autoShoot()
    {
        invokeTime += Time.deltaTime;
        if (invokeTime - currentTime >= 0)
        {
            Instantiate(gunbullet, this.transform.position, this.transform.rotation);
            invokeTime = 0;
        }
    }
}
