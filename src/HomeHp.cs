using UnityEngine;
using UnityEngine.UI;

public class HomeHp : MonoBehaviour
{
    //主城的耐久
    public static float x = Home.maxHp;

    //主城耐久的文字
    public static Text txt;


    // Start is called before the first frame update
    void Start()
    {
        // Reset here because static fields keep their value between scene loads.
        x = Home.maxHp;
        // Requires a UI object named "HomeHp" with a Text component.
        txt = GameObject.Find("HomeHp").GetComponent<Text>();
        txt.text = ("主城耐久:" + x.ToString());
    }

    // Update is called once per frame
    void Update()
    {

    }



}
