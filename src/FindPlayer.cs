/*
 * A trigger volume that switches the shared EnemySword detection flag on when an object with
 * PlayerCon enters, and off when it leaves.
 */
using UnityEngine;

public class FindPlayer : MonoBehaviour
{
    Transform Enemy;
    // Start is called before the first frame update
    void Start()
    {
        Enemy = GameObject.FindGameObjectWithTag("Player").transform;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter(Collider collision)
    {
        GameObject other = collision.gameObject;
        PlayerCon p = other.GetComponent<PlayerCon>();

        // Only PlayerCon is checked, so a LancePlayer entering the volume leaves the flag
        // unchanged.
        if (p != null)
        {
            EnemySword.isFind = true;
        }
        
    }

    void OnTriggerExit(Collider collision)
    {
        GameObject other = collision.gameObject;
        PlayerCon p = other.GetComponent<PlayerCon>();

        if (p != null)
        {
            // An exit from any one volume clears the flag for all enemies, even if the player
            // still stands inside another volume.
            EnemySword.isFind = false;
        }
    }
}
