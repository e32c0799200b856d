/*
 * A player shot that moves each second by xs, ys and the shared zs, expires after 7 seconds, and
 * deals atk damage to any of four enemy types it enters. Enemies it hits lower its hp through
 * touch. zs is static, so an upgrade changes the forward speed of every shot at once.
 */
using UnityEngine;

public class bullet : MonoBehaviour
{
    public static float zs = 15;
    public float speed = 15;
    public float xs;
    public float ys;
    public float hp = 1;
    public int atk=10;
    void Start()
    {
        // Resets the shared forward speed for a new run: upgrades raise zs together with
        // fighter.newgun, which fighter.Start sets back to 0.
        if (fighter.newgun == 0)
        {
            zs = 15;
        }
        Destroy(this.gameObject, 7);
    }

    // Update is called once per frame
    void Update()
    {
        // Translate uses the object's local axes, so zs pushes the shot along the forward
        // direction it got from the gun's rotation at spawn.
        transform.Translate(xs* Time.deltaTime, ys * Time.deltaTime, zs * Time.deltaTime);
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
        EnemyAiMove eam = other.GetComponent<EnemyAiMove>();
        if (eam != null) {
            eam.TakeDamage(atk);
        }
        Boss boss = other.GetComponent<Boss>();
        if (boss != null)
        {
            boss.TakeDamage(atk);
        }
        boss2 bi = other.GetComponent<boss2>();
        if (bi != null)
        {
            bi.TakeDamage(atk);
        }
        EnemyFighterAi efa = other.GetComponent<EnemyFighterAi>();
        if (efa != null)
        {
            efa.TakeDamage(atk);
        }

    }

}
