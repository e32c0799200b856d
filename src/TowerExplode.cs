using UnityEngine;

/// <summary>
/// Bomb blast: grows each frame and hits every enemy it first touches with shop-based damage.
/// </summary>
public class TowerExplode : MonoBehaviour
{
    public float grow;
    public int atk;
    // Start is called before the first frame update
    void Start()
    {
        atk = TowerShop.bombatk + ETowerShop.bombatk;
        grow = TowerShop.bombgrow + ETowerShop.bombgrow;
    }

    // Update is called once per frame
    void Update()
    {
        transform.localScale += new Vector3(grow * Time.deltaTime, grow * Time.deltaTime, grow * Time.deltaTime);
    }

    private void OnTriggerEnter(Collider collision)
    {
        TowerEnemy collisionEnemy = collision.gameObject.GetComponent<TowerEnemy>();

        if(collisionEnemy != null)
        {
            collisionEnemy.TakeDamage(atk);
        }
    }
}
