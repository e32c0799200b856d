using UnityEngine;

public class Sun : MonoBehaviour
{
    public float speed = 10;
    // Start is called before the first frame update
    void Start()
    {
     
     }

    // Update is called once per frame
    void Update()
    {   
      
        // Turns around the local X axis at speed degrees per second, independent of frame rate.
        transform.Rotate(speed*Time.deltaTime,0,0);
       
     
        
    }
      
}
