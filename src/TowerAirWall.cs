using UnityEngine;

/// <summary>
/// Boundary marker: bullets check for this component to destroy themselves.
/// </summary>
public class TowerAirWall : MonoBehaviour
{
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
        GameObject cObj = collision.gameObject;
    }
}
