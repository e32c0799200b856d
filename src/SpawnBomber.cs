using UnityEngine;

/// <summary>
/// Spawns one bomb every currentTime seconds of scaled time.
/// </summary>
public class SpawnBomber : MonoBehaviour
{
    public static float currentTime;
    public static bool canFly = true;
    private float invokeTime;
    public GameObject spawnBomb;


    // Start is called before the first frame update
    void Start()
    {
        // Interval is read once at Start, so shop upgrades apply only after a reload.
        currentTime = TowerShop.spawnBombSpd + ETowerShop.spawnBombSpd;
    }

    // Update is called once per frame
    void Update()
    {
        invokeTime += Time.deltaTime;
        if (invokeTime - currentTime >= 0)
        {
            Instantiate(spawnBomb, transform.position, transform.rotation);
            invokeTime = 0;
        }
    }
}
