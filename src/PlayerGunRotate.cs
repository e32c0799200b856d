using UnityEngine;

public class PlayerGunRotate : MonoBehaviour
{
    public int roz = 2000;
    public int roy;
    public int rox;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
            // Spins constantly in degrees per second, with no target check, unlike GunRotate.
            transform.Rotate(rox * Time.deltaTime, roy * Time.deltaTime, roz * Time.deltaTime);
    }
}
