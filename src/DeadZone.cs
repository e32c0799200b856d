using UnityEngine;

/// <summary>
/// Kill volume: anything with a fighter component that enters it takes damage far above max hp, so
/// it dies whatever its defence.
/// </summary>
public class DeadZone : MonoBehaviour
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
        PlayerCon p = other.GetComponent<PlayerCon>();

        if (p != null)
        {
            p.TakeDamage(10000000);
        }

        LancePlayer lp = other.GetComponent<LancePlayer>();

        if (lp != null)
        {
            lp.TakeDamage(10000000);
        }
    }
}
