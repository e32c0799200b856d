using UnityEngine;
using UnityEngine.SceneManagement;
public class BackToMainMenu : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Loads the scene named "main". That name must match a scene in the build settings.
    /// </summary>
    public void BackToMain(){
        //從這裡回到主選單
        SceneManager.LoadScene("main");
    }
}
