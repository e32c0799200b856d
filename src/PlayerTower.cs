/*
 * Runs the player's tower: it turns the tower from keys and right-mouse drags, copies the shared
 * static health and the TowerBank and TowerWave counters into the slider and three texts every
 * frame, and swaps between two cameras on F. Other scripts lower health through TakeDamage, and
 * reaching zero shows the lose panel and freezes Time.timeScale. Replay, LoadMenu and exitGame
 * leave that state. Replay's hasrestart flag makes the reloaded scene's Start open the shop panel
 * once.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PlayerTower : MonoBehaviour
{

    public int speed = 50;
    /// <summary>
    /// Static, so every script shares one value; Start resets it to MaxHp each time the scene
    /// loads.
    /// </summary>
    public static float hp = 3000;
    public static float MaxHp = 3000;
    public static bool dead = false;
    public static bool switchCam = false;
    public static bool hasrestart = false;
    public float seehp;
    public Slider sl;
    public Text txt1;
    public Text txt2;
    public Text txt3;
    public Text losetxt;
    public GameObject fellScene;
    public GameObject cam1;
    public GameObject cam2;
    public GameObject star;
    public GameObject shopmenu;

    // Start is called before the first frame update
    void Start()
    {

        hp = MaxHp;
        sl.maxValue = MaxHp;
        sl.value = hp;

        txt1.text = TowerBank.Bank + "G";
        txt2.text = TowerBank.BigBank + "MSG";
        txt3.text = "當前波數：" + TowerWave.spawnWave;

        // Replay sets this flag, and it is cleared here so the shop opens only on the first Start
        // after a replay.
        if (hasrestart)
        {
            shopmenu.SetActive(true);
            hasrestart = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
        seehp = hp;

        Move();
        sl.maxValue = MaxHp;
        sl.value = hp;

        txt1.text = TowerBank.Bank + " G";
        txt2.text = TowerBank.BigBank + " MSG";
        txt3.text = "當前波數：" + TowerWave.spawnWave;

        MouseCon();

        // F toggles between the cam1 view with star hidden and the cam2 view with star shown.
        // switchCam records which view is live, and MouseCon also reads it.
        if (Input.GetKeyDown(KeyCode.F))
        {
            if (switchCam == false)
            {
                cam1.SetActive(false);
                cam2.SetActive(true);
                star.SetActive(true);
                switchCam = true;
            }
            else if (switchCam == true)
            {
                cam1.SetActive(true);
                cam2.SetActive(false);
                star.SetActive(false);
                switchCam = false;
            }
        }
        
    }

    private void Move()
    {
        // A wins when both keys are held; the turn is speed degrees per second about the vertical
        // axis.
        if (Input.GetKey(KeyCode.A))
        {
            this.transform.Rotate(Vector3.down * Time.deltaTime * speed);
        }
        else if (Input.GetKey(KeyCode.D))
        {
            this.transform.Rotate(Vector3.up * Time.deltaTime * speed);
        }
    }

    public void TakeDamage(int hit)
    {
        hp -= hit;
        // Health is clamped at 0, and Fell runs on every hit that lands at or below zero.
        if (hp <= 0)
        {
            hp = 0;
            Fell();
        }
    }

    void Fell()
    {
        fellScene.SetActive(true);
        Time.timeScale = 0f;
        losetxt.text = "通過波次：" + TowerWave.spawnWave;
    }

    public void exitGame()
    {
        Application.Quit();
    }

    public void Replay()
    {
        fellScene.SetActive(false);
        // Time scale is restored before loading because Fell set it to 0 and the setting carries
        // into the next scene.
        Time.timeScale = 1f;
        SceneManager.LoadScene("TowerDef");
        hasrestart = true;
    }

    public void LoadMenu()
    {
        Time.timeScale = 1f;
        SceneManager.LoadScene("MiniGameMenu");
        Debug.Log("Loading Menu");
    }

    public void MouseCon()
    {
        if (Input.GetMouseButton(1))
        {
            // With cam1 live, vertical drag turns the tower (factor 300); with cam2 live,
            // horizontal drag turns it (factor 100).
            if(switchCam == false)
            {
                transform.Rotate(0, -Input.GetAxis("Mouse Y") * Time.deltaTime * 300, 0);
            }
            else if (switchCam == true)
            {
                transform.Rotate(0, Input.GetAxis("Mouse X") * Time.deltaTime * 100, 0);
            }
        }
    }
}
