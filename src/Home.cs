/*
 * The player's home keeps its real durability in HomeHp.x; TakeDamage lowers it and copies it into
 * the static hp. At zero it shows the lose menu and sets timeScale to 0, and anything with an
 * ESoldier component that touches it takes 50 damage.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Home : MonoBehaviour
{
    
    /// <summary>
    /// Static, so every Home shares one value; Start resets it and TakeDamage overwrites it from
    /// HomeHp.x.
    /// </summary>
    public static float hp = maxHp;
    public int atk = 50;
    public const float maxHp = 3000;
    public GameObject LoseMenuUI;
    

    void Start()
    {
    
        hp = maxHp ;
       
    }
    void Update()
    {        
    }

    public void TakeDamage(int hit)
    
    {
        
        HomeHp.x -= hit;
        HomeHp.txt.text = ("主城耐久:" + HomeHp.x.ToString());
        hp = HomeHp.x;
        
        if (HomeHp.x <= 0)
        {
            HomeHp.x = 0;
            HomeHp.txt.text = ("主城耐久:" + HomeHp.x.ToString());
            Debug.Log("Dead!");
            Destroy(gameObject);
            DontDestroyOnLoad(gameObject);

            LoseMenuUI.SetActive(true);
            Time.timeScale = 0;
        }

    }

    void OnTriggerEnter(Collider collision)
    {
        GameObject otherObj = collision.gameObject;
        ESoldier soldier = otherObj.GetComponent<ESoldier>();
        if (soldier != null)
        {
            soldier.TakeDamage(atk);
        }
    }
}
