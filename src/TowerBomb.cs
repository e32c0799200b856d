using UnityEngine;

/// <summary>
/// Dropped bomb that spawns an explosion when it touches a GroundTriger.
/// </summary>
public class TowerBomb : MonoBehaviour
{
    public GameObject explo;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider collision)
    {
        GameObject trig = collision.gameObject;
        GroundTriger gTrigger = trig.GetComponent<GroundTriger>();
        if (gTrigger != null)
        {
            Destroy(gameObject);
            Instantiate(explo, transform.position, transform.rotation);
        }
    }
}
