/*
 * Drives a tower-defense scene end to end through a scripted player, then checks the game's static
 * fields, components and UI texts. Each test starts a scene with Play.Start, sometimes overrides
 * static state such as banks, wave counters or shop values, and then advances simulated time or
 * input with Play.Do commands. The helpers scan World.Objects for active enemies or for objects
 * with an exact name, poll a condition in 0.02 s steps, and read the tower's yaw and label texts.
 * The overrides are written after Play.Start and before any time passes, so they apply from the
 * first frame.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TowerDefTests
{
    /// <summary>
    /// Only active objects count, so an enemy that has been deactivated drops out. With no enemies
    /// the list is empty, and a later Find on it returns null.
    /// </summary>
    static List<TowerEnemy> Enemies()
    {
        List<TowerEnemy> list = new List<TowerEnemy>();
        foreach (GameObject go in World.Objects)
            if (go.activeInHierarchy && go.GetComponent<TowerEnemy>() != null) list.Add(go.GetComponent<TowerEnemy>());
        return list;
    }

    /// <summary>
    /// Matches the exact name, so spawned copies must be asked for with their "(Clone)" suffix.
    /// </summary>
    static List<GameObject> All(string name)
    {
        List<GameObject> list = new List<GameObject>();
        foreach (GameObject go in World.Objects) if (go.activeInHierarchy && go.name == name) list.Add(go);
        return list;
    }

    /// <summary>Runs frames until the condition holds, failing after the given seconds.</summary>
    static void Until(Func<bool> done, float seconds)
    {
        // Checks the condition before each 0.02 s wait, so a condition that already holds returns
        // without advancing time. For example, 5 seconds gives about 250 checks.
        for (int i = 0; i < seconds / 0.02f; i++)
        {
            if (done()) return;
            Play.Do("wait 0.02");
        }
        Assert.Fail("not within " + seconds + " s");
    }

    /// <summary>The tower's facing as -180..180 degrees.</summary>
    static float Yaw()
    {
        // Unity gives eulerAngles.y in 0..360. Adding 540, taking the remainder mod 360 and
        // subtracting 180 shifts it into -180..180: 310 gives 850 % 360 = 130, then -50, and 10
        // gives 190, then 10.
        return (Play.Find("PlayerTower").transform.eulerAngles.y + 540f) % 360f - 180f;
    }

    static string Text(string name) { return Play.Get<Text>(name).text; }

    [Fact]
    public void HudShowsBanksWaveAndHpAndFollowsThePlay()
    {
        // Sets the big bank after the menu loads but before entering the game, so the HUD must
        // show the carried value while the ordinary bank starts at 0.
        Play.Start("MiniGameMenu");
        TowerBank.BigBank = 700;
        Play.Do("click MGM GoTow");
        Assert.Equal("0 G", Text("PlayerTower.txt1"));
        Assert.Equal("700 MSG", Text("PlayerTower.txt2"));
        Assert.Equal("當前波數：1", Text("PlayerTower.txt3"));
        Slider sl = Play.Get<Slider>("PlayerTower.sl");
        Assert.Equal(3000f, sl.maxValue);
        Assert.Equal(3000f, sl.value);
        // After 25 s the wave has advanced and enemies have both hit the tower and paid out. The
        // slider and labels must follow the live values, not the starting ones.
        Play.Do("wait 25");
        Assert.True(PlayerTower.hp < 3000f && TowerBank.Bank > 0);
        Assert.Equal(PlayerTower.hp, sl.value);
        Assert.Equal(TowerBank.Bank + " G", Text("PlayerTower.txt1"));
        Assert.Equal(TowerBank.BigBank + " MSG", Text("PlayerTower.txt2"));
        Assert.Equal("當前波數：2", Text("PlayerTower.txt3"));
    }

    [Fact]
    public void EveryWaveAddsHpAndEveryFifthAlsoBodyCoinAndFastSpawns()
    {
        Play.Start("TowerDef");
        // Just past 16 s the second wave has begun: MonExHp has grown by 7 and the spawn interval
        // is 5 s.
        Play.Do("wait 16.1");
        Assert.Equal(2, TowerWave.spawnWave);
        Assert.Equal(7, TowerWave.MonExHp);
        Assert.Equal(5f, TowerSpawn.currentTime);
        Play.Do("wait 48.4");
        Assert.Equal(5, TowerWave.spawnWave);
        // The HP bonus added by each wave through wave 5 sums to 44. Wave 5 also sets the body,
        // coin and big-coin bonuses to 5 and cuts the spawn interval to 1 s.
        Assert.Equal(7 + 8 + 9 + 10 + 10, TowerWave.MonExHp);
        Assert.Equal(5, TowerWave.MonBody);
        Assert.Equal(5, TowerWave.exBank);
        Assert.Equal(5, TowerWave.exBigBank);
        Assert.Equal(1f, TowerSpawn.currentTime);
        // An enemy1 spawned in wave 5 carries the bonuses.
        Until(() => Enemies().Exists(e => e.maxHp == 10 + 44), 10);
        TowerEnemy fresh = Enemies().Find(e => e.maxHp == 10 + 44);
        Assert.Equal(1 + 5, fresh.batk);
        Assert.Equal(10 + 5, fresh.coin1);
        Assert.Equal(1 + 5, fresh.coin2);
        // By wave 6 the spawn interval is back to 5 s, so the fast spawning belongs to the fifth
        // wave alone.
        Play.Do("wait 16");
        Assert.Equal(6, TowerWave.spawnWave);
        Assert.Equal(5f, TowerSpawn.currentTime);
    }

    [Fact]
    public void SpawnersRollOnEachTickAndPickFromTheWavesTable()
    {
        Play.Start("TowerDef");
        // Waiting just past 5 s lets each spawner roll once.
        Play.Do("wait 5.1");
        // At wave 1 a tick spawns on a roll of 69 or more: not every spawner did.
        int spawned = Enemies().Count;
        Assert.InRange(spawned, 1, 2);
        Assert.All(Enemies(), e => Assert.Equal("enemy1(Clone)", e.gameObject.name));
        Assert.Equal(spawned, TowerWave.numOfEnemy);

        Play.Start("TowerDef");
        // The wave is set right after the scene starts, so the first tick already uses the
        // high-wave rule.
        TowerWave.spawnWave = 69;
        Play.Do("wait 5.1");
        // From wave 69 every tick spawns; the band 61-70 picks enemy1..enemy6 by tens of the roll, else enemy7.
        Assert.Equal(3, Enemies().Count);
        Assert.Equal(3, TowerWave.numOfEnemy);
        foreach (GameObject go in All("TowerSpawn"))
        {
            int roll = go.GetComponent<TowerSpawn>().randomSpawn;
            // Mirrors the table: a roll of 7 gives (6/10)+1 = enemy1, 55 gives (54/10)+1 = enemy6,
            // 60 gives enemy6, and 61 or more gives enemy7.
            string expected = "enemy" + (roll <= 60 ? (roll - 1) / 10 + 1 : 7) + "(Clone)";
            // Pairs each spawner with the enemy standing within one unit of it.
            TowerEnemy near = Enemies().Find(e => (e.transform.position - go.transform.position).magnitude < 1);
            Assert.Equal(expected, near.gameObject.name);
        }
    }

    [Fact]
    public void EnemiesWalkToTheTowerAttackInRangeAndTradeHits()
    {
        Play.Start("TowerDef");
        Play.Do("wait 5.1");
        TowerEnemy e = Enemies().Find(x => x.transform.position.x > 0);
        Assert.True(e.isUndead);
        Assert.True(e.anim.GetBool("Walk"));
        // Once the enemy is closer than 52 units, it loses isUndead by the next frame.
        Until(() => e.transform.position.magnitude < 52, 5);
        Play.Do("wait 0.02");
        Assert.False(e.isUndead);
        // Within 7 units the enemy stops walking and switches to its attack animation.
        Until(() => e.transform.position.magnitude <= 7, 20);
        Play.Do("wait 0.02");
        Assert.True(e.anim.GetBool("Attack"));
        Assert.False(e.anim.GetBool("Walk"));
        Until(() => PlayerTower.hp < 3000, 5);
        // A single hit takes exactly the enemy's atk from the tower.
        Assert.Equal(3000 - e.atk, PlayerTower.hp);
        // The tower's shield (10 + 0) hits back: enough for a wave-1 enemy1 of 10 hp.
        Assert.True(e.isDead);
        Assert.Equal(0f, e.hp);
        Assert.InRange(e.transform.position.magnitude, 3.9f, 4.1f);
    }

    [Fact]
    public void ImmuneBeyond52EnemiesSpendBulletsButTakeNoHarm()
    {
        Play.Start("TowerDef");
        Play.Do("wait 5.1");
        // This enemy comes from the spawner on the z axis, which lies in the line the gun fires
        // along at x = 0.
        TowerEnemy e = Enemies().Find(x => x.transform.position.x == 0);
        Play.Do("wait 1.5");
        // After 1.5 s it is still beyond 52 units, so bullets have reached it while it cannot be
        // hurt.
        Assert.True(e.transform.position.magnitude > 52);
        Assert.True(e.isUndead);
        Assert.Equal(e.maxHp, e.hp);
        // Bullets touched it and ended there: none flew on past it.
        Assert.All(All("TowerBullet(Clone)"), b => Assert.True(b.transform.position.z < e.transform.position.z));
        Until(() => e.isDead, 3);
        Assert.True(e.transform.position.magnitude < 52);
    }

    [Fact]
    public void GunFiresEveryIntervalAndBulletsEndAtTheAirWall()
    {
        Play.Start("TowerDef");
        // With a 0.5 s interval, 3 seconds yields 6 bullets, all flying straight along z at x = 0.
        Assert.Equal(0.5f, TowerGun.currentTime);
        Play.Do("wait 3");
        Assert.Equal(6, Play.Count("TowerBullet(Clone)"));
        Assert.All(All("TowerBullet(Clone)"), b => Assert.Equal(0f, b.transform.position.x));
        Play.Do("wait 2.5");
        // Without the wall the first bullets would be 80 units out by now.
        Assert.All(All("TowerBullet(Clone)"), b => Assert.True(b.transform.position.z < 65));

        Play.Start("TowerDef");
        // With gunSpd at 0.75 the interval becomes 1 s, so 3.1 s yields only 3 bullets.
        ETowerShop.gunSpd = 0.75f;
        Play.Do("wait 3.1");
        Assert.Equal(1f, TowerGun.currentTime);
        Assert.Equal(3, Play.Count("TowerBullet(Clone)"));
    }

    [Fact]
    public void BulletsHurtByPowerAndWearDownByBodyDamage()
    {
        Play.Start("TowerDef");
        // A bonus of 90 on enemy1's base of 10 gives the 100 hp checked below. The extra bullet hp
        // of 2 makes the bullet start at 3.
        ETowerShop.bulletHp = 2;
        TowerWave.MonExHp = 90;
        Play.Do("wait 5.1");
        TowerEnemy e = Enemies().Find(x => x.transform.position.x == 0);
        Assert.Equal(100f, e.hp);
        Until(() => e.hp < 100, 5);
        // One bullet hit takes exactly 10 hp.
        Assert.Equal(90f, e.hp);
        // The bullet had 1 + 2 hp and lost the enemy's body damage of 1 to each enemy it touched.
        Assert.Contains(All("TowerBullet(Clone)"), b => b.GetComponent<TowerBullet>().hp == 3 - 1);
    }

    [Fact]
    public void ADeadEnemyPaysBothBanksASecondLater()
    {
        Play.Start("TowerDef");
        // A bank bonus of 5 raises this enemy's coin to 10 + 5.
        TowerWave.exBank = 5;
        Play.Do("wait 5.1");
        TowerEnemy e = Enemies().Find(x => x.transform.position.x == 0);
        int counted = TowerWave.numOfEnemy;
        Until(() => e.isDead, 5);
        Assert.True(e.anim.GetBool("dead"));
        // 0.9 s after death the enemy still exists and nothing has been paid. Within the next 0.2
        // s it is destroyed and both banks are credited.
        Play.Do("wait 0.9");
        Assert.Equal(0, TowerBank.Bank);
        Assert.True(e != null);
        // Unity overloads == so a destroyed object compares equal to null, even though the C#
        // reference is still held.
        Until(() => e == null, 0.2f);
        Assert.Equal(10 + 5, TowerBank.Bank);
        Assert.Equal(1, TowerBank.BigBank);
        Assert.Equal(counted - 1, TowerWave.numOfEnemy);
    }

    [Fact]
    public void TurningWithADOrTheRightMouseButton()
    {
        Play.Start("TowerDef");
        // A/D at 50 degrees a second; the right mouse button with Mouse Y at 300, or Mouse X at 100 with the second camera.
        Play.Do("hold A", "wait 1", "release A");
        Assert.InRange(Yaw(), -52f, -49f);
        Play.Do("hold D", "wait 1", "release D");
        Assert.InRange(Yaw(), -2f, 1f);
        Play.Do("hold mouse1", "axis \"Mouse Y\" 1", "wait 0.3", "release mouse1");
        Assert.InRange(Yaw(), -94f, -88f);
        Play.Do("key F", "hold mouse1", "axis \"Mouse X\" 1", "wait 0.6", "release mouse1");
        Assert.InRange(Yaw(), -34f, -28f);
        // The gun turned with the tower: its new bullets fly the new way.
        Play.Do("wait 1");
        Vector3 facing = Play.Find("PlayerTower").transform.forward;
        // A bullet that has moved left of the axis, whose horizontal direction from the origin
        // lines up with the facing (dot above 0.999), must have been fired after the turn.
        Assert.Contains(All("TowerBullet(Clone)"), b => b.transform.position.x < -1
            && Vector3.Dot(new Vector3(b.transform.position.x, 0, b.transform.position.z).normalized, facing) > 0.999f);
    }

    [Fact]
    public void FSwitchesCamerasAndTheStarShowsWithTheSecond()
    {
        Play.Start("TowerDef");
        Assert.NotNull(Play.Find("PlayerTower.cam1"));
        Assert.Null(Play.Find("PlayerTower.cam2"));
        Assert.Null(Play.Find("PlayerTower.star"));
        // F toggles between cam1 and cam2, and the star exists only while cam2 is on.
        Play.Do("key F");
        Assert.Null(Play.Find("PlayerTower.cam1"));
        Assert.NotNull(Play.Find("PlayerTower.cam2"));
        Assert.NotNull(Play.Find("PlayerTower.star"));
        Play.Do("key F");
        Assert.NotNull(Play.Find("PlayerTower.cam1"));
        Assert.Null(Play.Find("PlayerTower.star"));
    }

    static void Fall()
    {
        Play.Start("TowerDef");
        // Dropping hp to 10 lets an early hit end the game. The wait ends when the game sets
        // timeScale to 0, and hp must then read exactly 0 rather than a negative value.
        PlayerTower.hp = 10;
        Until(() => Time.timeScale == 0f, 30);
        Assert.Equal(0f, PlayerTower.hp);
        Assert.Equal("通過波次：2", Text("PlayerTower.losetxt"));
    }

    [Fact]
    public void TheTowerFallsAtZeroHpAndItsButtonsReplayLeaveOrQuit()
    {
        Fall();
        Assert.NotNull(Play.Find("PlayerTower.fellScene"));
        // With timeScale at 0, five more seconds do not advance the wave.
        Play.Do("wait 5");
        Assert.Equal(2, TowerWave.spawnWave);
        // Replay reloads the scene, restores time and the tower's hp, and opens the shop menu
        // without the fallen screen.
        Play.Do("click PlayerTower Replay");
        Assert.Equal("TowerDef", World.SceneName);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(3000f, PlayerTower.hp);
        Assert.NotNull(Play.Find("ShopMenu.shopMenuUI"));
        Assert.Null(Play.Find("PlayerTower.fellScene"));

        Fall();
        Play.Do("click PlayerTower LoadMenu");
        Assert.Equal("MiniGameMenu", World.SceneName);
        Assert.Equal(1f, Time.timeScale);

        Fall();
        Play.Do("click PlayerTower exitGame");
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void EscapePausesAndThePauseMenuButtonsWork()
    {
        Play.Start("TowerDef");
        // Escape toggles the pause menu and timeScale between 0 and 1.
        Play.Do("key Escape");
        Assert.NotNull(Play.Find("TowerPause.pauseMenuUI"));
        Assert.Equal(0f, Time.timeScale);
        Play.Do("key Escape");
        Assert.Null(Play.Find("TowerPause.pauseMenuUI"));
        Assert.Equal(1f, Time.timeScale);
        Play.Do("key Escape", "click TowerPause Resume");
        Assert.Equal(1f, Time.timeScale);
        Assert.False(TowerPause.GameIsPaused);

        // The pause object's AudioSource is read once and then checked across both music toggles.
        AudioSource music = Play.Get<AudioSource>("TowerPause");
        Play.Do("key Escape");
        Assert.Equal("音樂:OFF", Text("TowerPause.audioUi"));
        Play.Do("click TowerPause DoOpenMusic");
        Assert.True(music.isPlaying);
        Assert.Equal("bgm", music.clip.name);
        Assert.Equal("音樂:ON", Text("TowerPause.audioUi"));
        Play.Do("click TowerPause DoOpenMusic");
        Assert.False(music.isPlaying);
        Assert.Equal("音樂:OFF", Text("TowerPause.audioUi"));

        // Leaving for the menu also resets timeScale and the paused flag, so the next scene does
        // not start frozen.
        Play.Do("click TowerPause LoadMenu");
        Assert.Equal("MiniGameMenu", World.SceneName);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(TowerPause.GameIsPaused);

        Play.Start("TowerDef");
        Play.Do("key Escape", "click TowerPause QuitGame");
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void GetMoneyFillsBothBanksUpToTheCap()
    {
        Play.Start("TowerDef");
        // Each click adds 50,000,000 to both banks. The 21 clicks in this test would total
        // 1,050,000,000, so both banks stop at 999,999,999.
        Play.Do("click TowerPause GetMoney");
        Assert.Equal("50000000 G", Text("PlayerTower.txt1"));
        Assert.Equal("50000000 MSG", Text("PlayerTower.txt2"));
        for (int i = 0; i < 20; i++) Play.Do("click TowerPause GetMoney");
        Assert.Equal(999999999, TowerBank.Bank);
        Assert.Equal(999999999, TowerBank.BigBank);
        Assert.Equal("999999999 G", Text("PlayerTower.txt1"));
        Assert.Equal("999999999 MSG", Text("PlayerTower.txt2"));
    }

    [Fact]
    public void FakeEnemiesKeepATargetUntilRealEnemiesAreCounted()
    {
        Play.Start("TowerDef");
        // Within the first second a fake enemy carrying the Enemy tag exists, so there is a target
        // before any real spawn.
        Play.Do("wait 1");
        Assert.Equal(1, Play.Count("FakeTowerEnemy(Clone)"));
        Assert.Equal("FakeTowerEnemy(Clone)", GameObject.FindGameObjectWithTag("Enemy").name);
        Assert.InRange(TowerWave.numOfEnemy, 1, 2);
        // Once all three spawners have produced real enemies at wave 69, the fake is gone and the
        // count is 3.
        TowerWave.spawnWave = 69;
        Play.Do("wait 5");
        Assert.Equal(0, Play.Count("FakeTowerEnemy(Clone)"));
        Assert.Equal(3, TowerWave.numOfEnemy);
    }
}
