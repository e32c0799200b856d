/*
 * Drives the enemy wall: its hp is static, so EHome can build and repair through it. On contact
 * the wall deals atk to a player SoldierMove or Home, and TakeDamage clamps hp at 0 and destroys
 * the wall.
 */
using UnityEngine;

public class EWall : MonoBehaviour
{
    public int atk = 50;
    /// <summary>
    /// Static, so a new wall starts from whatever value remains.
    /// </summary>
    public static float hp = maxHp;
    public const float maxHp = 1000f;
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
        if (hp <= 0f)
        {
            hp = 0f;
            Debug.Log("Dead!");
            Destroy(gameObject);
            DontDestroyOnLoad(gameObject);
        }

    }

    //碰撞功能，碰到敵人或基地，會扣血
    void OnTriggerEnter(Collider collision)
    {
        GameObject collidedObject = collision.gameObject;
        SoldierMove soldier = collidedObject.GetComponent<SoldierMove>();
        if (soldier != null)
        {
            soldier.TakeDamage(atk);
        }
        Home home = collidedObject.GetComponent<Home>();
        if (home != null)
        {
            home.TakeDamage(atk);
        }
    }
}
