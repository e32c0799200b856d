/*
 * Mirrors the unlock flags from ETowerShop into its own static fields, then shows or hides each
 * weapon object and its purchase button to match. Start has to run LoadData before CheckWeapon,
 * because CheckWeapon reads only these copies and never ETowerShop directly. Each flag counts as
 * locked when it is 0 and unlocked for any other value. SaveData writes ETowerShop's upgrade
 * fields to PlayerPrefs. LoadData, however, copies from ETowerShop's statics and does not read
 * PlayerPrefs at all.
 */
using UnityEngine;

public class TowerSaveData : MonoBehaviour
{
    //讀取
    public static int canShowAutoGun;
    public static int canShowShockWave;
    public static int canFlyBomber;
    public static int canGoEnergy;
    public static int canFlyMissiles;
    public static int canShootElectromagneticGun;
    public static int canGoRobot;
    public static int UnlockExplode;
    public static int UnlockLaser;
    public static int UnlockEnemyExplode;
    /// <summary>
    /// Unlike the weapon flags, this one has no purchase button here. CheckWeapon uses it only to
    /// switch MorePlayerGun on or off.
    /// </summary>
    public static int ShouldMoreGun;
    //AutoGun
    public GameObject bombbutton;
    public GameObject buyShockButton;
    public GameObject shockwave;
    public GameObject buyenergybeambutton;
    public GameObject energytank;
    //Bomber
    public GameObject bomber;
    //Electromagnetic
    public GameObject buyElectromagneticGunBtn;
    public GameObject ElectromagneticGun;
    /// <summary>
    /// Both auto guns follow the single canShowAutoGun flag and share the one autogunbutton.
    /// </summary>
    public GameObject autogun1;
    public GameObject autogun2;
    public GameObject autogunbutton;
    public GameObject Missiles;
    public GameObject buyMissilesBtn;
    public GameObject buyRobotBtm;
    public GameObject SpawnRobot;
    public GameObject UnlockExplodeBtn;
    public GameObject UnlockLaserBtn;
    public GameObject UnlockEnemyExplodeBtn;
    public GameObject MorePlayerGun;



    // Start is called before the first frame update
    void Start()
    {
        // The order matters: if CheckWeapon ran first, it would see the default 0 in every copy
        // and show all weapons as locked.
        LoadData();
        CheckWeapon();

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Every branch sets both the weapon and its button explicitly, so calling this again after
    /// LoadData fully refreshes visibility whatever was active before.
    /// </summary>
    public void CheckWeapon()
    {
        //AutoGun
        if (canShowAutoGun == 0)
        {
            // With canShowAutoGun at 0, both turrets are hidden and the buy button is shown. A
            // value of 1, or any other nonzero value, reverses that.
            autogun1.SetActive(false);
            autogun2.SetActive(false);
            autogunbutton.SetActive(true);
        }
        else
        {
            autogun1.SetActive(true);
            autogun2.SetActive(true);
            autogunbutton.SetActive(false);
        }
        //shockwave
        if (canShowShockWave == 0)
        {
            shockwave.SetActive(false);
            buyShockButton.SetActive(true);
        }
        else
        {
            shockwave.SetActive(true);
            buyShockButton.SetActive(false);
        }
        //energytank
        if (canGoEnergy == 0)
        {
            energytank.SetActive(false);
            buyenergybeambutton.SetActive(true);
        }
        else
        {
            energytank.SetActive(true);
            buyenergybeambutton.SetActive(false);
        }
        //bomber
        if (canFlyBomber == 0)
        {
            // The bomber's button is set before the weapon here. Both changes land in the same
            // call, so the order makes no visible difference.
            bombbutton.SetActive(true);
            bomber.SetActive(false);
        }
        else
        {
            bombbutton.SetActive(false);
            bomber.SetActive(true);
        }
        //Missises
        if (canFlyMissiles == 0)
        {
            buyMissilesBtn.SetActive(true);
            Missiles.SetActive(false);
        }
        else
        {
            buyMissilesBtn.SetActive(false);
            Missiles.SetActive(true);
        }
        //ELGun
        if (canShootElectromagneticGun == 0)
        {
            buyElectromagneticGunBtn.SetActive(true);
            ElectromagneticGun.SetActive(false);
        }
        else
        {
            buyElectromagneticGunBtn.SetActive(false);
            ElectromagneticGun.SetActive(true);
        }
        //robot
        if (canGoRobot == 0)
        {
            // SpawnRobot, not a robot instance, is the object enabled when the robot is unlocked.
            buyRobotBtm.SetActive(true);
            SpawnRobot.SetActive(false);
        }
        else
        {
            buyRobotBtm.SetActive(false);
            SpawnRobot.SetActive(true);
        }
        //player gun
        if (ShouldMoreGun == 0)
        {
            // With no button to toggle, a locked state here just hides the extra gun.
            MorePlayerGun.SetActive(false);
        }
        else
        {
            MorePlayerGun.SetActive(true);
        }
    }

    /// <summary>
    /// Writes the same keys as TowerPause.SaveData but stops before MaxHp, ExtraHpCo, ExtraHpLv,
    /// exBank and exBigBank. Saving from here leaves those keys at whatever they last held. Every
    /// value comes from ETowerShop, not from TowerShop, even though TowerShop has fields with the
    /// same names. Float stats use SetFloat, so a loader must read them with GetFloat.
    /// </summary>
    public void SaveData()
    {
        // As in TowerPause, the money key holds TowerBank.BigBank rather than the spendable Bank.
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

    }

    /// <summary>
    /// Copies the eleven unlock flags and nothing else; upgrade levels and prices are left alone.
    /// These are plain int copies, so later changes on ETowerShop show up only after LoadData runs
    /// again.
    /// </summary>
    public void LoadData()
    {
        canShowAutoGun = ETowerShop.canShowAutoGun;
        canShowShockWave = ETowerShop.canShowShockWave;
        canFlyBomber = ETowerShop.canFlyBomber;
        canGoEnergy = ETowerShop.canGoEnergy;
        canFlyMissiles = ETowerShop.canFlyMissiles;
        canShootElectromagneticGun = ETowerShop.canShootElectromagneticGun;
        canGoRobot = ETowerShop.canGoRobot;
        UnlockExplode = ETowerShop.UnlockExplode;
        UnlockLaser = ETowerShop.UnlockLaser;
        UnlockEnemyExplode = ETowerShop.UnlockEnemyExplode;
        ShouldMoreGun = ETowerShop.ShouldMoreGun;
    }

}
