/*
 * Toggles a pause menu with Escape by freezing Time.timeScale, offers menu, quit, music and money
 * buttons, and writes the shop's upgrade state to PlayerPrefs. GameIsPaused is static, so every
 * script reads the same pause flag. Resume, Pause, LoadMenu and QuitGame each set that flag, and
 * the first three also set the time scale to match. SaveData copies static values from ETowerShop,
 * TowerBank, PlayerTower and TowerWave under fixed key strings, and any loader has to read back
 * with exactly those keys.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TowerPause : MonoBehaviour
{
    //暫停變數
    public static bool GameIsPaused;
    /// <summary>
    /// This object is only switched on or off, so the menu's own buttons must be wired to the
    /// public methods below.
    /// </summary>
    public GameObject pauseMenuUI;
    //外掛的暫存區
    public static int TowerMoney;
    AudioSource audio;
    public AudioClip bgmCLip;
    /// <summary>
    /// Starts false, so the first DoOpenMusic call plays the clip. The flag tracks the on/off state
    /// itself rather than asking the AudioSource.
    /// </summary>
    bool openSound;
    public Text audioUi;

    // Start is called before the first frame update
    void Start()
    {
        // The clip is assigned here but not played, so music stays off until DoOpenMusic is first
        // called.
        audio = GetComponent<AudioSource>();
        audio.clip = bgmCLip;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Update keeps running while timeScale is 0, which is why Escape can still unpause
            // from inside the menu.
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
    //暫停遊戲行為
    public void Resume()
    {
        pauseMenuUI.SetActive(false);
        // Setting timeScale back to 1 restarts Time.deltaTime-driven motion and physics that Pause
        // froze by setting it to 0.
        Time.timeScale = 1f;
        GameIsPaused = false;
    }

    public void Pause()
    {
        pauseMenuUI.SetActive(true);
        Time.timeScale = 0f;
        GameIsPaused = true;
    }

    public void LoadMenu()
    {
        // Both the static flag and Time.timeScale outlive a scene load. Resetting them first keeps
        // the menu scene from starting frozen or believing it is paused.
        GameIsPaused = false;
        Time.timeScale = 1f;
        Cursor.visible = true;
        SceneManager.LoadScene("MiniGameMenu");
        Debug.Log("Loading Menu");
    }

    public void QuitGame()
    {
        GameIsPaused = false;
        Application.Quit();
        Debug.Log("Quitting game");
    }

    public void DoOpenMusic()
    {
        if (!openSound)
        {
            // AudioSource.Pause keeps the playback position, so turning music back on resumes
            // where it stopped rather than restarting the clip.
            audio.Play();
            openSound = true;
            audioUi.text = "音樂:" + "ON";
        }
        else
        {
            audio.Pause();
            openSound = false;
            audioUi.text = "音樂:" + "OFF";
        }
    }

    public void SaveData()
    {
        // The money saved under "TowerMoney" is TowerBank.BigBank, not TowerBank.Bank.
        PlayerPrefs.SetInt("TowerMoney", TowerBank.BigBank);
        //解鎖副武器
        PlayerPrefs.SetInt("canShowAutoGun", ETowerShop.canShowAutoGun);
        PlayerPrefs.SetInt("canShowShockWave", ETowerShop.canShowShockWave);
        PlayerPrefs.SetInt("canFlyBomber", ETowerShop.canFlyBomber);
        PlayerPrefs.SetInt("canGoEnergy", ETowerShop.canGoEnergy);
        PlayerPrefs.SetInt("canFlyMissiles", ETowerShop.canFlyMissiles);
        PlayerPrefs.SetInt("canShootElectromagneticGun", ETowerShop.canShootElectromagneticGun);
        PlayerPrefs.SetInt("canGoRobot", ETowerShop.canGoRobot);

        //解鎖特殊子彈
        PlayerPrefs.SetInt("UnlockExplode", ETowerShop.UnlockExplode);
        PlayerPrefs.SetInt("UnlockLaser", ETowerShop.UnlockLaser);
        PlayerPrefs.SetInt("UnlockEnemyExplode", ETowerShop.UnlockEnemyExplode);

        //子彈價格
        PlayerPrefs.SetInt("s1", ETowerShop.s1);
        PlayerPrefs.SetInt("s2", ETowerShop.s2);
        PlayerPrefs.SetInt("s3", ETowerShop.s3);
        PlayerPrefs.SetInt("s4", ETowerShop.s4);
        PlayerPrefs.SetInt("s5", ETowerShop.s5);

        //子彈等級
        PlayerPrefs.SetInt("lv1", ETowerShop.lv1);
        PlayerPrefs.SetInt("lv2", ETowerShop.lv2);
        PlayerPrefs.SetInt("lv3", ETowerShop.lv3);
        PlayerPrefs.SetInt("lv4", ETowerShop.lv4);
        PlayerPrefs.SetInt("lv5", ETowerShop.lv5);

        //副武器1生產機價格
        PlayerPrefs.SetInt("spawnSpdco", ETowerShop.spawnSpdco);
        //副武器1飛彈發射價格
        PlayerPrefs.SetInt("bombSpdco", ETowerShop.bombSpdco);
        //副武器2炸彈爆炸速度價格
        PlayerPrefs.SetInt("exatkco", ETowerShop.exatkco);
        //副武器2炸彈爆炸威力價格
        PlayerPrefs.SetInt("exwco", ETowerShop.exwco);
        //副武器3攻擊價格
        PlayerPrefs.SetInt("energyAtkCo", ETowerShop.energyAtkCo);
        //副武器3攻撃秒數價格
        PlayerPrefs.SetInt("shockTimeCo", ETowerShop.shockTimeCo);
        //副武器3能量砲可以射幾下
        PlayerPrefs.SetInt("energyRangeCo", ETowerShop.energyRangeCo);

        //副武器1生產機等級
        PlayerPrefs.SetInt("spawnSpdLv", ETowerShop.spawnSpdLv);
        //副武器1飛彈發射等級
        PlayerPrefs.SetInt("bombSpdLv", ETowerShop.bombSpdLv);
        //副武器2炸彈爆炸速度等級
        PlayerPrefs.SetInt("exatkLv", ETowerShop.exatkLv);
        //副武器2炸彈爆炸威力等級
        PlayerPrefs.SetInt("exwLv", ETowerShop.exwLv);
        //副武器3攻擊等級
        PlayerPrefs.SetInt("energyAtkLv", ETowerShop.energyAtkLv);
        //副武器3攻撃秒數等級
        PlayerPrefs.SetInt("shockTimeLv", ETowerShop.shockTimeLv);
        //副武器3能量砲可以射幾下等級
        PlayerPrefs.SetInt("energyRangeLv", ETowerShop.energyRangeLv);

        //int主武器傷害
        PlayerPrefs.SetInt("bulletSpe", ETowerShop.bulletSpe);
        PlayerPrefs.SetInt("bulletPow", ETowerShop.bulletPow);
        PlayerPrefs.SetInt("bulletHp", ETowerShop.bulletHp);
        //int盾牌反射
        PlayerPrefs.SetInt("she", ETowerShop.she);
        //int特殊炸彈爆炸威力
        PlayerPrefs.SetInt("bombatk", ETowerShop.bombatk);
        //int能量砲傷害
        PlayerPrefs.SetInt("energyAtk", ETowerShop.energyAtk);
        PlayerPrefs.SetInt("energyRange", ETowerShop.energyRange);


        //float主武器射速
        PlayerPrefs.SetFloat("gunSpd", ETowerShop.gunSpd);
        //float爆炸範圍
        PlayerPrefs.SetFloat("bombgrow", ETowerShop.bombgrow);
        //float更快丟出炸彈
        PlayerPrefs.SetFloat("bombdrop", ETowerShop.bombdrop);
        //float生成炸彈的速度
        PlayerPrefs.SetFloat("spawnBombSpd", ETowerShop.spawnBombSpd);
        //float能量砲範圍電擊秒數
        PlayerPrefs.SetFloat("shockTime", ETowerShop.shockTime);
        //float能量砲射速
        PlayerPrefs.SetFloat("energySpd", ETowerShop.energySpd);

        //多炮塔
        PlayerPrefs.SetInt("ShouldMoreGun", ETowerShop.ShouldMoreGun);

        //血量上限
        PlayerPrefs.SetFloat("MaxHp", PlayerTower.MaxHp);
        // Unlike TowerSaveData.SaveData, this method also stores the max HP with its upgrade price
        // and level, and the two TowerWave values.
        PlayerPrefs.SetInt("ExtraHpCo", ETowerShop.ExtraHpCo);
        PlayerPrefs.SetInt("ExtraHpLv", ETowerShop.ExtraHpLv);
        PlayerPrefs.SetInt("exBank", TowerWave.exBank);
        PlayerPrefs.SetInt("exBigBank", TowerWave.exBigBank);

    }

    public void DeleteData()
    {
        // DeleteAll removes every PlayerPrefs key, not just the ones written above. The static
        // fields in memory keep their current values.
        PlayerPrefs.DeleteAll();
    }

    public void GetMoney()
    {
        // Adds 50,000,000 to both BigBank and Bank, so the saved total and the spendable balance
        // rise together.
        TowerBank.BigBank += 50000000;
        TowerBank.Bank += 50000000;
    }

}
