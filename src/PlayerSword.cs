using UnityEngine;

/// <summary>
/// The sword's hitbox. atk is static, so every sword shares it.
/// </summary>
public class PlayerSword : MonoBehaviour
{
    public static int atk = 20;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter(Collider collision)
    {
        GameObject other = collision.gameObject;
        TestEnemy e = other.GetComponent<TestEnemy>();

        if (e != null) {
            // With atk at 20 and hp at 30, a TestEnemy dies on the second hit.
            e.TakeDamage(atk);
        }
    }
}
