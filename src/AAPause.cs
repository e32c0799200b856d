/*
 * Toggles a pause state with the Escape key and offers actions for going to the menu scene or
 * quitting. GameIsPaused is a static flag that other scripts read; the camera script stops
 * rotating while it is true. Pause and Resume keep the menu panel, time scale, flag and cursor in
 * step, so each one undoes what the other sets.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.SceneManagement;

public class AAPause : MonoBehaviour
{
    public static bool GameIsPaused = false;

    public GameObject pauseMenuUI;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (GameIsPaused)
            {
                Resume();
            }
            else
            {
                Pause();
            }
        }
    }

    public void Resume()
    {
        pauseMenuUI.SetActive(false);
        // Time.timeScale is global, so setting it back to 1 restarts deltaTime-driven motion that
        // Pause froze at 0.
        Time.timeScale = 1f;
        GameIsPaused = false;
        Cursor.visible = false;
        Cursor.lockState = CursorLockMode.Locked;
    }

    public void Pause()
    {
        pauseMenuUI.SetActive(true);
        Time.timeScale = 0f;
        GameIsPaused = true;
        Cursor.visible = true;
        Cursor.lockState = CursorLockMode.Confined;
    }

    public void LoadMenu()
    {
        GameIsPaused = false;
        // Time scale carries over a scene load, so it is reset to 1 here or the menu scene would
        // start frozen.
        Time.timeScale = 1f;
        Cursor.visible = true;
        Cursor.lockState = CursorLockMode.Confined;
        SceneManager.LoadScene("MiniGameMenu");
        Debug.Log("Loading Menu");
    }

    public void QuitGame()
    {
        GameIsPaused = false;
        Application.Quit();
        Debug.Log("Quitting game");
    }
}
