using UnityEngine;

/// <summary>
/// Death screen that follows the static isdead flag each frame.
/// </summary>
public class DeadUi : MonoBehaviour
{
    public static bool isdead;
    public GameObject Deadui;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Sets the panel active every frame, so only this flag controls whether it is shown.
        if (isdead)
        {
            Deadui.SetActive(true);
        }
        else
        {
            Deadui.SetActive(false);
        }
    }
}
