using UnityEngine;

public class ElectromagneticGun : MonoBehaviour
{
    private float invokeTime;
    public GameObject gunbullet;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        Shoot();
    }
    void Shoot()
    {
        invokeTime += Time.deltaTime;
        // Fires every 15 seconds of accumulated time, with no target check or upgrade.
        if (invokeTime - 15 >= 0)
        {
            Instantiate(gunbullet, transform.position, transform.rotation);
            invokeTime = 0;
        }
    }
}
