/*
 * Deals a fixed amount of damage to whatever it touches, and removes itself three seconds after it
 * starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class Bomb : MonoBehaviour
{
    
    public int atk = 100;

    // Start is called before the first frame update
    void Start()
    {
        Destroy(gameObject, 3f);
    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnTriggerEnter(Collider collision)
    {
        GameObject other = collision.gameObject;

        // The four component checks are independent, so an object carrying several of these types
        // takes atk through each one; enemy bullets get atk through touch.
        enemyBullet eb = other.GetComponent<enemyBullet>();

        if (eb != null)
        {
            eb.touch(atk);
        }

        EnemyAiMove eam = other.GetComponent<EnemyAiMove>();

        if (eam != null)
        {
            eam.TakeDamage(atk);
        }

        boss2 bi = other.GetComponent<boss2>();

        if (bi != null)
        {
            bi.TakeDamage(atk);
        }

        EnemyFighterAi efa = other.GetComponent<EnemyFighterAi>();

        if (efa != null)
        {
            efa.TakeDamage(atk);
        }
    }
}
