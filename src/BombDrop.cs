using UnityEngine;

public class BombDrop : MonoBehaviour
{
    private float invokeTime;
    public static float currentTime = 0.5f;
    public GameObject bomb;

    // Start is called before the first frame update
    void Start()
    {
        currentTime = TowerShop.bombdrop + ETowerShop.bombdrop;
    }

    // Update is called once per frame
    void Update()
    {
        // The interval is the sum of both shops' bombdrop values, reread every frame so a purchase
        // takes effect without a restart.
        currentTime = TowerShop.bombdrop + ETowerShop.bombdrop;
        DropBomb();
    }
    void DropBomb()
    {
        invokeTime += Time.deltaTime;
        if (invokeTime - currentTime >= 0)
        {
            Instantiate(bomb, transform.position, transform.rotation);
            invokeTime = 0;
        }
    }
}
