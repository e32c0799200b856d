using UnityEngine.UI;
using UnityEngine;

/// <summary>
/// Shows the player's static hp; needs a Text object named "HPUi" in the scene.
/// </summary>
public class HPUI : MonoBehaviour
{
    public static Text txt;
    // Start is called before the first frame update
    void Start()
    {
        txt = GameObject.Find("HPUi").GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        txt.text = "船隻耐久： " + fighter.hp.ToString();
    }
}
