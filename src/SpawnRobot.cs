using UnityEngine;

/// <summary>
/// Spawns a robot every 10 s plus the shop bomb-speed bonuses.
/// </summary>
public class SpawnRobot : MonoBehaviour
{
    public static float currentTime;
    private float invokeTime;
    public GameObject Robot;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Recomputed every frame so shop changes apply immediately.
        currentTime = 10f + TowerShop.spawnBombSpd + ETowerShop.spawnBombSpd;
        invokeTime += Time.deltaTime;
        if (invokeTime - currentTime >= 0)
        {
            Instantiate(Robot, transform.position, transform.rotation);
            invokeTime = 0;
        }
    }
}
