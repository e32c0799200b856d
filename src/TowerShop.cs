/*
 * Holds the tower's upgrade stats and prices as static fields and exposes a purchase method for
 * each upgrade. A purchase goes through only if TowerBank.Bank covers the current price. It then
 * raises the stat, deducts the price, adds the matching increment to the price, bumps the level
 * and refreshes the label. Update recomputes every increment as half its price each frame and then
 * caps the prices, so each purchase raises a price by about half. Start resets the statics, and
 * its values win over the field initializers where the two differ.
 */
using UnityEngine;
using UnityEngine.UI;

public class TowerShop : MonoBehaviour
{
    //子彈數值
    public static int bulletSpe = 15;
    public static int bulletPow = 10;
    /// <summary>
    /// Raised by bulletcross, which adds 2 per level and doubles the value at every fifth level.
    /// </summary>
    public static int bulletHp = 1;
    public Text txt1;
    public Text txt2;
    public Text txt3;
    public Text txt4;
    public Text txt5;
    public Text txt6;
    //盾牌數值
    public static int she = 10;
    public static int shehp = 1000;
    //炸矢數值
    public static int bombatk = 20;
    /// <summary>
    /// Lowered by gunspeed in 0.02 steps and pinned at 0.05 once it reaches that floor.
    /// </summary>
    public static float gunSpd = 0.25f;
    public static float bombgrow = 0.5f;
    public static float bombdrop = 1f;
    //新增風暴出現機
    public static float spawnBombSpd = 0.5f;
    //能量光炮
    public static float shockTime = 0.25f;
    public static float energySpd = 2.5f;
    public static int spawnSpdLv = 1;
    public static int bombSpdLv = 1;
    public static int exatkLv = 1;
    public static int exwLv = 1;

    /// <summary>
    /// TowerShock adds this to ETowerShop.energyAtk and divides by 5 to get its contact damage.
    /// </summary>
    public static int energyAtk = 10;
    public static int energyAtkCo = 50;
    public static int energyAtkLv = 1;

    public static int shockTimeCo = 50;
    public static int shockTimeLv = 1;

    public static int spawnSpdco = 50;
    public static int bombSpdco = 50;
    public static int exatkco = 50;
    public static int exwco = 50;

    public static int energyRange = 1;
    public static int energyRangeCo = 50;
    public static int energyRangeLv = 1;

    public static int energySpdCo = 50;
    public static int energySpdLv = 1;

    public Text spawnSpd;
    public Text bombSpd;
    public Text exatk;
    public Text exw;
    public Text energyAtkTxt;
    public Text shockTimeTxt;
    public Text energySpdTxt;
    public Text energyRangeTxt;

    /// <summary>
    /// Prices for the six bullet and shield buttons. The same index pairs with ex1 to ex6 and lv1
    /// to lv6, and s6 belongs to shieldHp.
    /// </summary>
    public static int s1;
    public static int s2;
    public static int s3;
    public static int s4;
    public static int s5;
    public static int s6;

    /// <summary>
    /// Rewritten every frame in Update as half of the matching price; a purchase adds it to that
    /// price.
    /// </summary>
    public static int ex1;
    public static int ex2;
    public static int ex3;
    public static int ex4;
    public static int ex5;
    public static int ex6;

    public static int lv1;
    public static int lv2;
    public static int lv3;
    public static int lv4;
    public static int lv5;
    public static int lv6;

    /// <summary>
    /// Per-frame half-price increments for the weapon upgrades, used the same way as ex1 to ex6.
    /// </summary>
    public static int energyAtkExCo;
    public static int shockTimeExCo;
    public static int spawnSpdexco;
    public static int bombSpdexco;
    public static int exatkexco;
    public static int exwexco;
    public static int energyRangeExCo;
    public static int energySpdExCo;

    /// <summary>
    /// One-shot flags for limited upgrades. The first press after a stat hits its limit still
    /// charges the price once and shows MAX; later presses are free and change nothing.
    /// </summary>
    private bool gunspdshouldcost = true;
    private bool goBomb = true;
    private bool dropBomb = true;
    private bool goenergy = true;

    // Start is called before the first frame update
    void Start()
    {
        //Text數值
        s1 = 50;
        s2 = 50;
        s3 = 50;
        s4 = 50;
        s5 = 50;
        s6 = 50;
        //LV數值
        lv1 = 1;
        lv2 = 1;
        lv3 = 1;
        lv4 = 1;
        lv5 = 1;
        lv6 = 1;
        //子彈數值起始值
        bulletSpe = 15;
        bulletPow = 10;
        bulletHp = 1;
        //盾牌數值起始
        she = 10;
        shehp = 1000;
        // Some values below differ from the initializers: bombatk becomes 5 instead of 20, and
        // spawnBombSpd 10 instead of 0.5. The game runs with these Start values.
        gunSpd = 0.25f;
        //炸彈起始數值
        bombatk = 5;
        bombgrow = 0.5f;
        bombdrop = 1f;
        //出現間隔時間起始
        spawnBombSpd = 10f;
        //生成機道具
        spawnSpdLv = 1;
        bombSpdLv = 1;
        exatkLv = 1;
        exwLv = 1;
        //生成機價格
        spawnSpdco = 50;
        bombSpdco = 50;
        exatkco = 50;
        exwco = 50;
        //能量光炮
        shockTimeCo = 50;
        shockTimeLv = 1;
        energyAtkCo = 50;
        energyAtkLv = 1;
        energySpdCo = 50;
        energySpdLv = 1;
        energyRangeCo = 50;
        energyRangeLv = 1;
        energyAtk = 10;
        shockTime = 0.25f;
        energySpd = 2.5f;
        energyRange = 1;
        // The one-shot flags are re-armed, so a new run charges again on its first press past each
        // limit.
        gunspdshouldcost = true;
        goBomb = true;
        dropBomb = true;
        goenergy = true;

    }

    // Update is called once per frame
    void Update()
    {
        // Clamps the tower's hp to MaxHp every frame, so any value above the cap lasts at most one
        // frame.
        if (PlayerTower.hp > PlayerTower.MaxHp)
        {
            PlayerTower.hp = PlayerTower.MaxHp;
        }

        // Example: s1 = 50 gives ex1 = 25, so a purchase lifts s1 to 75. Next frame ex1 becomes 37
        // by integer division, and the following purchase brings s1 to 112.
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

        // Capping runs after the increments, so the next increments are computed from the capped
        // prices.
        StopExpansion();
    }

    public void bulletspeed()
    {
        // The test is Bank - price >= 0, so a balance exactly equal to the price is enough to buy.
        if (TowerBank.Bank - s1 >= 0)
        {
            bulletSpe += 1;
            TowerBank.Bank -= s1;
            s1 += ex1;
            lv1 += 1;
            txt1.text = s1.ToString() + " G" + "  LV:" + lv1.ToString();
        }
    }

    public void bulletpower()
    {
        if (TowerBank.Bank - s2 >= 0)
        {
            // From 10 at level 1, nine purchases reach level 10 at 10 + 90 = 100, and the level-10
            // bonus doubles it to 200.
            bulletPow += 10;
            TowerBank.Bank -= s2;
            s2 += ex2;
            lv2 += 1;
            txt2.text = s2.ToString() + " G" + "  LV:" + lv2.ToString();
            if (lv2 % 10 == 0)
            {
                bulletPow *= 2;
            }
        }
    }

    public void bulletcross()
    {
        if (TowerBank.Bank - s3 >= 0)
        {
            // From 1: 3, 5 and 7 at levels 2 to 4, then 9 at level 5, which doubles to 18.
            bulletHp += 2;
            TowerBank.Bank -= s3;
            s3 += ex3;
            lv3 += 1;
            txt3.text = s3.ToString() + " G" + "  LV:" + lv3.ToString();
            if (lv3 % 5 == 0)
            {
                bulletHp *= 2;
            }
        }
    }

    public void gunspeed()
    {
        if (TowerBank.Bank - s4 >= 0)
        {
            // 0.02 is not exact in float, so the steps from 0.25 may not land exactly on 0.05. The
            // first press that finds the value at or below 0.05 goes to the MAX branch.
            if (gunSpd > 0.05f)
            {
                gunSpd -= 0.02f;
                TowerBank.Bank -= s4;
                s4 += ex4;
                lv4 += 1;
                txt4.text = s4.ToString() + " G" + "  LV:" + lv4.ToString();
            }
            else
            {
                // The MAX branch never changes the price or level, and it still requires Bank to
                // cover s4 before it runs.
                if (gunspdshouldcost)
                {
                    TowerBank.Bank -= s4;
                    gunSpd = 0.05f;
                    txt4.text = "MAX";
                    gunspdshouldcost = false;
                }
                else
                {
                    gunSpd = 0.05f;
                    txt4.text = "MAX";
                }
            }
        }
    }

    public void shieldAtk()
    {
        if (TowerBank.Bank - s5 >= 0)
        {
            she += 10;
            TowerBank.Bank -= s5;
            s5 += ex5;
            lv5 += 1;
            txt5.text = s5.ToString() + " G" + "  LV:" + lv5.ToString();
        }
    }

    public void shieldHp()
    {
        if (TowerBank.Bank - s6 >= 0)
        {
            // Refills hp to MaxHp only when it is below the cap, so a full tower costs nothing.
            // The price grows like the others, but there is no level counter.
            if (PlayerTower.hp < PlayerTower.MaxHp)
            {
                PlayerTower.hp = PlayerTower.MaxHp;
                TowerBank.Bank -= s6;
                s6 += ex6;
                txt6.text = s6.ToString() + " G";
            }
            else
            {
                PlayerTower.hp = PlayerTower.MaxHp;
            }
        }
    }
    public void BomberSpawnSpeed()
    {
        if (TowerBank.Bank - spawnSpdco >= 0)
        {
            // From 10 in steps of 0.8 the value goes 10, 9.2, and so on to 1.2; a step that would
            // pass below 1 is not taken, and the else branch pins it to 1 instead.
            if (spawnBombSpd - 0.8f >= 1f)
            {
                spawnBombSpd -= 0.8f;
                TowerBank.Bank -= spawnSpdco;
                spawnSpdco += spawnSpdexco;
                spawnSpdLv += 1;
                spawnSpd.text = spawnSpdco.ToString() + " G" + "  LV:" + spawnSpdLv.ToString();
            }
            else
            {
                if (goBomb)
                {
                    TowerBank.Bank -= spawnSpdco;
                    spawnBombSpd = 1f;
                    spawnSpd.text = "MAX";
                    goBomb = false;
                }
                else
                {
                    spawnBombSpd = 1f;
                    spawnSpd.text = "MAX";
                }
            }
        }
    }

    public void BombDropSpeed()
    {
        if (TowerBank.Bank - bombSpdco >= 0)
        {
            // Falls from 1 toward the 0.1 floor in 0.02 steps, which is about 45 paid purchases.
            if (bombdrop > 0.1f)
            {
                bombdrop -= 0.02f;
                TowerBank.Bank -= bombSpdco;
                bombSpdco += bombSpdexco;
                bombSpdLv += 1;
                bombSpd.text = bombSpdco.ToString() + " G" + "  LV:" + bombSpdLv.ToString();
            }
            else
            {
                if (dropBomb)
                {
                    TowerBank.Bank -= bombSpdco;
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
        if (TowerBank.Bank - exatkco >= 0)
        {
            // From Start's 5, nine purchases reach level 10 at 5 + 180 = 185, and the doubling
            // gives 370.
            bombatk += 20;
            TowerBank.Bank -= exatkco;
            exatkco += exatkexco;
            exatkLv += 1;
            exatk.text = exatkco.ToString() + " G" + "  LV:" + exatkLv.ToString();
            if (exatkLv % 10 == 0)
            {
                bombatk *= 2;
            }
        }
    }

    public void ExplodeRange()
    {
        if (TowerBank.Bank - exwco >= 0)
        {
            // Grows by 0.01 from 0.5 with no upper limit in this method.
            bombgrow += 0.01f;
            TowerBank.Bank -= exwco;
            exwco += exwexco;
            exwLv += 1;
            exw.text = exwco.ToString() + " G" + "  LV:" + exwLv.ToString();
        }
    }

    public void EnergyTypeAtk()
    {
        if (TowerBank.Bank - energyAtkCo >= 0)
        {
            // From 10, nine purchases reach level 10 at 910, and the ×10 bonus gives 9,100. The
            // bonus repeats at levels 20, 30 and so on.
            energyAtk += 100;
            TowerBank.Bank -= energyAtkCo;
            energyAtkCo += energyAtkExCo;
            energyAtkLv += 1;
            energyAtkTxt.text = energyAtkCo.ToString() + " G" + "  LV:" + energyAtkLv.ToString();
            if (energyAtkLv % 10 == 0)
            {
                energyAtk *= 10;
            }
        }
    }

    public void ShockingTime()
    {
        if (TowerBank.Bank - shockTimeCo >= 0)
        {
            // Adds 0.05 from the starting 0.25 with no cap here.
            shockTime += 0.05f;
            TowerBank.Bank -= shockTimeCo;
            shockTimeCo += shockTimeExCo;
            shockTimeLv += 1;
            shockTimeTxt.text = shockTimeCo.ToString() + " G" + "  LV:" + shockTimeLv.ToString();
        }
    }

    public void EnergyShootSpd()
    {
        if (TowerBank.Bank - energySpdCo >= 0)
        {
            // Falls from 2.5 to the 0.1 floor in 0.02 steps, which is about 120 paid purchases.
            if (energySpd > 0.1f)
            {
                energySpd -= 0.02f;
                TowerBank.Bank -= energySpdCo;
                energySpdCo += energySpdExCo;
                energySpdLv += 1;
                energySpdTxt.text = energySpdCo.ToString() + " G" + "  LV:" + energySpdLv.ToString();
            }
            else
            {
                if (goenergy)
                {
                    TowerBank.Bank -= energySpdCo;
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

    public void EnergyShootRange()
    {
        if (TowerBank.Bank - energyRangeCo >= 0)
        {
            // Adds one per purchase with no limit in this method.
            energyRange += 1;
            TowerBank.Bank -= energyRangeCo;
            energyRangeCo += energyRangeExCo;
            energyRangeLv += 1;
            energyRangeTxt.text = energyRangeCo.ToString() + " G" + "  LV:" + energyRangeLv.ToString();
        }
    }

    /// <summary>
    /// Caps each price at 999,999,999, but not the stats. A capped price plus its half-increment,
    /// 999,999,999 + 499,999,999 = 1,499,999,998, still fits in an int.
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
    }
}
