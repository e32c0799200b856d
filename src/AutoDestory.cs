using UnityEngine;

public class AutoDestory : MonoBehaviour
{
    /// <summary>
    /// Removes this object three seconds after it is created.
    /// </summary>
    void Start()
    {
        Destroy(gameObject, 3);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
