using UnityEngine;

/// <summary>
/// Heal zone: passes negative damage each physics step, raising hp of enemies in range.
/// </summary>
public class TowerHealEnemy : MonoBehaviour
{
    /// <summary>
    /// -500 per step; TowerEnemy caps the result at maxHp and ignores it while immune.
    /// </summary>
    private int heal = -500;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerStay(Collider collision)
    {
        GameObject cObj = collision.gameObject;
        TowerEnemy healE = cObj.GetComponent<TowerEnemy>();

        if(healE != null)
        {
            healE.TakeDamage(heal);
        }
    }
}
