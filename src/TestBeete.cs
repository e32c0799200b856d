using UnityEngine;

/// <summary>
/// Moves forward every frame at speed. zs is static, so the last instance to start sets the forward
/// speed for all instances.
/// </summary>
public class TestBeete : MonoBehaviour
{
    public float speed = 1f;
    public static float zs;
    public float xs = 0;
    public float ys = 0;
    public float goSpeed = 500f;
    public Animator anim;
    // Start is called before the first frame update
    void Start()
    {
        zs = speed;
    }

    // Update is called once per frame
    void Update()
    {
        anim.SetBool("Go",true);

        // Speeds are multiplied by deltaTime, so they are units per second.
        transform.Translate(xs * Time.deltaTime, ys * Time.deltaTime, zs * Time.deltaTime);
    }

    void OnTriggerEnter(Collider collision)
    {
        GameObject p = collision.gameObject;
    }
}
