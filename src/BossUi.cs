using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Boss bar. It reads the static boss2 values, so it shows the boss that started most recently.
/// </summary>
public class BossUi : MonoBehaviour
{
    public Slider sl;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        sl.maxValue = boss2.MaxHp;
        sl.value = boss2.hp;
    }
}
