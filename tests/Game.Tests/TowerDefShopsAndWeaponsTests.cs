/*
 * Exercises the tower-defense scene: shop purchases, weapon unlocks, weapon timing and damage,
 * bosses, and saving. Two shops are used side by side. TowerShop charges TowerBank.Bank and writes
 * "G" labels, while ETowerShop charges TowerBank.BigBank and writes "MSG" labels. Most tests first
 * click TowerPause GetMoney so both banks can pay. Weapons are judged by the hp lost by Foe
 * enemies, which neither die nor move unless a test changes them, and by counts of "(Clone)"
 * objects. Prices, levels and weapon flags are statics that Play.Start restores for each test.
 */
using UnityEngine;
using Xunit;

public class TowerDefShopsAndWeaponsTests
{
    /// <summary>
    /// Upgrade buttons found on both shops. shieldHp is an in-run refill, and the lasting-shop test
    /// skips it.
    /// </summary>
    static readonly string[] InRun = { "bulletspeed", "bulletpower", "bulletcross", "gunspeed", "shieldAtk", "shieldHp", "BomberSpawnSpeed",
        "BombDropSpeed", "ExplodeDamage", "ExplodeRange", "EnergyTypeAtk", "ShockingTime", "EnergyShootSpd", "EnergyShootRange" };

    /// <summary>A still enemy of the first kind placed in the field, tough enough to count the hits it takes.</summary>
    static TowerEnemy Foe(float x, float z)
    {
        GameObject prefab = Play.Find("TowerSpawn").GetComponent<TowerSpawn>().enemy1;
        TowerEnemy e = Object.Instantiate(prefab, new Vector3(x, 0, z), Quaternion.identity).GetComponent<TowerEnemy>();
        // 100000 hp keeps the foe alive so damage can be read as maxHp - hp. Speed 0 keeps it
        // where it was placed, and a test can restore movement by setting moveingSpeed.
        e.hp = 100000f;
        e.moveingSpeed = 0f;
        return e;
    }

    static T Clone<T>(string name) where T : Component
    {
        // Unity names instantiated copies with a "(Clone)" suffix, so this reads the component of
        // a spawned weapon or burst.
        return Play.Get<T>(name + "(Clone)");
    }

    [Fact]
    public void InRunShopOpensWithSAndEachUpgradeChargesTheBankAndRaisesItsPrice()
    {
        Play.Start("TowerDef");
        // S pauses time and opens the in-run shop.
        Play.Do("click TowerPause GetMoney", "key S");
        Assert.Equal(0f, Time.timeScale);
        Assert.NotNull(Play.Find("ShopMenu.shopMenuUI"));
        // Tower hp is set below full so shieldHp is charged like the other upgrades.
        PlayerTower.hp = 100;
        foreach (string upgrade in InRun)
        {
            int bank = TowerBank.Bank;
            Play.Do("click TowerShop " + upgrade);
            // The first level of every upgrade costs 50.
            Assert.Equal(bank - 50, TowerBank.Bank);
        }
        TowerShop shop = Play.Get<TowerShop>("TowerShop");
        // After one purchase every label shows the next price, 50 raised by half to 75, at level
        // 2.
        foreach (UnityEngine.UI.Text label in new[] { shop.txt1, shop.txt2, shop.txt3, shop.txt4, shop.txt5, shop.spawnSpd, shop.bombSpd,
            shop.exatk, shop.exw, shop.energyAtkTxt, shop.shockTimeTxt, shop.energySpdTxt, shop.energyRangeTxt })
            Assert.Equal("75 G  LV:2", label.text);
        // The shieldHp label carries only the price, with no level.
        Assert.Equal("75 G", shop.txt6.text);
        Assert.Equal(3000f, PlayerTower.hp);
        // At full hp the refill is free and its price stays.
        int full = TowerBank.Bank;
        Play.Do("click TowerShop shieldHp");
        Assert.Equal(full, TowerBank.Bank);
        Assert.Equal(75, TowerShop.s6);
        // Stat values after one step each, in the order of the second array.
        Assert.Equal(new float[] { 16, 20, 3, 0.23f, 20, 9.2f, 0.98f, 25, 0.51f, 110, 0.3f, 2.48f, 2 }, new float[] { TowerShop.bulletSpe,
            TowerShop.bulletPow, TowerShop.bulletHp, TowerShop.gunSpd, TowerShop.she, TowerShop.spawnBombSpd, TowerShop.bombdrop, TowerShop.bombatk,
            TowerShop.bombgrow, TowerShop.energyAtk, TowerShop.shockTime, TowerShop.energySpd, TowerShop.energyRange });
        // Pressing S again closes the shop and lets time run.
        Play.Do("key S");
        Assert.Equal(1f, Time.timeScale);
        Assert.Null(Play.Find("ShopMenu.shopMenuUI"));
    }

    [Fact]
    public void PricesRiseByHalfTheLevelsDoubleAndPricesStopAtTheCap()
    {
        Play.Start("TowerDef");
        Play.Do("click TowerPause GetMoney");
        // Nine steps on each shop bring both to level 10. The price of 1912 is 50 raised by half
        // nine times, with the fraction dropped each time: 75, 112, 168, 252, 378, 567, 850, 1275,
        // 1912.
        for (int i = 0; i < 9; i++) Play.Do("click TowerShop bulletpower", "click ETowerShop bulletpower");
        for (int i = 0; i < 4; i++) Play.Do("click TowerShop bulletcross", "click ETowerShop bulletcross");
        Assert.Equal("1912 G  LV:10", Play.Get<TowerShop>("TowerShop").txt2.text);
        Assert.Equal("1912 MSG  LV:10", Play.Get<ETowerShop>("ETowerShop").txt2.text);
        // The two shops step bullet power and bullet count by different amounts, so their values
        // differ: 200 against 180, and 18 against 16.
        Assert.Equal(200, TowerShop.bulletPow);
        Assert.Equal(180, ETowerShop.bulletPow);
        Assert.Equal(18, TowerShop.bulletHp);
        Assert.Equal(16, ETowerShop.bulletHp);
        TowerBank.Bank = 999999999;
        TowerBank.BigBank = 999999999;
        // The prices are set near the top. One more raise by half would give 1350000000, so the
        // check shows the price is held at 999999999 instead.
        TowerShop.s1 = 900000000;
        ETowerShop.s1 = 900000000;
        Play.Do("wait 0.02", "click TowerShop bulletspeed", "click ETowerShop bulletspeed");
        Assert.Equal(999999999, TowerShop.s1);
        Assert.Equal(999999999, ETowerShop.s1);
        // Short of money: nothing changes, not even the label.
        string label = Play.Get<TowerShop>("TowerShop").txt3.text;
        // 49 is below every price pressed here. Nothing is charged, ETowerShop.lv3 stays at 5 (1
        // plus 4 steps), and the label text does not change.
        TowerBank.Bank = 49;
        TowerBank.BigBank = 49;
        Play.Do("click TowerShop bulletcross", "click ETowerShop bulletcross", "click TowerShop shieldHp");
        Assert.Equal(49, TowerBank.Bank);
        Assert.Equal(49, TowerBank.BigBank);
        Assert.Equal(5, ETowerShop.lv3);
        Assert.Equal(label, Play.Get<TowerShop>("TowerShop").txt3.text);
    }

    [Fact]
    public void GunSpeedStopsAtItsFloorWithOneLastChargeAndTheLastingShopsFloorAddsAGun()
    {
        Play.Start("TowerDef");
        Play.Do("click TowerPause GetMoney");
        TowerShop shop = Play.Get<TowerShop>("TowerShop");
        ETowerShop eshop = Play.Get<ETowerShop>("ETowerShop");
        float last = 1f;
        // Loops until the label reads MAX. Each press charges both banks the price read just
        // before it.
        while (shop.txt4.text != "MAX")
        {
            Assert.Null(Play.Find("MorePlayerGun"));
            int bank = TowerBank.Bank, big = TowerBank.BigBank, price = TowerShop.s4;
            // last keeps the speed seen before the final press, which comes out as 0.03.
            last = TowerShop.gunSpd;
            Play.Do("click TowerShop gunspeed", "click ETowerShop gunspeed");
            Assert.Equal(bank - price, TowerBank.Bank);
            Assert.Equal(big - price, TowerBank.BigBank);
        }
        // The steps go on while above 0.05; the press that finds the floor is charged the last price.
        Assert.Equal(0.03f, last, 4);
        Assert.Equal(12, TowerShop.lv4);
        Assert.Equal(12, ETowerShop.lv4);
        Assert.Equal("MAX", eshop.txt4.text);
        // After the floor is reached, gunSpd is held at 0.05 on both shops.
        Assert.Equal(0.05f, TowerShop.gunSpd);
        Assert.Equal(0.05f, ETowerShop.gunSpd);
        int left = TowerBank.Bank, bigLeft = TowerBank.BigBank;
        // Pressing at MAX costs nothing, and the lasting shop's press now shows MorePlayerGun.
        Play.Do("click TowerShop gunspeed", "click ETowerShop gunspeed");
        Assert.Equal(left, TowerBank.Bank);
        Assert.Equal(bigLeft, TowerBank.BigBank);
        Assert.NotNull(Play.Find("MorePlayerGun"));
        Play.Do("wait 1");
        // In one second the two guns must put out more than 15 bullets.
        Assert.True(Play.Count("TowerBullet(Clone)") > 15, "two guns fire every 0.1 s");
    }

    [Fact]
    public void BomberSpawnSpeedStopsAtItsFloorOfOneWithOneLastCharge()
    {
        Play.Start("TowerDef");
        Play.Do("click TowerPause GetMoney");
        // Eleven steps bring the bomber spawn interval to 1.2.
        for (int i = 0; i < 11; i++) Play.Do("click ETowerShop BomberSpawnSpeed");
        Assert.Equal(1.2f, ETowerShop.spawnBombSpd, 4);
        int big = TowerBank.BigBank, price = ETowerShop.spawnSpdco;
        // A step of 0.8 would pass the floor: the press pins it to 1 and is charged once.
        Play.Do("click ETowerShop BomberSpawnSpeed");
        Assert.Equal(1f, ETowerShop.spawnBombSpd);
        Assert.Equal(big - price, TowerBank.BigBank);
        Assert.Equal("MAX", Play.Get<ETowerShop>("ETowerShop").spawnSpd.text);
        // At MAX, further presses charge nothing and leave the interval at 1.
        Play.Do("click ETowerShop BomberSpawnSpeed");
        Assert.Equal(1f, ETowerShop.spawnBombSpd);
        Assert.Equal(big - price, TowerBank.BigBank);
    }

    [Fact]
    public void AReplayStartsTheInRunEnergyUpgradesAfreshAndKeepsBoughtUnlocksOffTheShop()
    {
        Play.Start("TowerDef");
        // Buys four in-run energy steps and three lasting unlocks, then Replay restarts the run.
        Play.Do("click TowerPause GetMoney", "click TowerShop EnergyTypeAtk", "click TowerShop ShockingTime", "click TowerShop EnergyShootSpd",
            "click TowerShop EnergyShootRange", "click ETowerShop UnlockExplodeButton", "click ETowerShop UnlockLaserButton",
            "click ETowerShop UnlockEnemyExplodeButton", "click PlayerTower Replay");
        // The energy stats, their price and their level are back at their first values.
        Assert.Equal(new float[] { 10, 0.25f, 2.5f, 1, 50, 1 }, new float[] { TowerShop.energyAtk, TowerShop.shockTime, TowerShop.energySpd,
            TowerShop.energyRange, TowerShop.energyAtkCo, TowerShop.energyRangeLv });
        ETowerShop shop = Play.Get<ETowerShop>("ETowerShop");
        // Unlock buttons bought before the replay stay hidden. The auto-gun button, never bought,
        // still shows.
        Assert.False(shop.UnlockExplodeBtn.activeSelf || shop.UnlockLaserBtn.activeSelf || shop.UnlockEnemyExplodeBtn.activeSelf);
        Assert.True(shop.autogunbutton.activeSelf);
    }

    [Fact]
    public void LastingShopUpgradesChargeTheBigBankItsMenusOpenAndExitRunsTime()
    {
        Play.Start("TowerDef");
        // Here S also opens the lasting shop's upmenu.
        Play.Do("click TowerPause GetMoney", "key S");
        Assert.NotNull(Play.Find("ETowerShop.upmenu"));
        foreach (string upgrade in InRun)
        {
            if (upgrade == "shieldHp") continue;
            int big = TowerBank.BigBank;
            Play.Do("click ETowerShop " + upgrade);
            Assert.Equal(big - 50, TowerBank.BigBank);
        }
        ETowerShop shop = Play.Get<ETowerShop>("ETowerShop");
        foreach (UnityEngine.UI.Text label in new[] { shop.txt1, shop.txt2, shop.txt3, shop.txt4, shop.txt5, shop.spawnSpd, shop.bombSpd,
            shop.exatk, shop.exw, shop.energyAtkTxt, shop.shockTimeTxt, shop.energySpdTxt, shop.energyRangeTxt })
            Assert.Equal("75 MSG  LV:2", label.text);
        Play.Do("click ETowerShop openweaponmenu");
        Assert.NotNull(Play.Find("ETowerShop.buyweaponmenu"));
        Play.Do("click ETowerShop closeweaponmenu");
        Assert.Null(Play.Find("ETowerShop.buyweaponmenu"));
        int before = TowerBank.BigBank;
        // With the tower at 10 hp, two purchases cost 5000 then 10000 (15000 in all, with the next
        // price 20000 at level 3). Each adds 1000 max hp over 3000, and the tower is refilled to
        // 5000.
        PlayerTower.hp = 10;
        Play.Do("click ETowerShop AddExtraHp", "click ETowerShop AddExtraHp");
        Assert.Equal(before - 15000, TowerBank.BigBank);
        Assert.Equal(5000f, PlayerTower.hp);
        Assert.Equal("20000 MSG  LV:3", shop.ExtraHpTxt.text);
        // exitMenu closes both the upmenu and the weapon menu and sets time back to 1.
        Play.Do("click ETowerShop openweaponmenu", "click ETowerShop exitMenu");
        Assert.Equal(1f, Time.timeScale);
        Assert.Null(Play.Find("ETowerShop.upmenu"));
        Assert.False(shop.buyweaponmenu.activeSelf);
    }

    [Fact]
    public void UnlocksShowTheirWeaponOnTheNextFrameAndHideTheBuyButtonButNotWhenShort()
    {
        Play.Start("TowerDef");
        ETowerShop shop = Play.Get<ETowerShop>("ETowerShop");
        // Each bank is set one below the price: 499 for the 500 items, then 2499 and 7499. No
        // press charges anything or shows a weapon.
        TowerBank.BigBank = 499;
        Play.Do("click ETowerShop buyautogun", "click ETowerShop buyElectromagneticGun");
        TowerBank.BigBank = 2499;
        Play.Do("click ETowerShop UnlockLaserButton");
        TowerBank.BigBank = 7499;
        Play.Do("click ETowerShop BuyRobot", "click ETowerShop UnlockEnemyExplodeButton");
        Assert.Equal(7499, TowerBank.BigBank);
        Assert.False(shop.autogun1.activeSelf || shop.ElectromagneticGun.activeSelf || shop.SpawnRobot.activeSelf);
        Assert.True(shop.UnlockLaserBtn.activeSelf && shop.buyRobotBtm.activeSelf && shop.autogunbutton.activeSelf);
        Play.Do("click TowerPause GetMoney");
        // Each row holds the button, the weapon object (null for unlocks that only set a flag),
        // the buy button that must hide after purchase, and the price.
        object[,] unlocks = {
            { "buyautogun", shop.autogun2, shop.autogunbutton, 500 }, { "buyShockWaveButton", shop.shockwave, shop.buyShockButton, 500 },
            { "buyenergyTank", shop.energytank, shop.buyenergybeambutton, 500 }, { "buyBomberButton", shop.bomber, shop.bombbutton, 500 },
            { "buyMissiles", shop.Missiles, shop.buyMissilesBtn, 500 }, { "buyElectromagneticGun", shop.ElectromagneticGun, shop.buyElectromagneticGunBtn, 500 },
            { "UnlockExplodeButton", null, shop.UnlockExplodeBtn, 2500 }, { "UnlockLaserButton", null, shop.UnlockLaserBtn, 2500 },
            { "BuyRobot", shop.SpawnRobot, shop.buyRobotBtm, 7500 }, { "UnlockEnemyExplodeButton", null, shop.UnlockEnemyExplodeBtn, 7500 } };
        for (int i = 0; i < unlocks.GetLength(0); i++)
        {
            int big = TowerBank.BigBank;
            Play.Do("click ETowerShop " + unlocks[i, 0]);
            Assert.Equal(big - (int)unlocks[i, 3], TowerBank.BigBank);
            if (unlocks[i, 1] != null) Assert.True(((GameObject)unlocks[i, 1]).activeSelf);
            Assert.False(((GameObject)unlocks[i, 2]).activeSelf);
        }
        // autogun1 shows once the buyautogun purchase has had a frame.
        Assert.True(shop.autogun1.activeSelf);
        // Each of the three unlock flags must be 1.
        Assert.Equal(3, ETowerShop.UnlockExplode + ETowerShop.UnlockLaser + ETowerShop.UnlockEnemyExplode);
    }

    [Fact]
    public void AutoGunsSeeAnEnemyTurnToItSpinAndFire()
    {
        Play.Start("TowerDef");
        Play.Do("click TowerPause GetMoney", "click ETowerShop buyautogun");
        // canFire is false while no enemy is in sight.
        Assert.False(findenemy.canFire);
        TowerEnemy foe = Foe(-20, -20);
        Play.Do("wait 4");
        Assert.True(findenemy.canFire);
        // After 4 s, autogun1 faces the foe at (-20, -20), a yaw of 219 degrees to the nearest
        // degree, and AutoGun spins about z.
        Assert.Equal(219f, Play.Find("autogun1").transform.eulerAngles.y, 0);
        Assert.True(Play.Find("AutoGun").transform.eulerAngles.z != 0);
        // Each gun fires every 0.5 s, the main gun's interval; the main gun fires the other way.
        Assert.True(foe.hp <= foe.maxHp - 40);
        Assert.Empty(World.Errors);
    }

    [Fact]
    public void AutoGunsTurnToTheEnemyInTheirRangeNotToOneFarOff()
    {
        Play.Start("TowerDef");
        Play.Do("click TowerPause GetMoney", "click ETowerShop buyautogun");
        // A far foe placed first at (0, -60) does not draw the gun away from the one in range.
        Foe(0, -60);
        Foe(-20, -20);
        Play.Do("wait 2");
        Assert.Equal(219f, Play.Find("autogun1").transform.eulerAngles.y, 0);
        Assert.Empty(World.Errors);
    }

    [Fact]
    public void ShockWaveStunsTheEnemiesItTouchesAndHurtsThemByAFifthOfTheEnergyAttack()
    {
        Play.Start("TowerDef");
        // One lasting EnergyTypeAtk step is bought before the shock wave. The expected loss of 24
        // is a fifth of the energy attack then in force.
        Play.Do("click TowerPause GetMoney", "click ETowerShop EnergyTypeAtk", "click ETowerShop buyShockWaveButton");
        TowerEnemy foe = Foe(-13.5f, 0);
        // The foe is given speed so the stun shows up as a stop.
        foe.moveingSpeed = 3.5f;
        // Within 0.3 s the foe is stunned and hurt. It has not moved 0.2 s later, and it walks
        // again by 0.9 s.
        Play.Do("wait 0.3");
        Assert.True(foe.isSleep);
        Assert.Equal(foe.maxHp - 24, foe.hp);
        Vector3 stunned = foe.transform.position;
        Play.Do("wait 0.2");
        Assert.Equal(stunned, foe.transform.position);
        Play.Do("wait 0.4");
        Assert.False(foe.isSleep);
        Assert.NotEqual(stunned, foe.transform.position);
    }

    [Fact]
    public void EnergyTankFiresAGrowingBeamThatHurtsByTheEnergyAttack()
    {
        Play.Start("TowerDef");
        Play.Do("click TowerPause GetMoney", "click ETowerShop buyenergyTank");
        TowerEnemy foe = Foe(-12, 25);
        // There is no beam at 4.9 s and one by 5.1 s. It grows by more than 1.9 in x over a
        // second, hurts the foe by 20, and is gone a second later.
        Play.Do("wait 4.9");
        Assert.Equal(0, Play.Count("TowerBeam(Clone)"));
        Play.Do("wait 0.2");
        Vector3 size = Clone<TowerBeam>("TowerBeam").transform.localScale;
        Play.Do("wait 1");
        Assert.True(Clone<TowerBeam>("TowerBeam").transform.localScale.x > size.x + 1.9f);
        Assert.Equal(foe.maxHp - 20, foe.hp);
        Play.Do("wait 1");
        Assert.Equal(0, Play.Count("TowerBeam(Clone)"));
    }

    [Fact]
    public void BombersDropBombsAndMissilesFallThatBurstOnTheGround()
    {
        Play.Start("TowerDef");
        Play.Do("click TowerPause GetMoney", "click ETowerShop buyBomberButton", "click ETowerShop buyMissiles");
        // One foe is placed under the bomber's path and one near z 39, where a missile lands.
        TowerEnemy bombed = Foe(1.5f, 19), nuked = Foe(5, 39);
        Play.Do("wait 20");
        Bomber bomber = Clone<Bomber>("Bomber");
        Assert.False(bomber.Laser.activeSelf);
        // Unlocking the laser shows the bomber's Laser within 3.4 s.
        Play.Do("click ETowerShop UnlockLaserButton", "wait 3.4");
        Assert.True(bomber.Laser.activeSelf);
        TowerExplode burst = Clone<TowerExplode>("TowerExplode");
        // The bomb bursts near the ground with atk 25, and the bombed foe loses exactly that
        // amount.
        Assert.True(burst.transform.position.y < 1);
        Assert.Equal(25, burst.atk);
        Assert.Equal(bombed.maxHp - 25, bombed.hp);
        TowerNuke nuke = Clone<TowerNuke>("TowerNuke");
        // The missile bursts by the far foe with 375 damage and grow 2, and is gone 3 s later.
        Assert.True(nuke.transform.position.y < 1 && nuke.transform.position.z > 35);
        Assert.Equal(375, nuke.atk);
        Assert.Equal(2f, nuke.grow);
        Assert.Equal(nuked.maxHp - 375, nuked.hp);
        Play.Do("wait 3");
        Assert.Equal(0, Play.Count("TowerNuke(Clone)"));
    }

    [Fact]
    public void ElectromagneticGunFiresEveryFifteenSecondsForFifteenTimesTheBulletPower()
    {
        Play.Start("TowerDef");
        // One bulletpower step, then the gun. There is no damage by 14.9 s, 300 by 15.2 s (fifteen
        // times a bullet power of 20), and 600 after another 15 s.
        Play.Do("click TowerPause GetMoney", "click ETowerShop bulletpower", "click ETowerShop buyElectromagneticGun");
        TowerEnemy foe = Foe(3, 50);
        Play.Do("wait 14.9");
        Assert.Equal(foe.maxHp, foe.hp);
        Play.Do("wait 0.3");
        Assert.Equal(foe.maxHp - 300, foe.hp);
        Play.Do("wait 15");
        Assert.Equal(foe.maxHp - 600, foe.hp);
    }

    [Fact]
    public void RobotsWalkAtTheEnemiesCutThemDrawThemAndLeaveABomb()
    {
        Play.Start("TowerDef");
        Play.Do("click TowerPause GetMoney", "click ETowerShop BuyRobot");
        TowerEnemy foe = Foe(0, -20);
        // atk 1000 makes the robot die on contact.
        foe.atk = 1000;
        // Thirty seconds give the robot time to appear.
        Play.Do("wait 30");
        TowerRobot robot = Clone<TowerRobot>("TowerRobot");
        Assert.Equal("Robot", robot.gameObject.tag);
        // 24 units to walk at 3.5 a second: the sword cuts first, then the bodies meet.
        Play.Do("wait 7");
        // After 7 s the sword's 20 and the contact's 10 have landed. Enemies target the robot
        // through the static TowerEnemy.Enemy, and the robot is dead.
        Assert.Equal(foe.maxHp - 20 - 10, foe.hp);
        Assert.Same(robot.transform, TowerEnemy.Enemy);
        Assert.True(robot.isDead);
        Play.Do("wait 1");
        Assert.Equal(0, Play.Count("TowerRobot(Clone)"));
        // A second later the robot is gone, and its bomb has taken 25 more.
        Assert.Equal(foe.maxHp - 20 - 10 - 25, foe.hp);
        // One that walks into the air wall is destroyed at once, leaving its bomb there.
        Object.Instantiate(Play.Get<SpawnRobot>("SpawnRobot").Robot, new Vector3(0, 0, -66), Quaternion.identity);
        Play.Do("wait 0.1");
        Assert.Equal(0, Play.Count("TowerRobot(Clone)"));
        // Two bursts: the first robot's bomb and this one's.
        Assert.Equal(2, Play.Count("TowerExplode(Clone)"));
        Assert.Empty(World.Errors);
    }

    [Fact]
    public void EnemiesGoForTheRobotThatTouchesThemAndARobotDyingWithNoEnemyLeftStillLeavesItsBomb()
    {
        Play.Start("TowerDef");
        GameObject prefab = Play.Get<ETowerShop>("ETowerShop").SpawnRobot.GetComponent<SpawnRobot>().Robot;
        // The far robot is frozen 40 away, so only the near one, a unit from the foe at (0, 30),
        // touches it.
        TowerRobot far = Object.Instantiate(prefab, new Vector3(40, 0, 0), Quaternion.identity).GetComponent<TowerRobot>();
        far.GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 0;
        TowerEnemy foe = Foe(0, 30);
        TowerRobot near = Object.Instantiate(prefab, new Vector3(0, 0, 29), Quaternion.identity).GetComponent<TowerRobot>();
        Play.Do("wait 0.1");
        Assert.True(near.transform == TowerEnemy.Enemy, "enemies go for the robot that touches them, not one 40 off");
        // No enemy left: the foe goes, no more spawn, and the fakes that keep the count leave too.
        Object.Destroy(foe.gameObject);
        TowerSpawn.currentTime = 10000f;
        TowerWave.numOfEnemy = 10;
        Play.Do("wait 0.1");
        // After 0.1 s nothing tagged Enemy remains.
        Assert.Null(GameObject.FindGameObjectWithTag("Enemy"));
        // The near robot is killed with no enemy left. 1.1 s later only the far robot remains, and
        // one bomb burst still appears.
        near.TakeDamage(1000);
        Play.Do("wait 1.1");
        Assert.Equal(1, Play.Count("TowerRobot(Clone)"));
        Assert.Equal(1, Play.Count("TowerExplode(Clone)"));
        Assert.Empty(World.Errors);
    }

    [Fact]
    public void UnlockedExplosionsBurstSpentBulletsAndDeadEnemies()
    {
        Play.Start("TowerDef");
        // Without the unlock, the main gun's spent bullets leave no burst in 4 s. After the
        // unlock, they do.
        Play.Do("click TowerPause GetMoney", "wait 4");
        Assert.Equal(0, Play.Count("TowerExplode(Clone)"));
        Play.Do("click ETowerShop UnlockExplodeButton", "wait 4");
        Assert.True(Play.Count("TowerExplode(Clone)") > 0);
        Play.Start("TowerDef");
        Play.Do("click TowerPause GetMoney", "click ETowerShop UnlockEnemyExplodeButton");
        // A foe at 10 hp dies to the gun, and the enemy-explode unlock puts a burst exactly at its
        // position.
        Foe(0, 30).hp = 10;
        Play.Do("wait 4");
        Assert.Equal(new Vector3(0, 0, 30), Clone<TowerExplode>("TowerExplode").transform.position);
    }

    [Fact]
    public void BossesComeEveryTenSecondsOnTheirWaves()
    {
        // Seed 3 pins Random so the wave-200 boss comes out the same on every run.
        Play.Start("TowerDef", 3);
        TowerWave.currentTime = 10000f;
        // Huge tower hp keeps the run going through about 50 s of bosses.
        PlayerTower.MaxHp = PlayerTower.hp = 1e9f;
        for (int n = 1; n <= 4; n++)
        {
            // Waves 40, 80, 120 and 160 bring Boss1 to Boss4 within 10.1 s each.
            TowerWave.spawnWave = 40 * n;
            Play.Do("wait 10.1");
            Assert.Equal(1, Play.Count("Boss" + n + "(Clone)"));
        }
        // Wave 41 runs for 10 s, then wave 200 adds exactly one boss of any of the four kinds
        // within 10.1 s.
        TowerWave.spawnWave = 41;
        Play.Do("wait 10");
        TowerWave.spawnWave = 200;
        int before = 0;
        for (int n = 1; n <= 4; n++) before += Play.Count("Boss" + n + "(Clone)");
        Play.Do("wait 10.1");
        int after = 0;
        for (int n = 1; n <= 4; n++) after += Play.Count("Boss" + n + "(Clone)");
        Assert.Equal(before + 1, after);
    }

    [Fact]
    public void SpiderBulletsHurtTheTowerOrAreShotDownTheBeamHitsAndTheHealerHeals()
    {
        Play.Start("TowerDef");
        SpawnBoss bosses = Play.Get<SpawnBoss>("SpawnBoss");
        // Boss1, placed at (-20, -20) and turned 45 degrees, costs the tower 150 hp in 3.5 s.
        Object.Instantiate(bosses.Boss1, new Vector3(-20, 0, -20), Quaternion.Euler(0, 45, 0));
        Play.Do("wait 3.5");
        Assert.Equal(2850f, PlayerTower.hp);
        Play.Start("TowerDef");
        bosses = Play.Get<SpawnBoss>("SpawnBoss");
        // Placed at (0, 40), Boss1's bullets are all shot down: the tower stays at 3000 and no
        // SpiderBullet remains.
        Object.Instantiate(bosses.Boss1, new Vector3(0, 0, 40), Quaternion.Euler(0, 180, 0));
        Play.Do("wait 4");
        Assert.Equal(3000f, PlayerTower.hp);
        Assert.True(Play.Count("SpiderBullet(Clone)") == 0);
        // Boss2's beam takes 1000 hp in one second.
        Object.Instantiate(bosses.Boss2, new Vector3(-10, 0, 0), Quaternion.Euler(0, 90, 0));
        Play.Do("wait 1");
        Assert.Equal(2000f, PlayerTower.hp);
        TowerEnemy foe = Foe(-30, -10);
        // Boss3 heals, undoing a 1200 hp loss within 0.1 s.
        Object.Instantiate(bosses.Boss3, new Vector3(-30, 0, -20), Quaternion.identity);
        Play.Do("wait 0.1");
        foe.hp -= 1200;
        Play.Do("wait 0.1");
        Assert.Equal(foe.maxHp, foe.hp);
    }

    [Fact]
    public void SavesWriteTheProgressAndDeleteErasesIt()
    {
        Play.Start("TowerDef");
        Play.Do("click TowerPause GetMoney", "click ETowerShop buyautogun", "click ETowerShop AddExtraHp", "click ETowerShop EnergyShootSpd");
        TowerWave.exBank = 7;
        Play.Do("click TowerPause SaveData");
        // 49994450 is 50000000 less 500 for the auto-gun, 5000 for extra hp and 50 for the energy
        // step.
        Assert.Equal(49994450, PlayerPrefs.GetInt("TowerMoney"));
        Assert.Equal(1, PlayerPrefs.GetInt("canShowAutoGun"));
        Assert.Equal(2.3f, PlayerPrefs.GetFloat("energySpd"), 3);
        // MaxHp 4000 and ExtraHpCo 10000 follow from one extra-hp purchase.
        Assert.Equal(4000f, PlayerPrefs.GetFloat("MaxHp"));
        Assert.Equal(10000, PlayerPrefs.GetInt("ExtraHpCo"));
        Assert.Equal(7, PlayerPrefs.GetInt("exBank"));
        // DeleteData zeroes the bank. Saving again through TowerSaveData keeps the unlock and
        // energy entries but writes MaxHp as 0.
        Play.Do("click TowerPause DeleteData");
        Assert.Equal(0, PlayerPrefs.GetInt("TowerMoney"));
        Play.Do("click TowerSaveData SaveData");
        Assert.Equal(1, PlayerPrefs.GetInt("canShowAutoGun"));
        Assert.Equal(2.3f, PlayerPrefs.GetFloat("energySpd"), 3);
        Assert.Equal(0f, PlayerPrefs.GetFloat("MaxHp"));
    }

    [Fact]
    public void ARoundTripAcrossTwoRunsBringsBackTheBankAndTheElectromagneticGun()
    {
        Play.Start("main");
        // New game from the main menu: buy, save, then quit.
        Play.Do("click MainMenu StartGame", "click MGM GoTow", "click TowerPause GetMoney", "click ETowerShop buyElectromagneticGun",
            "click ETowerShop bulletpower", "click TowerPause SaveData", "click TowerPause QuitGame");
        // Restart keeps PlayerPrefs, so this start plays as a second launch.
        Play.Restart("main");
        Assert.NotNull(Play.Find("MainMenu.loadGameData"));
        Play.Do("click MainMenu StartAndLoad", "click MGM GoTow", "click TowerLoadData LoadData");
        // 50000000 less 500 for the gun and 50 for the step. The bullet-power price stands at 75
        // and MaxHp at 3000, since no extra hp was bought.
        Assert.Equal(49999450, TowerBank.BigBank);
        Assert.Equal(75, ETowerShop.s2);
        Assert.Equal(3000f, PlayerTower.MaxHp);
        Assert.NotNull(Play.Find("ElectromagneticGun"));
        Assert.False(Play.Get<ETowerShop>("ETowerShop").buyElectromagneticGunBtn.activeSelf);
        // A new start of the scene: the save's copy shows the weapon from the first frame.
        Play.Do("click TowerPause LoadMenu", "click MGM GoTow");
        Assert.Equal(1, TowerSaveData.canShootElectromagneticGun);
        Assert.NotNull(Play.Find("ElectromagneticGun"));
    }
}
