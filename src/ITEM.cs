/*
 * A pickup that disappears after 10 seconds. When the player ship enters it, type 1 heals the ship
 * by 1500 and type 2 shortens the shared fire interval of the main guns. Any other itemtype does
 * nothing on contact.
 */
using UnityEngine;

public class ITEM : MonoBehaviour
{
    //hp=1 upskill=2
    public int itemtype;
    void Start()
    {
        Destroy(this.gameObject, 10);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnTriggerEnter(Collider collision)
    {
        GameObject other = collision.gameObject;
        if (itemtype == 1)
        {
            fighter s = other.GetComponent<fighter>();
            if (s != null)
            {
                s.heal(1500);
                Destroy(this.gameObject);
                DontDestroyOnLoad(gameObject);
            }
        }
        else if (itemtype == 2)
        {
            fighter s = other.GetComponent<fighter>();
            if (s != null)
            {
                // Each upgrade cuts 0.05 s from the shared interval, so starting from 0.5 s it
                // takes roughly eight pickups to reach 0.1 s. Once the value is at or below 0.1 s,
                // that pickup and every later one also add 2 to bullet speed and raise newgun by
                // one.
                fighterGun.currentTime -= 0.05f;
                if (fighterGun.currentTime <= 0.1f)
                {
                    bullet.zs += 2;
                    fighter.newgun += 1;
                }
                Destroy(this.gameObject);
                DontDestroyOnLoad(gameObject);
            }
        }
    }

}
