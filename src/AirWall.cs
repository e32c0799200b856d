using UnityEngine;

/// <summary>
/// Boundary trigger: the player's bullets that reach it get touch(1), the same call used when they
/// hit a boss.
/// </summary>
public class AirWall : MonoBehaviour
{
    

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnTriggerEnter(Collider collision)
    {
        
        GameObject other = collision.gameObject;

        bullet bt = other.GetComponent<bullet>();
        if (bt != null)
        {
            bt.touch(1);
        }

        Chasebullet cb = other.GetComponent<Chasebullet>();
        if (cb != null)
        {
            cb.touch(1);
        }

    }
}
