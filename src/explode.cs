using UnityEngine;

/// <summary>
/// Explosion effect that removes itself.
/// </summary>
public class explode : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Removed one second after it appears.
        Destroy(this.gameObject, 1f);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
