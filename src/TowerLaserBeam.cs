using UnityEngine;

/// <summary>
/// Beam damage is read once when a beam spawns; the static is shared by all beams.
/// </summary>
public class TowerLaserBeam : MonoBehaviour
{
    public static int LaserDamage;
    // Start is called before the first frame update
    void Start()
    {
        LaserDamage = TowerShop.energyAtk + ETowerShop.energyAtk;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider collision)
    {
        TowerEnemy collisionEnemy = collision.gameObject.GetComponent<TowerEnemy>();

        if(collisionEnemy != null)
        {
            collisionEnemy.TakeDamage(LaserDamage);
        }
    }
}
