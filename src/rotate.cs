using UnityEngine;
using UnityEngine.Events;

public class rotate : MonoBehaviour
{
        public int rox;
        public int roy;
        public int roz = 20;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {   
        // Turns in degrees per second around each local axis. By default only Z spins, at 20
        // degrees per second.
        transform.Rotate(rox*Time.deltaTime, roy*Time.deltaTime, roz*Time.deltaTime);

    }
}
