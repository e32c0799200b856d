using UnityEngine;

/// <summary>
/// Marker component: a bomber touching an object carrying it is destroyed.
/// </summary>
public class KillRobot : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
