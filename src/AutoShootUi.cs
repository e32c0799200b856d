using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Finds the auto-shoot label by object name and sets its opening text.
/// </summary>
public class AutoShootUi : MonoBehaviour
{
    public static Text txt;
    // Start is called before the first frame update
    void Start()
    {

        // Throws if no object is named "AutoShootUi".
        txt = GameObject.Find("AutoShootUi").GetComponent<Text>();
        txt.text = "自動射擊：開啟";
    }

    // Update is called once per frame
    void Update()
    {


    }
}
