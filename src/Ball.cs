using UnityEngine;

/// <summary>
/// Falling bomb with its own health.
/// </summary>
public class Ball : MonoBehaviour
{
    //生命值
    public float hp = maxHp;
    public const float maxHp = 1f;
    public Rigidbody rb;
    //炸彈下降
    public float dropForce = 500f;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Scaling by deltaTime keeps the downward push the same at any frame rate: 500 per second
        // by default.
        rb.AddForce(0, -dropForce * Time.deltaTime, 0);
    }
    public void TakeDamage(int hit)
    {

        hp -= hit;
        if (hp <= 0f)
        {
            hp = 0f;
            Debug.Log("Dead!");
            //銷毀並不毀滅物件
            Destroy(gameObject);
            DontDestroyOnLoad(gameObject);

        }

    }
}
