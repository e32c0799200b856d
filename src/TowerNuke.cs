using UnityEngine;

/// <summary>
/// Large bomb blast: 15 times bomb damage and twice bomb growth.
/// </summary>
public class TowerNuke : MonoBehaviour
{
    public float grow;
    public int atk;
    // Start is called before the first frame update
    void Start()
    {
        // e.g. combined bombatk 20 gives 300 damage per enemy touched.
        atk = (TowerShop.bombatk + ETowerShop.bombatk) * 15;
        grow = (TowerShop.bombgrow + ETowerShop.bombgrow) * 2f;
    }

    // Update is called once per frame
    void Update()
    {
        transform.localScale += new Vector3(grow * Time.deltaTime, grow * Time.deltaTime, grow * Time.deltaTime);
    }

    private void OnTriggerEnter(Collider collision)
    {
        TowerEnemy collisionEnemy = collision.gameObject.GetComponent<TowerEnemy>();

        if (collisionEnemy != null)
        {
            collisionEnemy.TakeDamage(atk);
        }
    }
}
