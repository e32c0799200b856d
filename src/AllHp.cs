using UnityEngine;

/// <summary>
/// hp is static, so every AllHp object shares one health pool.
/// </summary>
public class AllHp : MonoBehaviour
{
    //生命值系統
    public static float hp = maxHp;
    public const float maxHp = 1f;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Each hit also lowers WallHp.x by the same amount.
    /// </summary>
    public void TakeDamage(int hit)
    {

        hp -= hit;
        WallHp.x -= hit;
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
