using UnityEngine;

/// <summary>
/// Marker component for the AI's mine.
/// </summary>
public class EMine : MonoBehaviour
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
