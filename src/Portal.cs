using UnityEngine;

/// <summary>
/// Level exit: the player entering it wins, and any enemy entering it is destroyed.
/// </summary>
public class Portal : MonoBehaviour
{
    /// <summary>
    /// Exceeds every enemy hp shown, so one contact kills.
    /// </summary>
    int atk = 100000;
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
        if (other.GetComponent<fighter>()!=null){ 
            Spawn.Win = true;
        }
        EnemyAiMove s = other.GetComponent<EnemyAiMove>();
        if (s != null)
        {
            s.TakeDamage(atk);
        }
        Boss s2 = other.GetComponent<Boss>();
        if (s2 != null)
        {
            s2.TakeDamage(atk);
        }
        boss2 s3 = other.GetComponent<boss2>();
        if (s3 != null)
        {
            s3.TakeDamage(atk);
        }
        EnemyFighterAi s4 = other.GetComponent<EnemyFighterAi>();
        if (s4 != null)
        {
            s4.TakeDamage(atk);
        }

    }
}
