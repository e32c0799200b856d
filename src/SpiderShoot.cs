using UnityEngine;

/// <summary>
/// Fires one bullet each time canfire is set to true, then clears it.
/// </summary>
public class SpiderShoot : MonoBehaviour
{
    public GameObject spiderbullet;

    public bool canfire;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        shoot();
    }

    public void shoot()
    {
        if (canfire == true)
        {
            Instantiate(spiderbullet, transform.position, transform.rotation);
            canfire = false;
        }
    }

}
