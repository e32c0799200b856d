using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Caches the boss name label, found by object name.
/// </summary>
public class BossHp : MonoBehaviour
{
    public static Text txt;
    // Start is called before the first frame update
    void Start()
    {
        // Throws if no object is named "BossName".
        txt = GameObject.Find("BossName").GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {

    }
}
