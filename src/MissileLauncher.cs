using UnityEngine;

public class MissileLauncher : MonoBehaviour
{
    private float invokeTime;
    public static float currentTime = 0.5f;
    public GameObject Missiles;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // The interval is the sum of both shops' spawnBombSpd values, reread every frame, so
        // upgrades shorten it immediately.
        currentTime = TowerShop.spawnBombSpd + ETowerShop.spawnBombSpd;
        MissileLaunch();
    }

    void MissileLaunch()
    {
        invokeTime += Time.deltaTime;
        if (invokeTime - currentTime >= 0)
        {
            Instantiate(Missiles, transform.position, transform.rotation);
            invokeTime = 0;
        }
    }

}
