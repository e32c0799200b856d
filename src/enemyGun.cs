using UnityEngine;

/// <summary>
/// Fires its bullet prefab each time more than currentTime seconds pass.
/// </summary>
public class enemyGun : MonoBehaviour
{
    public GameObject bullet;
    public float currentTime = 1.5f;
    private float invokeTime=0;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

        invokeTime += Time.deltaTime;
        // Strict comparison, so a shot comes on the first frame after 1.5 s have passed.
        if (invokeTime - currentTime > 0)
        {
            Instantiate(this.bullet, transform.position, transform.rotation);
            invokeTime = 0;
        }
    }
}
