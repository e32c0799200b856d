/*
 * An enemy shot that moves each second by its integer xs, ys and zs along its local axes, and
 * expires after 7 seconds. On contact it deals atk damage to the player ship, and the ship then
 * calls touch to remove it.
 */
using UnityEngine;

public class enemyBullet : MonoBehaviour
{
    public float speed = 15;
    public int xs;
    public int ys;
    public int zs;
    public float hp = 1;
    public int atk = 10;
    void Start()
    {
        Destroy(this.gameObject, 7);
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(xs * Time.deltaTime, ys * Time.deltaTime, zs * Time.deltaTime);
    }
    public void touch(int hit)
    {
        hp -= hit;
        if (hp <= 0)
        {
            hp = 0;
            Destroy(gameObject);
            DontDestroyOnLoad(gameObject);
        }
    }
    void OnTriggerEnter(Collider collision)
    {
        GameObject other = collision.gameObject;
        fighter s = other.GetComponent<fighter>();
        if (s != null)
        {
            s.TakeDamage(atk);
        }
    }

}
