using UnityEngine;

/// <summary>
/// Laser visual that spins on X and grows uniformly, destroyed after 2 s.
/// </summary>
public class TowerBeam : MonoBehaviour
{
    public static int LaserRange;
    public static int laserZ = 0;
    public int rox;

    // Start is called before the first frame update
    void Start()
    {
        LaserRange = TowerShop.energyRange + ETowerShop.energyRange;

        Destroy(gameObject, 2);
    }

    // Update is called once per frame
    void Update()
    {
        transform.Rotate(rox * Time.deltaTime, 0, 0);
        // Growth per second equals LaserRange; e.g. range 3 over 2 s adds 6 to each scale axis.
        transform.localScale += new Vector3(LaserRange * Time.deltaTime, LaserRange * Time.deltaTime, LaserRange * Time.deltaTime);
    }
}
