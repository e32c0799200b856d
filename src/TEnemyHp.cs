using UnityEngine;

/// <summary>
/// Simple health holder with a 30 hp default; destroyed at 0.
/// </summary>
public class TEnemyHp : MonoBehaviour
{
    // Start is called before the first frame update
    public float hp = maxHp;
    public const float maxHp = 30f;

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
        if (hp <= 0)
        {
            hp = 0;
           
            Destroy(gameObject);
            DontDestroyOnLoad(gameObject);
        }
    }
}
