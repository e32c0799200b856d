using UnityEngine;
//炸彈的大小與傷害
public class EndCube : MonoBehaviour
{
    public int atk = 10000000;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
         // The blast widens by 3 units per second on x and 2 on z. Its height stays the same.
         transform.localScale += new Vector3(3f  * Time.deltaTime, 0, 2f  * Time.deltaTime);
    }

    //打到我方目標會傷害或是掉血
    void OnTriggerEnter(Collider collision)
    {
        // The damage is large enough to wipe out any AllHp or Think it touches in one hit.
        GameObject collidedObject = collision.gameObject;
        AllHp allhp = collidedObject.GetComponent<AllHp>();
        if (allhp != null)
        {
            allhp.TakeDamage(atk);
        }
        Think Thk = collidedObject.GetComponent<Think>();
        if (Thk != null)
        {
            Thk.TakeDamage(atk);
        }
    }
}
