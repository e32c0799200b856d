/*
 * Moves a projectile along its local axes, with z speed taken from both shops' bullet speed plus
 * 300, damages any TowerEnemy whose trigger it enters without being destroyed, and removes itself
 * after one second.
 */
using UnityEngine;

public class ElectromagneticBullet : MonoBehaviour
{
    public float xs;
    public float ys;
    public static float zs;

    public float seeSpeed;
    public float speed = 100;
    public float hp = 1;
    public int atk = 10;
    // Start is called before the first frame update
    void Start()
    {
        zs = TowerShop.bulletSpe + ETowerShop.bulletSpe + 300;
        // Both bulletPow values summed times 15: TowerShop at 0 and ETowerShop at 20 give atk 300.
        atk = (TowerShop.bulletPow + ETowerShop.bulletPow) * 15;
        Destroy(gameObject, 1f);
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(xs * Time.deltaTime, ys * Time.deltaTime, zs * Time.deltaTime);
        seeSpeed = zs;
    }

    void OnTriggerEnter(Collider collision)
    {
        var ObjHit = collision.gameObject;
        TowerEnemy enemy = ObjHit.GetComponent<TowerEnemy>();

        if (enemy != null)
        {
            enemy.TakeDamage(atk);
        }

    }
}
