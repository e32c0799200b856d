using UnityEngine;

/// <summary>
/// S toggles the shop; opening freezes time via timeScale 0.
/// </summary>
public class ShopMenu : MonoBehaviour
{
    public static bool GameIsPaused;
    public GameObject shopMenuUI;

    /// <summary>
    /// Taken from the panel on each S press, so a panel opened or closed by a UI button toggles right.
    /// </summary>
    private bool isOpenMenu;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.S))
        {
            isOpenMenu = shopMenuUI.activeSelf;
            if (isOpenMenu == false)
            {
                OpenMenu();
                isOpenMenu = true;
            }
            else if (isOpenMenu == true)
            {
                CloseMenu();
                isOpenMenu = false;
            }
        }
    }

    public void CloseMenu()
    {
        shopMenuUI.SetActive(false);
        Time.timeScale = 1f;
        GameIsPaused = false;
    }

    public void OpenMenu()
    {
        shopMenuUI.SetActive(true);
        Time.timeScale = 0f;
        GameIsPaused = true;
    }
}
