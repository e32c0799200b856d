/*
 * Flies a bomber forward along its local z axis at speed units per second, copying speed into
 * static zs, and destroys it after 7 seconds or on entering a KillRobot trigger; its Laser child
 * turns on once ETowerShop.UnlockLaser is 1.
 */
using UnityEngine;

public class Bomber : MonoBehaviour
{
    public static float zs = 0;
    /// <summary>
    /// Static, so all Bomber instances share one hp value.
    /// </summary>
    public static float hp = 1f;
    public float speed = 15;

    public GameObject Laser;

    void Start()
    {
        

        Destroy(gameObject, 7f);
        zs = speed;
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(0, 0, speed * Time.deltaTime);
        if(ETowerShop.UnlockLaser == 1)
        {
            Laser.SetActive(true);
        }
    }
    public void touch(int hit)
    {
        hp -= hit;
        if(hp <= 0)
        {
            hp = 0;
            Destroy(gameObject);
            DontDestroyOnLoad(gameObject);
        }
    }
    void OnTriggerEnter(Collider collision)
    {
        if (collision.gameObject.GetComponent<KillRobot>() != null)
        {
            Destroy(gameObject);
        }
    }
    
}
