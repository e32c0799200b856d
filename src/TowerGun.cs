using UnityEngine;

/// <summary>
/// Fires a bullet every currentTime seconds; the interval follows shop upgrades each frame.
/// </summary>
public class TowerGun : MonoBehaviour
{
    public GameObject gunbullet;

    public static float currentTime = 0.5f;
    private float invokeTime;
    // Start is called before the first frame update
    void Start()
    {
        currentTime = TowerShop.gunSpd + ETowerShop.gunSpd;
    }

    // Update is called once per frame
    void Update()
    {
        currentTime = TowerShop.gunSpd + ETowerShop.gunSpd;
        Shoot();
    }

    private void Shoot()
    {
        invokeTime += Time.deltaTime;
        // invokeTime is reset to 0, not reduced, so leftover time is lost and the real rate is
        // slightly slower than 1/currentTime.
        if(invokeTime - currentTime >= 0)
        {
            Instantiate(gunbullet, transform.position, transform.rotation);
            invokeTime = 0;
        }
    }
}
