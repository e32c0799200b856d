using UnityEngine;

public class TowerShock : MonoBehaviour
{
    public int rox;
    public static int atk;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        //旋轉時間
        transform.Rotate(rox * Time.deltaTime, 0, 0);
        // Recomputed every frame from both shop classes, so upgrades take effect immediately.
        // Integer division: (10 + 10) / 5 = 4, and a sum under 5 gives 0.
        atk = (TowerShop.energyAtk + ETowerShop.energyAtk) / 5;
    }

    //敵人被電到
    private void OnTriggerEnter(Collider collision)
    {
        if (collision.gameObject.GetComponent<TowerEnemy>() != null)//若碰撞到的物件有TowerEnemy的Component，表示敵人被電到
        {
            //取得碰撞到物件的Enemy元件並且使用裡面的TakeDamage方法
            collision.gameObject.GetComponent<TowerEnemy>().TakeDamage(atk);
        }
    }
}
