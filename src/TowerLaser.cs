using UnityEngine;

/// <summary>
/// Fires a laser beam every currentTime seconds, using shop energy speed.
/// </summary>
public class TowerLaser : MonoBehaviour
{
    public static float currentTime = 5f;
    private float invokeTime;
    public GameObject laserBeam;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        currentTime = TowerShop.energySpd + ETowerShop.energySpd;
        Laser();
    }

    private void Laser()
    {
        invokeTime += Time.deltaTime;
        if (invokeTime - currentTime >= 0)
        {
            Instantiate(laserBeam, transform.position, transform.rotation);
            invokeTime = 0;
        }
    }
}
