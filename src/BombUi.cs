using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the bomb count each frame, read from fighter.boomnum.
/// </summary>
public class BombUi : MonoBehaviour
{
    public static Text txt;
    // Start is called before the first frame update
    void Start()
    {
        // Throws if no object is named "BombUi".
        txt = GameObject.Find("BombUi").GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        txt.text = "破壞衝擊彈數量： " + fighter.boomnum.ToString();


    }
}
