/*
 * A trigger that sets Spawn.Win when the player ship enters it and destroys any of the four enemy
 * types that enters. It does this by dealing 100000 damage, far above the 300 and 30 starting hp
 * of the enemies shown.
 */
using UnityEngine;

public class Portal : MonoBehaviour
{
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
        EnemyAiMove eam = other.GetComponent<EnemyAiMove>();
        if (eam != null)
        {
            eam.TakeDamage(atk);
        }
        Boss boss = other.GetComponent<Boss>();
        if (boss != null)
        {
            boss.TakeDamage(atk);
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
