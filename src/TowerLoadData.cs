/*
 * Restores saved tower-defense progress by reading a fixed set of PlayerPrefs keys into static
 * fields on TowerBank, ETowerShop, PlayerTower and TowerWave. Start and Update are empty, so
 * nothing happens unless LoadData is called, and it must be called before those statics are used.
 */
using UnityEngine;

public class TowerLoadData : MonoBehaviour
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
    /// Copies saved tower-defense progress from PlayerPrefs into static fields. A key that was
    /// never saved reads as 0, so a first run loads zeros everywhere, PlayerTower.MaxHp included.
    /// Each key string must match its save-side key exactly.
    /// </summary>
    public void LoadData()
    {
        // The saved money replaces whatever value the static bank held in the current session.
        TowerBank.BigBank = PlayerPrefs.GetInt("TowerMoney");
        // Unlock and purchase flags are read as ints. Each key string matches its field name, so
        // renaming a field does not change the key it loads from.
        ETowerShop.canShowAutoGun = PlayerPrefs.GetInt("canShowAutoGun");
        ETowerShop.canShowShockWave = PlayerPrefs.GetInt("canShowShockWave");
        ETowerShop.canFlyBomber = PlayerPrefs.GetInt("canFlyBomber");
        ETowerShop.canGoEnergy = PlayerPrefs.GetInt("canGoEnergy");
        ETowerShop.canFlyMissiles = PlayerPrefs.GetInt("canFlyMissiles");
        ETowerShop.canShootElectromagneticGun = PlayerPrefs.GetInt("canShootElectromagneticGun");
        ETowerShop.canGoRobot = PlayerPrefs.GetInt("canGoRobot");
        ETowerShop.UnlockExplode = PlayerPrefs.GetInt("UnlockExplode");
        ETowerShop.UnlockLaser = PlayerPrefs.GetInt("UnlockLaser");
        ETowerShop.UnlockEnemyExplode = PlayerPrefs.GetInt("UnlockEnemyExplode");
        // s1–s5 and lv1–lv5 are read as plain ints with no range check. A missing key gives 0.
        ETowerShop.s1 = PlayerPrefs.GetInt("s1");
        ETowerShop.s2 = PlayerPrefs.GetInt("s2");
        ETowerShop.s3 = PlayerPrefs.GetInt("s3");
        ETowerShop.s4 = PlayerPrefs.GetInt("s4");
        ETowerShop.s5 = PlayerPrefs.GetInt("s5");
        ETowerShop.lv1 = PlayerPrefs.GetInt("lv1");
        ETowerShop.lv2 = PlayerPrefs.GetInt("lv2");
        ETowerShop.lv3 = PlayerPrefs.GetInt("lv3");
        ETowerShop.lv4 = PlayerPrefs.GetInt("lv4");
        ETowerShop.lv5 = PlayerPrefs.GetInt("lv5");
        // Each counter is read on its own, so a single missing key zeroes only that field and the
        // rest keep their saved values.
        ETowerShop.spawnSpdco = PlayerPrefs.GetInt("spawnSpdco");
        ETowerShop.bombSpdco = PlayerPrefs.GetInt("bombSpdco");
        ETowerShop.exatkco = PlayerPrefs.GetInt("exatkco");
        ETowerShop.exwco = PlayerPrefs.GetInt("exwco");
        ETowerShop.energyAtkCo = PlayerPrefs.GetInt("energyAtkCo");
        ETowerShop.shockTimeCo = PlayerPrefs.GetInt("shockTimeCo");
        ETowerShop.energyRangeCo = PlayerPrefs.GetInt("energyRangeCo");
        ETowerShop.spawnSpdLv = PlayerPrefs.GetInt("spawnSpdLv");
        ETowerShop.bombSpdLv = PlayerPrefs.GetInt("bombSpdLv");
        ETowerShop.exatkLv = PlayerPrefs.GetInt("exatkLv");
        ETowerShop.exwLv = PlayerPrefs.GetInt("exwLv");
        ETowerShop.energyAtkLv = PlayerPrefs.GetInt("energyAtkLv");
        ETowerShop.shockTimeLv = PlayerPrefs.GetInt("shockTimeLv");
        ETowerShop.energyRangeLv = PlayerPrefs.GetInt("energyRangeLv");
        ETowerShop.bulletSpe = PlayerPrefs.GetInt("bulletSpe");
        ETowerShop.bulletPow = PlayerPrefs.GetInt("bulletPow");
        ETowerShop.bulletHp = PlayerPrefs.GetInt("bulletHp");
        ETowerShop.she = PlayerPrefs.GetInt("she");
        ETowerShop.bombatk = PlayerPrefs.GetInt("bombatk");
        ETowerShop.energyAtk = PlayerPrefs.GetInt("energyAtk");
        ETowerShop.energyRange = PlayerPrefs.GetInt("energyRange");
        // These six are read with GetFloat, so their values come back only if they were saved as
        // floats under the same keys.
        ETowerShop.gunSpd = PlayerPrefs.GetFloat("gunSpd");
        ETowerShop.bombgrow = PlayerPrefs.GetFloat("bombgrow");
        ETowerShop.bombdrop = PlayerPrefs.GetFloat("bombdrop");
        ETowerShop.spawnBombSpd = PlayerPrefs.GetFloat("spawnBombSpd");
        ETowerShop.shockTime = PlayerPrefs.GetFloat("shockTime");
        ETowerShop.energySpd = PlayerPrefs.GetFloat("energySpd");
        ETowerShop.ShouldMoreGun = PlayerPrefs.GetInt("ShouldMoreGun");
        // The only PlayerTower value here, read as a float. It sits between ETowerShop reads, but
        // order does not matter because each assignment stands alone.
        PlayerTower.MaxHp = PlayerPrefs.GetFloat("MaxHp");
        ETowerShop.ExtraHpCo = PlayerPrefs.GetInt("ExtraHpCo");
        ETowerShop.ExtraHpLv = PlayerPrefs.GetInt("ExtraHpLv");
        TowerWave.exBigBank = PlayerPrefs.GetInt("exBigBank");
        TowerWave.exBank = PlayerPrefs.GetInt("exBank");


    }
}
