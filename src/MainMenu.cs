/*
 * Main menu buttons: StartGame wipes saved preferences when leaving for the next scene,
 * StartAndLoad keeps them, and Update reveals loadGameData once the "showload" preference equals
 * 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour
{
    public GameObject loadGameData;

    public static int ShouldShowLoad;

    
    void Start()
    {
    }

    void Update()
    {
        // GetInt returns 0 when the key is absent.
        ShouldShowLoad = PlayerPrefs.GetInt("showload");
        if (ShouldShowLoad == 1)
        {
            loadGameData.SetActive(true);
        }
        
    }

    public void StartGame()
    {
        SceneManager.LoadScene("MiniGameMenu");
        PlayerPrefs.DeleteAll();
    }

    public void QuitGame()
    {
        Application.Quit();
        Debug.Log("Quitting game");
    }

    public void StartAndLoad()
    {
        SceneManager.LoadScene("MiniGameMenu");
    }


}
