/*
 * Runs the upgrade shop: public button handlers spend TowerBank.BigBank to raise static weapon
 * stats or set 0/1 unlock flags, then raise the price and write "price MSG LV:level" to a label.
 * Update runs each frame, recomputing every step as half the current price, showing each unlocked
 * weapon while hiding its buy button, and then capping prices through StopExpansion. The stats are
 * static and read by weapon classes, which add them to their TowerShop counterparts, as BombDrop
 * does with bombdrop. Each priced handler checks the balance first and changes nothing when it is
 * short.
 */
using UnityEngine;
using UnityEngine.UI;

public class ETowerShop : MonoBehaviour
{
    public Text txt1;
    public Text txt2;
    public Text txt3;
    public Text txt4;
    public Text txt5;
    public Text spawnSpd;
    public Text bombSpd;
    public Text exatk;
    public Text exw;
    public Text energyAtkTxt;
    public Text shockTimeTxt;
    public Text energySpdTxt;
    public Text energyRangeTxt;

    public GameObject bombbutton;
    public GameObject buyShockButton;
    public GameObject shockwave;
    public GameObject buyenergybeambutton;
    public GameObject energytank;
    public GameObject bomber;
    public GameObject buyElectromagneticGunBtn;
    public GameObject ElectromagneticGun;
    public GameObject buyweaponmenu;
    public GameObject autogun1;
    public GameObject autogun2;
    public GameObject autogunbutton;
    public GameObject upmenu;
    public GameObject Missiles;
    public GameObject buyMissilesBtn;
    public GameObject buyRobotBtm;
    public GameObject SpawnRobot;
    public GameObject UnlockExplodeBtn;

    public const int UpCost = 50;

    /// <summary>
    /// Per-purchase price steps, rewritten every Update as half of s1 to s6 with integer division,
    /// so a price of 50 grows 50, 75, 112, 168.
    /// </summary>
    public static int ex1;
    public static int ex2;
    public static int ex3;
    public static int ex4;
    public static int ex5;
    public static int ex6;

    /// <summary>
    /// Same half-price steps for the named upgrades below, also refreshed in Update from their
    /// prices.
    /// </summary>
    public static int spawnSpdexco;
    public static int bombSpdexco;
    public static int exatkexco;
    public static int exwexco;
    public static int energyAtkExCo;
    public static int shockTimeExCo;
    public static int energySpdExCo;
    public static int energyRangeExCo;

    ///  已解锁区

    public static int canShowAutoGun = 0;
    /// <summary>
    /// Unlock flags, canShowAutoGun above included, hold 0 or 1; Update compares them to 0 each
    /// frame to show a weapon or its buy button, and the buy handlers only ever set them to 1.
    /// </summary>
    public static int canShowShockWave = 0;
    public static int canFlyBomber = 0;
    public static int canGoEnergy = 0;
    public static int canFlyMissiles = 0;
    public static int canShootElectromagneticGun = 0;
    public static int canGoRobot = 0;
    public static int UnlockExplode = 0;
    public static int UnlockLaser = 0;
    public static int UnlockEnemyExplode = 0;


    /// <summary>
    /// s1 to s5 are the current prices of bulletspeed, bulletpower, bulletcross, gunspeed and
    /// shieldAtk in that order.
    /// </summary>
    public static int s1 = 50;  //子弹速度的价格
    public static int s2 = 50;
    public static int s3 = 50;
    public static int s4 = 50;
    public static int s5 = 50;
    public static int s6 = 50;
    /// <summary>
    /// Levels start at 1 and rise by one per paid purchase; they feed the labels and the
    /// every-tenth or every-fifth level bonus checks.
    /// </summary>
    public static int lv1 = 1;  //经验值
    public static int lv2 = 1;
    public static int lv3 = 1;
    public static int lv4 = 1;
    public static int lv5 = 1;
    public static int spawnSpdLv = 1;
    public static int bombSpdLv = 1;
    public static int exatkLv = 1;
    public static int exwLv = 1;


    /// <summary>
    /// Starting prices of the spawn speed, bomb drop, explosion damage and explosion range
    /// upgrades.
    /// </summary>
    public static int spawnSpdco = 50;
    public static int bombSpdco = 50;
    public static int exatkco = 50;
    public static int exwco = 50;

    /// <summary>
    /// Additive stat bonuses, summed by weapon classes with TowerShop's fields of the same name, as
    /// ElectromagneticBullet does with bulletSpe and bulletPow.
    /// </summary>
    public static int bulletSpe = 0;  //子弹速度
    public static int bulletPow = 0; //子弹强度
    public static int bulletHp = 0; //子弹穿透力
    public static int she = 0; //子弹对护盾的伤害
    public static int bombatk = 20; //炸弹的伤害
    public static int energyAtk = 10;
    public static int energyAtkCo = 50;
    public static int energyAtkLv = 1;
    public static int shockTimeCo = 50;
    public static int shockTimeLv = 1;

    /// <summary>
    /// gunspeed lowers this by 0.02 per purchase toward a floor of 0.05.
    /// </summary>
    public static float gunSpd = 0.25f;
    public static float bombgrow = 0.5f; //炸弹范围

    /// <summary>
    /// Bomb drop interval in seconds: BombDrop spawns a bomb once its timer reaches
    /// TowerShop.bombdrop plus this value.
    /// </summary>
    public static float bombdrop = 0.25f;
    /// <summary>
    /// Missile launch interval, added to TowerShop.spawnBombSpd by MissileLauncher.
    /// </summary>
    public static float spawnBombSpd = 10;

    public static float shockTime = 0.25f;
    public static int energySpdCo = 50;
    public static int energySpdLv = 1;
    public static int energyRange = 1;
    public static int energyRangeCo = 50;
    public static int energyRangeLv = 1;
    /// <summary>
    /// Lowered by 0.2 per EnergyShootSpd purchase, then pinned at 0.1 once at or below it.
    /// </summary>
    public static float energySpd = 2.5f;
    /// <summary>
    /// Set to 1 when gunspeed reaches its floor; Update then keeps MorePlayerGun active.
    /// </summary>
    public static int ShouldMoreGun = 0;

    public static int ExtraHp = 0;
    public GameObject UnlockLaserBtn;
    public GameObject UnlockEnemyExplodeBtn;
    public GameObject MorePlayerGun;
    public static int ExtraHpExCo = 5000;
    public static int ExtraHpCo = 5000;
    public Text ExtraHpTxt;
    public static int ExtraHpLv = 1;
    // Start is called before the first frame update


    private void Start()
    {
        // Start rebuilds every label from the static prices and levels, which keep their values
        // for as long as the program runs, so a reloaded shop shows the reached levels rather than
        // the defaults.
        txt1.text = s1.ToString() + " MSG  LV:" + lv1.ToString();
        txt2.text = s2.ToString() + " MSG  LV:" + lv2.ToString();
        txt3.text = s3.ToString() + " MSG  LV:" + lv3.ToString();
        txt4.text = s4.ToString() + " MSG  LV:" + lv4.ToString();
        txt5.text = s5.ToString() + " MSG  LV:" + lv5.ToString();
        spawnSpd.text = spawnSpdco.ToString() + " MSG  LV:" + spawnSpdLv.ToString();
        bombSpd.text = bombSpdco.ToString() + " MSG  LV:" + bombSpdLv.ToString();
        exatk.text = exatkco.ToString() + " MSG  LV:" + exatkLv.ToString();
        exw.text = exwco.ToString() + " MSG  LV:" + exwLv.ToString();
        energyAtkTxt.text = energyAtkCo.ToString() + " MSG  LV:" + energyAtkLv.ToString();
        shockTimeTxt.text = shockTimeCo.ToString() + " MSG  LV:" + shockTimeLv.ToString();
        energySpdTxt.text = energySpdCo.ToString() + " MSG  LV:" + energySpdLv.ToString();
        energyRangeTxt.text = energyRangeCo.ToString() + " MSG  LV:" + energyRangeLv.ToString();
        ExtraHpTxt.text = ExtraHpCo.ToString() + " MSG  LV:" + ExtraHpLv.ToString();
    }

    // Update is called once per frame
    void Update()
    {
        // Steps are recomputed every frame from the current price, so a handler adds half of the
        // price as last seen by Update; with s1 at 75 the step is 37 and the next price is 112.
        ex1 = s1 / 2;
        ex2 = s2 / 2;
        ex3 = s3 / 2;
        ex4 = s4 / 2;
        ex5 = s5 / 2;
        ex6 = s6 / 2;
        spawnSpdexco = spawnSpdco / 2;
        bombSpdexco = bombSpdco / 2;
        exatkexco = exatkco / 2;
        exwexco = exwco / 2;
        energyAtkExCo = energyAtkCo / 2;
        shockTimeExCo = shockTimeCo / 2;
        energySpdExCo = energySpdCo / 2;
        energyRangeExCo = energyRangeCo / 2;
        // Extra health uses the full price as its step, so its price doubles: 5000, 10000, 20000.
        // The step is taken from the capped price, as the cap below comes after it.
        ExtraHpExCo = ExtraHpCo > 999999999 ? 999999999 : ExtraHpCo;
        // Each block below shows a weapon object and hides its buy button once the flag is
        // nonzero, and the reverse at zero; the autogun block toggles two gun objects with one
        // button.
        if (canShowAutoGun == 0)
        {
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
        if (canFlyBomber == 0)
        {
            bombbutton.SetActive(true);
            bomber.SetActive(false);
        }
        else
        {
            bombbutton.SetActive(false);
            bomber.SetActive(true);
        }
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
        if (canGoRobot == 0)
        {
            buyRobotBtm.SetActive(true);
            SpawnRobot.SetActive(false);
        }
        else
        {
            buyRobotBtm.SetActive(false);
            SpawnRobot.SetActive(true);
        }
        if(ShouldMoreGun == 0)
        {
            MorePlayerGun.SetActive(false);
        }
        else
        {
            MorePlayerGun.SetActive(true);
        }
        // These three only hide the button; the unlocked effects are read elsewhere, such as
        // Bomber checking UnlockLaser.
        UnlockExplodeBtn.SetActive(UnlockExplode == 0);
        UnlockLaserBtn.SetActive(UnlockLaser == 0);
        UnlockEnemyExplodeBtn.SetActive(UnlockEnemyExplode == 0);
        // Called last, so prices written by handlers since the last frame stay uncapped until
        // here, while the steps above were already halved from them.
        StopExpansion();
    }
    public void bulletspeed()
    {
        // Every priced handler follows this order: check the balance against the price, add the
        // stat, subtract the price, add the step to the price, raise the level, rewrite the label.
        if(TowerBank.BigBank - s1 >= 0)
        {
            bulletSpe++;
            TowerBank.BigBank -= s1;
            s1 += ex1;
            lv1++;
            txt1.text = s1.ToString() + " MSG  LV:" + lv1.ToString();
        }
        
    }
    public void bulletpower()
    {
        if (TowerBank.BigBank - s2 >= 0)
        {
            bulletPow += 10;
            TowerBank.BigBank -= s2;
            s2 += ex2;
            lv2++;
            txt2.text = s2.ToString() + " MSG  LV:" + lv2.ToString();
            // Every tenth level doubles the whole bonus: the ninth purchase makes lv2 10 and turns
            // bulletPow 90 into 180.
            if(lv2 % 10 == 0)
            {
                bulletPow *= 2;
            }
        }
    }
    public void bulletcross()
    {
        if (TowerBank.BigBank - s3 >= 0)
        {
            bulletHp += 2;
            TowerBank.BigBank -= s3;
            s3 += ex3;
            lv3++;
            txt3.text = s3.ToString() + " MSG  LV:" + lv3.ToString();
            // Every fifth level doubles penetration: the fourth purchase makes lv3 5 and turns
            // bulletHp 8 into 16.
            if(lv3 % 5 == 0)
            {
                bulletHp *= 2;
            }
        }
    }
    /// <summary>
    /// Lets the gunspeed cap branch charge once; later clicks at the floor cost nothing.
    /// </summary>
    bool gunspdshouldcost = true;
    public void gunspeed()
    {
        if (TowerBank.BigBank - s4 >= 0)
        {
            // Above the floor each purchase lowers the interval by 0.02 at the normal price; once
            // it is at or below 0.05 the else branch pins it to 0.05.
            if(gunSpd > 0.05f)
            {
                gunSpd -= 0.02f;
                TowerBank.BigBank -= s4;
                s4 += ex4;
                lv4++;
                
                txt4.text = s4.ToString() + " MSG  LV:" + lv4.ToString();
            }
            else
            {
                // The first click at the floor takes s4 without raising price or level, writes MAX
                // and sets ShouldMoreGun; the outer balance check still needs s4 on later free
                // clicks.
                if (gunspdshouldcost)
                {
                    TowerBank.BigBank -= s4;
                    gunSpd = 0.05f;

                    txt4.text = "MAX";
                    ShouldMoreGun = 1;

                    gunspdshouldcost = false;
                }
                else
                {
                    gunSpd = 0.05f;

                    txt4.text = "MAX";
                    ShouldMoreGun = 1;
                }
            }
        }
    }
    /// <summary>
    /// Adds 10 shield damage per purchase, with no level bonus.
    /// </summary>
    public void shieldAtk()
    {
        if (TowerBank.BigBank - s5 >= 0)
        {
            she += 10;
            TowerBank.BigBank -= s5;
            s5 += ex5;
            lv5++;
            txt5.text = s5.ToString() + " MSG  LV:" + lv5.ToString();
        }
    }

    public void openweaponmenu()
    {
        buyweaponmenu.SetActive(true);
    }
    public void closeweaponmenu()
    {
        buyweaponmenu.SetActive(false);
    }

    /// <summary>
    /// Flat 500 price with no step or level; Update hides autogunbutton from the next frame once
    /// the flag is 1.
    /// </summary>
    public void buyautogun()
    {
        if(TowerBank.BigBank - 500 >= 0)
        {
            TowerBank.BigBank -= 500;
            canShowAutoGun = 1;
        }
    }

    /// <summary>
    /// Closes both menus and sets Time.timeScale to 1, so Time.deltaTime-based timers such as
    /// BombDrop's run at the normal rate.
    /// </summary>
    public void exitMenu()
    {
        buyweaponmenu.SetActive(false);
        upmenu.SetActive(false);
        Time.timeScale = 1;
    }

    public void buyBomberButton()
    {
        if(TowerBank.BigBank - 500 >= 0)
        {
            TowerBank.BigBank -= 500;
            canFlyBomber = 1;
        }
    }

    /// <summary>
    /// Same one-time charge guard as gunspdshouldcost, for the missile interval floor.
    /// </summary>
    bool goBomb = true;

    public void BomberSpawnSpeed()
    {
        if(TowerBank.BigBank - spawnSpdco >= 0)
        {
            // The missile launch interval starts at 10 and drops by 0.8 per level; the cap branch
            // pins it to 1 where the next step would pass below it.
            if(spawnBombSpd - 0.8f >= 1)
            {
                spawnBombSpd -= 0.8f;
                TowerBank.BigBank -= spawnSpdco;
                spawnSpdco += spawnSpdexco;
                spawnSpdLv++;
                spawnSpd.text = spawnSpdco.ToString() + " MSG  LV:" + spawnSpdLv.ToString();
            }
            else
            {
                // First click at the floor charges spawnSpdco once without raising price or level;
                // later clicks pin the value for free.
                if (goBomb)
                {
                    TowerBank.BigBank -= spawnSpdco;
                    spawnBombSpd = 1;

                    spawnSpd.text = "MAX";
                    goBomb = false;
                }
                else
                {
                    spawnBombSpd = 1;

                    spawnSpd.text = "MAX";
                }
            }
        }
    }

    /// <summary>
    /// One-time charge guard for the bomb drop floor.
    /// </summary>
    bool dropBomb = true;

    public void BombDropSpeed()
    { 
        if (TowerBank.BigBank - bombSpdco >= 0)
        {
            // From 0.25 the seventh purchase leaves 0.11, which still passes, so the eighth gives
            // 0.09; the next click takes the cap branch and sets 0.1.
            if (bombdrop > 0.1f)
            {
                bombdrop -= 0.02f;
                TowerBank.BigBank -= bombSpdco;
                bombSpdco += bombSpdexco;
                bombSpdLv++;
                bombSpd.text = bombSpdco.ToString() + " MSG  LV:" + bombSpdLv.ToString();
            }
            else
            {
                if (dropBomb)
                {
                    TowerBank.BigBank -= bombSpdco;
                    bombdrop = 0.1f;
                    bombSpd.text = "MAX";
                    dropBomb = false;
                }
                else
                {
                    bombdrop = 0.1f;
                    bombSpd.text = "MAX";
                }

            }
        }
    }
    public void ExplodeDamage()
    {
        if (TowerBank.BigBank - exatkco >= 0)
        {
            bombatk += 20;
            TowerBank.BigBank -= exatkco;
            exatkco += exatkexco;
            exatkLv++;
            exatk.text = exatkco.ToString() + " MSG  LV:" + exatkLv.ToString();
            // Every tenth explosion damage level doubles bombatk: the ninth purchase reaches level
            // 10 and turns 200 into 400.
            if(exatkLv % 10 == 0)
            {
                bombatk *= 2;
            }
        }
    }
    /// <summary>
    /// Adds 0.01 to bombgrow per purchase with no cap.
    /// </summary>
    public void ExplodeRange()
    {
        if (TowerBank.BigBank - exwco >= 0)
        {
            bombgrow += 0.01f;
            TowerBank.BigBank -= exwco;
            exwco += exwexco;
            exwLv++;
            exw.text = exwco.ToString() + " MSG  LV:" + exwLv.ToString();
        }
    }

    public void EnergyTypeAtk()
    {
        if(TowerBank.BigBank - energyAtkCo >= 0)
        {
            energyAtk += 100;
            TowerBank.BigBank -= energyAtkCo;
            energyAtkCo += energyAtkExCo;
            energyAtkLv++;
            energyAtkTxt.text = energyAtkCo.ToString() + " MSG  LV:" + energyAtkLv.ToString();
            // Every tenth level multiplies energyAtk by 5: the ninth purchase lifts it from 10 to
            // 910, then to 4550.
            if(energyAtkLv % 10 == 0)
            {
                energyAtk *= 5;
            }
        }
    }

    /// <summary>
    /// Lengthens shockTime by 0.05 per purchase with no cap.
    /// </summary>
    public void ShockingTime()
    {
        if(TowerBank.BigBank - shockTimeCo >= 0)
        {
            shockTime += 0.05f;
            TowerBank.BigBank -= shockTimeCo;
            shockTimeCo += shockTimeExCo;
            shockTimeLv++;
            shockTimeTxt.text = shockTimeCo.ToString() + " MSG  LV:" + shockTimeLv.ToString();
        }
    }
    public void buyShockWaveButton()
    {
        if (TowerBank.BigBank - 500 >= 0)
        {
            TowerBank.BigBank -= 500;
            canShowShockWave = 1;
        }
    }
    bool goenergy = true;
    /// <summary>
    /// Same floor pattern as gunspeed: steps of 0.2 down from 2.5 until energySpd is at or below
    /// 0.1, then a one-time charge via goenergy and MAX.
    /// </summary>
    public void EnergyShootSpd()
    {
        if(TowerBank.BigBank - energySpdCo >= 0)
        {
            if(energySpd > 0.1f)
            {
                energySpd -= 0.2f;
                TowerBank.BigBank -= energySpdCo;
                energySpdCo += energySpdExCo;
                energySpdLv++;
                energySpdTxt.text = energySpdCo.ToString() + " MSG  LV:" + energySpdLv.ToString();
            }
            else
            {
                if (goenergy)
                {
                    TowerBank.BigBank -= energySpdCo;
                    energySpd = 0.1f;

                    energySpdTxt.text = "MAX";
                    goenergy = false;
                }
                else
                {
                    energySpd = 0.1f;

                    energySpdTxt.text = "MAX";
                }
            }
        }
    }
    /// <summary>
    /// Raises energyRange by one whole unit per purchase.
    /// </summary>
    public void EnergyShootRange()
    {
        if(TowerBank.BigBank - energyRangeCo >= 0)
        {
            energyRange++;
            TowerBank.BigBank -= energyRangeCo;
            energyRangeCo += energyRangeExCo;
            energyRangeLv++;
            energyRangeTxt.text = energyRangeCo.ToString() + " MSG  LV:" + energyRangeLv.ToString();
        }
    }
    public void buyenergyTank()
    {
        if (TowerBank.BigBank - 500 >= 0)
        {
            TowerBank.BigBank -= 500;
            canGoEnergy = 1;
        }
    }
    public void buyMissiles()
    {
        if (TowerBank.BigBank - 500 >= 0)
        {
            TowerBank.BigBank -= 500;
            canFlyMissiles = 1;
        }
    }
    public void buyElectromagneticGun()
    {
        if (TowerBank.BigBank - 500 >= 0)
        {
            TowerBank.BigBank -= 500;
            canShootElectromagneticGun = 1;
        }
    }
    /// <summary>
    /// The robot costs 7500, fifteen times the other weapon unlocks.
    /// </summary>
    public void BuyRobot()
    {
        if (TowerBank.BigBank - 7500 >= 0)
        {
            TowerBank.BigBank -= 7500;
            canGoRobot = 1;
        }
    }
    /// <summary>
    /// The three Unlock handlers also hide their own button at once, ahead of the same hiding in
    /// Update.
    /// </summary>
    public void UnlockExplodeButton()
    {
        if(TowerBank.BigBank - 2500 >= 0)
        {
            TowerBank.BigBank -= 2500;
            UnlockExplode = 1;
            UnlockExplodeBtn.SetActive(false);
        }
    }
    public void UnlockLaserButton()
    {
        if (TowerBank.BigBank - 2500 >= 0)
        {
            TowerBank.BigBank -= 2500;
            UnlockLaser = 1;
            UnlockLaserBtn.SetActive(false);
        }
    }
    public void UnlockEnemyExplodeButton()
    {
        if (TowerBank.BigBank - 7500 >= 0)
        {
            TowerBank.BigBank -= 7500;
            UnlockEnemyExplode = 1;
            UnlockEnemyExplodeBtn.SetActive(false);
        }
    }

    public void AddExtraHp()
    {
        if(TowerBank.BigBank - ExtraHpCo >= 0)
        {
            // Each level adds 1000 maximum health and refills the tower to the new maximum.
            PlayerTower.MaxHp += 1000;
            PlayerTower.hp = PlayerTower.MaxHp;
            TowerBank.BigBank -= ExtraHpCo;
            ExtraHpCo += ExtraHpExCo;
            ExtraHpLv++;
            ExtraHpTxt.text = ExtraHpCo.ToString() + " MSG  LV:" + ExtraHpLv.ToString();
        }
    }

    /// <summary>
    /// Clamps every price to 999999999. With a price at the cap, adding its step stays under
    /// int.MaxValue 2147483647: half steps give 1499999998 and the full ExtraHp step gives
    /// 1999999998.
    /// </summary>
    public void StopExpansion()
    {
        if (s1 > 999999999)
        {
            s1 = 999999999;
        }
        if (s2 > 999999999)
        {
            s2 = 999999999;
        }
        if (s3 > 999999999)
        {
            s3 = 999999999;
        }
        if (s4 > 999999999)
        {
            s4 = 999999999;
        }
        if (s5 > 999999999)
        {
            s5 = 999999999;
        }
        if (s6 > 999999999)
        {
            s6 = 999999999;
        }
        if (spawnSpdco > 999999999)
        {
            spawnSpdco = 999999999;
        }
        if (bombSpdco > 999999999)
        {
            bombSpdco = 999999999;
        }
        if (exatkco > 999999999)
        {
            exatkco = 999999999;
        }
        if (exwco > 999999999)
        {
            exwco = 999999999;
        }
        if (energyAtkCo > 999999999)
        {
            energyAtkCo = 999999999;
        }
        if (shockTimeCo > 999999999)
        {
            shockTimeCo = 999999999;
        }
        if (energySpdCo > 999999999)
        {
            energySpdCo = 999999999;
        }
        if (energyRangeCo > 999999999)
        {
            energyRangeCo = 999999999;
        }
        if (ExtraHpCo > 999999999)
        {
            ExtraHpCo = 999999999;
        }
    }
}
