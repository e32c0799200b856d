using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class Resoure : MonoBehaviour
{
    public static float x = rx;
    public const float rx = 10;
    public static Text txt;
    // Start is called before the first frame update
    void Start()
    {
        // Static values survive scene loads, so the shared count is reset to rx on every start.
        x = rx;
       
        
         // This requires an object named NumOfResource that has a Text component.
         txt = GameObject.Find("NumOfResource").GetComponent<Text>();

        txt.text = "資源數:" + x.ToString();
    }

    // Update is called once per frame
    void Update()
    {
             
        
    }
}
