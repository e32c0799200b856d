using UnityEngine;

/// <summary>
/// Marker component: a missile explodes when its trigger touches an object carrying it.
/// </summary>
public class GroundTriger : MonoBehaviour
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
