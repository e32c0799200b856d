/*
 * Uses the same firing logic as chaseGun, but starts at a 0.5 s interval and writes the current
 * mode to AutoShootUi every frame it may fire. ITEM lowers the static currentTime on upgrades, and
 * the clamp here keeps it at 0.1 s or more.
 */
using UnityEngine;

public class fighterGun : MonoBehaviour
{
    public GameObject gunbullet;
    public static float currentTime=0.5f;
    public int IsGunOn;
    private float invokeTime = 0 ;
    private bool auto=true;
    /// <summary>
    /// Shared by every fighterGun. Each instance fires only if its IsGunOn is at most GunOn, so a
    /// gun with IsGunOn 3 waits until newgun passes 2.
    /// </summary>
    public static int GunOn=1;
    // Start is called before the first frame update
    void Start()
    {
        // Every instance's Start writes these statics, so they return to their defaults whenever a
        // gun starts.
        GunOn = 1;
        currentTime = 0.5f;
    }

    // Update is called once per frame
    void Update()
    {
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
            if (IsGunOn <= GunOn)
            {
                Shoot();
                // Only guns that may fire write the label. auto belongs to each gun, and every gun
                // flips its own flag on Q.
                AutoShootUi.txt.text = "自動射擊：關閉";
            }
        }
        else if (auto == true)
        {
            if (IsGunOn <= GunOn)
            {
                autoShoot();
                AutoShootUi.txt.text = "自動射擊：開啟";
            }
        }
    }
    void Shoot()
    {
        if (Input.GetKey(KeyCode.J))
        {
            invokeTime += Time.deltaTime;
            // Example: at a 0.5 s interval and 60 frames per second, invokeTime grows by about
            // 0.0167 each frame. A shot fires on about the thirtieth frame, and the timer then
            // resets to 0.
            if (invokeTime - currentTime >= 0)
            {
                Instantiate(gunbullet, this.transform.position, this.transform.rotation);
                invokeTime = 0;
            }
        }
        if (Input.GetKeyUp(KeyCode.J)) {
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
