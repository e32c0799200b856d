using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Mine component. It exposes resource(int) as a hook that receives an amount.
/// </summary>
public class Mine : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
           
        
    }
    public void resource(int amount)
    {
        
    }
}
