/*
 * Wall segment that deals fixed damage to ESoldier or EHome objects entering its trigger, and
 * takes damage through TakeDamage. Its hp is static, so all Wall instances share one pool, which
 * each Start resets to 1000.
 */
using UnityEngine;
using UnityEngine.UI;

public class Wall : MonoBehaviour
{
    public static float hp = maxHp;
    public const float maxHp = 1000;
    public int atk = 50;
    public GameObject wallUI;
    public GameObject bwallui;
    // Start is called before the first frame update
    void Start()
    {
        hp = maxHp;
    }

    // Update is called once per frame
    void Update()
    { 
        
    }
    /// <summary>
    /// Each hit copies hp into WallHp.x and refreshes the label. At 0 or below, hp is clamped to 0,
    /// Make.havewall is cleared and this wall is destroyed.
    /// </summary>
    public void TakeDamage(int hit)
    {  
        hp -= hit;
        WallHp.x = hp;
        WallHp.txt.text = "城墻耐久:" + WallHp.x.ToString();
        if (hp <= 0)
        {   hp = 0;
            WallHp.x = 0;
            WallHp.txt.text = "城墻耐久:" + WallHp.x.ToString();
            Make.havewall = false;
            Debug.Log("Dead!");
            Destroy(gameObject);
            DontDestroyOnLoad(gameObject);
        }
       
    }
    void OnTriggerEnter(Collider collision)//碰到城墻打敵人
    {
        var hit = collision.gameObject;
        ESoldier Esol = hit.GetComponent<ESoldier>();
        if (Esol != null)
                {
                Esol.TakeDamage(atk);
                }
        EHome EHom = hit.GetComponent<EHome>();
        if (EHom != null)
                {
                EHom.TakeDamage(atk);
                }
        
    }
}
