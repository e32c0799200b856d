using UnityEngine;
using UnityEngine.UI;
//這個是顯示有多少農民
public class FarmerNum : MonoBehaviour
{
    /// <summary>
    /// Static, so it is reset in Start for each new scene.
    /// </summary>
    public static float x = 1f;
    public static Text txt;

    // Start is called before the first frame update
    void Start()
    {
        x = 1f;
        // Needs a GameObject named "FarmerNum" with a Text component. Without it, this line
        // throws.
        txt = GameObject.Find("FarmerNum").GetComponent<Text>();
        txt.text = "農民數:" + x.ToString();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
