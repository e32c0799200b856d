/*
 * Player projectile whose speed, damage and toughness are set at spawn from the sum of TowerShop
 * and ETowerShop values. It moves every frame and damages TowerEnemy on contact. It dies on air
 * walls and spider bullets, and it loses hp through touch when enemies or spider bullets strike
 * it. When ETowerShop.UnlockExplode is 1, each death leaves an explosion.
 */
using UnityEngine;

public class TowerBullet : MonoBehaviour
{
    // Start is called before the first frame update
    public float speed = 15f;
    public float xs, ys;
    /// <summary>
    /// Static, so each new bullet's Start rewrites it and all live bullets share the latest speed.
    /// </summary>
    public static float zs;
    public float hp = 1f;
    public int atk = 10;

    public float seeSpeed;
    public GameObject explode;
    void Start()
    {
        zs = TowerShop.bulletSpe + ETowerShop.bulletSpe;
        atk = TowerShop.bulletPow + ETowerShop.bulletPow;
        hp = TowerShop.bulletHp + ETowerShop.bulletHp;

        Destroy(gameObject, 7f);
    }
    // Update is called once per frame
    void Update()
    {
        transform.Translate(xs * Time.deltaTime, ys * Time.deltaTime, zs * Time.deltaTime);
        seeSpeed = zs;
    }

    private void OnTriggerEnter(Collider collision)
    {


        GameObject cObj = collision.gameObject;
        TowerEnemy collisionEnemy = cObj.GetComponent<TowerEnemy>();

        // The bullet is not removed here; the enemy's own trigger calls touch with its body
        // damage.
        if (collisionEnemy != null)
        {
            collisionEnemy.TakeDamage(atk);
            
        }

        if (cObj.GetComponent<TowerAirWall>() != null)
        {
            // Destroy takes effect at the end of the frame, so the explosion can still use this
            // transform.
            Destroy(gameObject);
            if(ETowerShop.UnlockExplode == 1)
            {
                Instantiate(explode, transform.position, transform.rotation);
            }
        }

        SpiderBullet sb = cObj.GetComponent<SpiderBullet>();
        if (sb != null)
        {
            sb.TakeDamage(atk);
            Destroy(gameObject);
            if(ETowerShop.UnlockExplode == 1)
            {
                Instantiate(explode, transform.position, transform.rotation);
            }
        }

    }

    public void touch(int hit)
    {
        hp -= hit;
        if (hp <= 0)
        {
            hp = 0;
            Destroy(gameObject);
            if(ETowerShop.UnlockExplode == 1)
            {
                Instantiate(explode, transform.position, transform.rotation);
            }
        }
    }
}
