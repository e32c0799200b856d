/*
 * Keeps the wall durability label and swaps two panels. wallUI shows when durability is 0 and no
 * wall exists; bwallui shows when durability is positive and a wall exists.
 */
using UnityEngine;
using UnityEngine.UI;

public class WallHp : MonoBehaviour
{
    public static float x;
    public static Text txt;
    public GameObject wallUI;
    public GameObject bwallui;
    // Start is called before the first frame update
    void Start()
    {
        x = 0;
         
        
         txt = GameObject.Find("WallHp").GetComponent<Text>();

        txt.text = "城墻耐久:" + x.ToString();
    }

    // Update is called once per frame
    void Update()
    {
       // In the two mixed cases neither panel changes.
       if(x <= 0)
       {
         if(!Make.havewall)
         {
              wallUI.SetActive(true);
              bwallui.SetActive(false);
         }
         x = 0;
       }
       else if(Make.havewall)
       {
         wallUI.SetActive(false);
         bwallui.SetActive(true);
       }
     
    }
}
