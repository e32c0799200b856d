using UnityEngine;

/// <summary>
/// Holds both currencies as statics so they survive scene reloads.
/// </summary>
public class TowerBank : MonoBehaviour
{
    public static int Bank;
    public static int BigBank;

    // Start is called before the first frame update
    void Start()
    {
        // Only Bank is reset at start; BigBank carries across reloads.
        Bank = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // Clamps both totals to 999,999,999 each frame to keep them within display width and below
        // int overflow.
        if (Bank > 999999999)
        {
            Bank = 999999999;
        }
        if (BigBank > 999999999)
        {
            BigBank = 999999999;
        }
    }
}
