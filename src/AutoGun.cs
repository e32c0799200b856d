using UnityEngine;

public class AutoGun : MonoBehaviour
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
        if (findenemy.canFire)
        {
            Shoot();
        }
    }
    void Shoot()
    {
        invokeTime += Time.deltaTime;
        // Fires once the time accumulated since the last shot reaches TowerGun.currentTime; the
        // count then restarts from zero.
        if (invokeTime - TowerGun.currentTime >= 0)
        {
            Instantiate(gunbullet, transform.position, transform.rotation);
            invokeTime = 0;
        }
    }
}
