using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class Soldier : MonoBehaviour
{
    public static float x = 1;
    public static Text txt; 
    // Start is called before the first frame update
    void Start()
    {
        // The count is static and survives scene loads, so it resets to 1 here. SoldierMove
        // decrements it.
        x = 1;
        txt = GameObject.Find("Soldier").GetComponent<Text>();

    }

    // Update is called once per frame
    void Update()
    {
      
        
    }
}
