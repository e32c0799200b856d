using UnityEngine;

/// <summary>
/// Like TowerBeam but with a fixed growth of 3 per second and no lifetime limit here.
/// </summary>
public class TowerBomberBeam : MonoBehaviour
{
    public static int LaserRange = 3;
    public static int laserZ = 0;

    public int rox;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        transform.Rotate(rox * Time.deltaTime, 0, 0);
        transform.localScale += new Vector3(LaserRange * Time.deltaTime, LaserRange * Time.deltaTime, LaserRange * Time.deltaTime);
    }
}
