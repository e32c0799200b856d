using UnityEngine;

/// <summary>
/// Boss with hp on the instance. On death it rewards the fighter and moves the stage forward.
/// </summary>
public class Boss : MonoBehaviour
{
    public float hp = maxHp;
    public const float maxHp = 300f;
    // Destroy waits for the frame's end, so more hits can come in the frame of the death.
    bool dead;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
    }

    public void TakeDamage(int hit)
    {
        hp -= hit;
        if (hp <= 0 && !dead)
        {
            dead = true;
            hp = 0;
            // Adds 1500 to the fighter's hp with no upper cap here.
            fighter.hp += 1500f;
            fighter.boomnum += 2;
            Spawn.level++;
            Debug.Log("Dead!");
            Destroy(gameObject);
            DontDestroyOnLoad(gameObject);
        }
    }

    void OnTriggerEnter(Collider collision)
    {
        GameObject other = collision.gameObject;

        // Bullets that hit it get touch(1).
        bullet bt = other.GetComponent<bullet>();
        if (bt != null)
        {
            bt.touch(1);
        }
    }
}
