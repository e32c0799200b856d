using UnityEngine;

public class Missiles : MonoBehaviour
{
    public GameObject explo;
    // Start is called before the first frame update
    void Start()
    {
        // A missile that never reaches the ground is removed after 10 seconds.
        Destroy(gameObject, 10f);
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(0, 0, 30 * Time.deltaTime);
    }
    void OnTriggerEnter(Collider collision)
    {
        if (collision.gameObject.GetComponent<GroundTriger>() != null)
        {
            Destroy(gameObject);
            // Destroy takes effect at the end of the frame, so the transform is still valid for
            // placing the explosion.
            Instantiate(explo, transform.position, transform.rotation);
        }
    }
}
