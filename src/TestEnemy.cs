using UnityEngine;

/// <summary>
/// Test dummy. Hp is static, so damage to one dummy counts against all of them.
/// </summary>
public class TestEnemy : MonoBehaviour
{
    public static float hp = maxHp;
    public const float maxHp = 30f;
    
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
        PlayerCon p = other.GetComponent<PlayerCon>();

        if (p != null)
        {
            // Touching it deals 50 to the sword fighter only, before defence is taken off.
            p.TakeDamage(50);
        }
    }

    public void TakeDamage(int hit)
    {
        hp -= hit;
        if(hp <= 0)
        {
            hp = 0;
            Debug.Log("Dead!");
            Destroy(gameObject);
            DontDestroyOnLoad(gameObject);
        }
    }
}
