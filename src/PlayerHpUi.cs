using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Health bar for whichever fighter wType selected: 1 is the sword, 2 the lance. For any other
/// value the slider is left as it was.
/// </summary>
public class PlayerHpUi : MonoBehaviour
{
    public Slider sl;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (ChooseW.wType == 1)
        {
            sl.maxValue = PlayerCon.MaxHp;
            sl.value = PlayerCon.hp;
        } else if (ChooseW.wType == 2)
        {
            sl.maxValue = LancePlayer.MaxHp;
            sl.value = LancePlayer.hp;
        }
        
    }
}
