/*
 * Enemy projectile that flies forward along its local z axis at the shared speed zs and removes
 * itself after 7 seconds. On contact it damages the player tower or a robot and takes the shops'
 * she value as damage in return. It is destroyed on an air wall, and it wears down player bullets
 * through touch.
 */
using UnityEngine;

public class SpiderBullet : MonoBehaviour
{

    /// <summary>
    /// Static, so changing it changes the speed of every spider bullet in flight.
    /// </summary>
    public static float zs = 15f;
    public float hp = 10f;
    public int atk = 150;
    // Start is called before the first frame update
    void Start()
    {
        Destroy(gameObject, 7f);
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(0,0, zs * Time.deltaTime);
    }

    private void OnTriggerEnter(Collider collision)
    {
        GameObject cObj = collision.gameObject;
        PlayerTower collisionP = cObj.GetComponent<PlayerTower>();
        if(collisionP != null)
        {
            collisionP.TakeDamage(atk);
            TakeDamage(TowerShop.she + ETowerShop.she);
        }
        if(cObj.GetComponent<TowerAirWall>() != null)
        {
            Destroy(gameObject);
        }
        TowerRobot collisionR = cObj.GetComponent<TowerRobot>();
        if (collisionR != null)
        {
            collisionR.TakeDamage(atk);
            TakeDamage(TowerShop.she + ETowerShop.she);
        }
        TowerBullet collisionB = cObj.GetComponent<TowerBullet>();
        if (collisionB != null)
        {
            collisionB.touch(atk);
        }
    }
    public void TakeDamage(int hit)
    {
        hp -= hit;
        if (hp <= 0)
        {
            hp = 0;
            Destroy(gameObject);
        }
    }
}
