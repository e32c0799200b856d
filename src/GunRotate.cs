using UnityEngine;

public class GunRotate : MonoBehaviour
{
    public int speed = 1000;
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
        if (findenemy.canFire)
        {
            // Spins at rox, roy and roz degrees per second once findenemy.canFire is set.
            transform.Rotate(rox * Time.deltaTime, roy * Time.deltaTime, roz * Time.deltaTime);
        }
    }
}
