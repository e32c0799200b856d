using UnityEngine;

public class LaserSword : MonoBehaviour
{
    private int atk = 10;
    // Start is called before the first frame update
    void Start()
    {
        // Damage is read once at Start, so energy attack upgrades bought later apply only to
        // swords created afterwards.
        atk = TowerShop.energyAtk + ETowerShop.energyAtk;
    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerEnter(Collider collision)
    {
        var ObjHit = collision.gameObject;
        var enemy = ObjHit.GetComponent<TowerEnemy>();
        if (enemy != null)
        {
            enemy.TakeDamage(atk);
        }
    }
}
