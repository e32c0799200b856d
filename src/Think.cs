using UnityEngine;
using UnityEngine.UI;

public class Think : MonoBehaviour
{
    public static float hp = maxHp;
    public const float maxHp = 1;
    public GameObject DrawMenuUI;
    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// hp is static and shared. With maxHp 1, any hit of 1 or more shows DrawMenuUI and pauses the
    /// game through timeScale 0.
    /// </summary>
    public void TakeDamage(int hit)
    {  
        hp -= hit;
        WallHp.x -= hit;
       
        if (hp <= 0)
        {
            hp = 0;
           
            Debug.Log("Dead!");
            DrawMenuUI.SetActive(true);
            
            Time.timeScale = 0f;
           
        }
       
    }
}
