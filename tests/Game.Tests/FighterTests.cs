/*
 * Plays the top-down shooter scene through the Play helper and checks movement, firing, bombs, the
 * wave schedule, drops, upgrades, bosses and the win and lose endings. Many tests steer the game
 * by writing static fields such as Spawn.level, Spawn.move and boss2.lv1 before waiting. They read
 * results from statics such as fighter.hp and fighter.boomnum. Spawned objects are counted by
 * exact name, so a prefab copy is looked up with "(Clone)" appended. Tests that press Q first turn
 * auto-fire off, so the ship's own bullets leave enemy counts and hp alone.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FighterTests
{
    static fighter Ship { get { return Play.Get<fighter>("fighter"); } }

    static Spawn Waves { get { return Play.Get<Spawn>("Spawn"); } }

    /// <summary>How many objects of each name the next wave adds.</summary>
    static int[] NextWave(params string[] names)
    {
        // The same array first holds the before counts and is then overwritten with after minus
        // before, so an object destroyed during the wait lowers the number.
        int[] before = new int[names.Length];
        for (int i = 0; i < names.Length; i++) before[i] = All(names[i]).Count;
        Play.Do("wait 6");
        for (int i = 0; i < names.Length; i++) before[i] = All(names[i]).Count - before[i];
        return before;
    }

    static string Label(string name) { return Play.Get<Text>(name).text; }

    static List<GameObject> All(string name)
    {
        List<GameObject> list = new List<GameObject>();
        foreach (GameObject go in World.Objects) if (go.activeInHierarchy && go.name == name) list.Add(go);
        return list;
    }

    /// <summary>Copies one of the scene's prefabs (a pickup, an enemy) to a place, as a wave or a kill would.</summary>
    static GameObject Put(GameObject prefab, float x, float z)
    {
        // The 180-degree yaw faces the copy toward -z; at (0, -8) a pickup is collected by the
        // idle ship within one frame, which the pickup tests rely on.
        return Object.Instantiate(prefab, new Vector3(x, 0, z), Quaternion.Euler(0, 180, 0));
    }

    [Fact]
    public void WasdFliesTenUnitsASecondWithTheTurnAnimations()
    {
        Play.Start("fighter");
        Animator anim = Ship.anim;
        Play.Do("hold W", "wait 0.98");
        Assert.Equal(2f, Ship.transform.position.z, 2);
        // Forward flight plays TurnL in place of IDLE, and releasing the key restores IDLE.
        Assert.True(anim.GetBool("TurnL") && !anim.GetBool("IDLE"));
        Play.Do("release W");
        Assert.True(anim.GetBool("IDLE") && !anim.GetBool("TurnL"));
        Play.Do("hold S", "wait 0.48");
        // 0.48 s of backward flight moves the ship from z 2 to -3, five units at about ten a
        // second; sideways flight with D shows IDLE, not a turn.
        Assert.Equal(-3f, Ship.transform.position.z, 2);
        Assert.True(anim.GetBool("TurnR"));
        Play.Do("release S", "hold D", "wait 0.48");
        Assert.Equal(5f, Ship.transform.position.x, 2);
        Assert.True(anim.GetBool("IDLE") && !anim.GetBool("TurnR"));
    }

    [Fact]
    public void TheShipIsKeptInsideTheField()
    {
        Play.Start("fighter");
        Play.Do("hold W", "hold A", "wait 5");
        // Five seconds of W and A pin the ship at the corner (-25, 13) and six of S and D at the
        // opposite corner, so the field spans x -25 to 25 and z -13 to 13.
        Assert.Equal(new Vector3(-25, 0, 13), Ship.transform.position);
        Play.Do("release W", "release A", "hold S", "hold D", "wait 6");
        Assert.Equal(new Vector3(25, 0, -13), Ship.transform.position);
    }

    [Fact]
    public void AutoFireShootsEveryHalfSecondAndQSwitchesToFiringWhileJIsHeld()
    {
        Play.Start("fighter");
        Assert.Equal("自動射擊：開啟", Label("AutoShootUi"));
        Play.Do("wait 1.1");
        List<GameObject> shots = All("bullet(Clone)");
        Assert.Equal(2, shots.Count);
        // Two shots in 1.1 s lie 7.5 units apart in z; at one shot per half second, that is a
        // bullet speed of 15 units a second.
        Assert.Equal(7.5f, shots[0].transform.position.z - shots[1].transform.position.z, 1);
        Play.Do("key Q", "wait 2");
        Assert.Equal("自動射擊：關閉", Label("AutoShootUi"));
        // Two seconds after Q the label has switched and every earlier bullet is gone, so shots
        // are short-lived and none are fired without J.
        Assert.Empty(All("bullet(Clone)"));
        Play.Do("hold J", "wait 1.1");
        Assert.Equal(2, All("bullet(Clone)").Count);
        Play.Do("release J", "key Q");
        Assert.Equal("自動射擊：開啟", Label("AutoShootUi"));
    }

    [Fact]
    public void BulletsFlyForwardHurtEnemiesByTenAndEndAtTheAirWall()
    {
        Play.Start("fighter");
        Play.Do("wait 8");
        foreach (GameObject shot in All("bullet(Clone)"))
        {
            Assert.Equal(0f, shot.transform.position.x);
            // The ship never moves here, so every shot flies straight at x 0, and none is found
            // past z 20, where the air wall ends them.
            Assert.InRange(shot.transform.position.z, -7f, 20f);
        }
        float ufo = Play.Get<EnemyAiMove>("ufo(Clone)").hp, ufo3 = Play.Get<EnemyAiMove>("ufo3(Clone)").hp;
        // 290 is one ten-point hit on each enemy.
        Assert.Equal(290f, ufo);
        Assert.Equal(290f, ufo3);
    }

    [Fact]
    public void KThrowsABombWhileAnyAreLeftThatHurtsEnemiesAndClearsTheirBullets()
    {
        Play.Start("fighter");
        Play.Do("key Q", "wait 5.5");
        Assert.Equal("破壞衝擊彈數量： 2", Label("BombUi"));
        int shots = All("enemyBullet(Clone)").Count;
        Play.Do("key K", "wait 0.02");
        // One frame after K, enemy bullets near the ship are gone, and those left are all more
        // than 20 units away.
        Assert.True(All("enemyBullet(Clone)").Count < shots);
        Assert.Equal("破壞衝擊彈數量： 1", Label("BombUi"));
        // With auto-fire off, the bomb alone takes each enemy to 200.
        Assert.Equal(200f, Play.Get<EnemyAiMove>("ufo(Clone)").hp);
        Assert.Equal(200f, Play.Get<EnemyAiMove>("ufo3(Clone)").hp);
        foreach (GameObject shot in All("enemyBullet(Clone)"))
            Assert.True((shot.transform.position - Ship.transform.position).magnitude > 20f);
        // The second K spends the last bomb and the third does nothing, so only two Bomb(Clone)
        // objects exist and the count stays at 0.
        Play.Do("key K", "key K");
        Assert.Equal(0, fighter.boomnum);
        Assert.Equal("破壞衝擊彈數量： 0", Label("BombUi"));
        Assert.Equal(2, All("Bomb(Clone)").Count);
    }

    [Fact]
    public void WavesFollowTheLevelScheduleEverySixSeconds()
    {
        Play.Start("fighter", 1);
        // The first wave holds one ufo and one ufo3; a ufo5 is present after Play.Start is given
        // 14.
        Assert.Equal(new[] { 1, 1 }, new[] { All("ufo(Clone)").Count, All("ufo3(Clone)").Count });
        Assert.Empty(All("ufo5(Clone)"));
        Play.Start("fighter", 14);
        Assert.Single(All("ufo5(Clone)"));
        Play.Do("key Q", "wait 0.1");
        Spawn spawn = Waves;
        string[] ufos = { "ufo(Clone)", "ufo2(Clone)", "ufo3(Clone)", "ufo4(Clone)", "boss(Clone)" };
        // Spawn.move picks the step of the level's schedule that the next wave uses: step 4 adds
        // one of each small ufo, and step 9 adds two ufo and two ufo3.
        Spawn.move = 4;
        Assert.Equal(new[] { 1, 1, 1, 1, 0 }, NextWave(ufos));
        Spawn.move = 9;
        Assert.Equal(new[] { 2, 1, 2, 1, 0 }, NextWave(ufos));
        // With makeboss 2, step 14 brings the first boss alone, along with its bar and name label.
        spawn.makeboss = 2;
        Spawn.move = 14;
        Assert.Equal(new[] { 0, 0, 0, 0, 1 }, NextWave(ufos));
        Assert.NotNull(Play.Find("BossUi"));
        Assert.NotNull(Play.Find("Spawn.bossName"));

        // Level 1 needs boss2.lv1 set as well as Spawn.level; its waves add 4, 6 and then 8 EF at
        // steps 0, 4 and 9, and the boss bar from level 0 is gone.
        boss2.lv1 = true;
        Spawn.level = 1;
        Spawn.move = 0;
        string[] stage2 = { "EF(Clone)", "bosS2(Clone)" };
        Assert.Equal(new[] { 4, 0 }, NextWave(stage2));
        Assert.Null(Play.Find("BossUi"));
        Spawn.move = 4;
        Assert.Equal(new[] { 6, 0 }, NextWave(stage2));
        Spawn.move = 9;
        Assert.Equal(new[] { 8, 0 }, NextWave(stage2));
        spawn.makeboss = 6;
        Spawn.move = 14;
        Assert.Equal(new[] { 0, 1 }, NextWave(stage2));
        Assert.NotNull(Play.Find("Spawn.bossName2"));

        boss2.lv2 = true;
        Spawn.level = 2;
        Spawn.move = 0;
        string[] stage3 = { "Alien(Clone)", "boss(Clone)", "bosS2(Clone)", "boss3(Clone)" };
        Assert.Equal(new[] { 1, 0, 0, 0 }, NextWave(stage3));
        // From step 12 the schedule keeps advancing between calls: three waves in a row bring
        // boss, then bosS2, then two aliens with boss3 once makeboss is 11.
        Spawn.move = 12;
        Assert.Equal(new[] { 0, 1, 0, 0 }, NextWave(stage3));
        Assert.Equal(new[] { 0, 0, 1, 0 }, NextWave(stage3));
        spawn.makeboss = 11;
        Assert.Equal(new[] { 2, 0, 0, 1 }, NextWave(stage3));
        Assert.NotNull(Play.Find("Spawn.bossName3"));
    }

    [Fact]
    public void PatrolEnemiesFollowTheirWaypointsShootAndBurstIntoAPickup()
    {
        Play.Start("fighter", 14);
        Play.Do("key Q", "wait 1.6");
        Assert.Equal(3, All("enemyBullet(Clone)").Count);
        Play.Do("wait 1.5");
        Assert.Equal(6, All("enemyBullet(Clone)").Count);
        EnemyAiMove ufo = Play.Get<EnemyAiMove>("ufo(Clone)");
        Assert.Equal(1, ufo.move);
        Assert.Equal(Play.Find("po1").transform.position, ufo.GetComponent<UnityEngine.AI.NavMeshAgent>().destination);
        Play.Do("wait 2");
        EnemyAiMove lucky = Play.Get<EnemyAiMove>("ufo5(Clone)");
        Assert.Equal(1, lucky.move);
        // 100 hp leaves the ufo5 within one bomb's 100 damage, and the fixed seed makes its drop
        // roll give an hpItem at the explosion point.
        lucky.hp = 100;
        Random.InitState(3);
        Play.Do("key K", "wait 0.02");
        Assert.Empty(All("ufo5(Clone)"));
        Vector3 at = Play.Find("explode(Clone)").transform.position;
        Assert.InRange(at.x, -9f, -8f);
        Assert.Equal(at, Play.Find("hpItem(Clone)").transform.position);
    }

    [Fact]
    public void EnemiesDropAlwaysWithLuckOneAndOnTheOneInTwentyRollWithLuckZero()
    {
        // Seeds 3 and 103 with luck 0 give no drop and an upItem; seed 4 with luck 1 gives an
        // upItem, so each seed pins one roll outcome.
        int[] seeds = { 3, 103, 4 };
        string[] drops = { null, "upItem(Clone)", "upItem(Clone)" };
        for (int i = 0; i < 3; i++)
        {
            Play.Start("fighter");
            EnemyAiMove ufo = Play.Get<EnemyAiMove>("ufo(Clone)");
            ufo.luck = i == 2 ? 1 : 0;
            Random.InitState(seeds[i]);
            ufo.TakeDamage(300);
            Play.Do("wait 0.02");
            Assert.Single(All("explode(Clone)"));
            Assert.Equal(drops[i] == null ? 0 : 1, All("hpItem(Clone)").Count + All("upItem(Clone)").Count);
            if (drops[i] != null) Assert.NotNull(Play.Find(drops[i]));
        }
    }

    [Fact]
    public void ChasersRamTheShipForTenEachTimeAndAlwaysDropAPickup()
    {
        Play.Start("fighter");
        boss2.lv1 = true;
        Spawn.level = 1;
        // After a short climb the ship waits while four EF reach it; four 10-point rams take the
        // starting 3000 to 2960.
        Play.Do("key Q", "hold W", "wait 1.18", "release W", "wait 9.5");
        Assert.Equal(4, All("EF(Clone)").Count);
        Assert.Equal(2960f, fighter.hp);
        foreach (GameObject ef in All("EF(Clone)")) Assert.Equal(Ship.transform.position, ef.transform.position);
        Play.Do("key K", "wait 0.1");
        Assert.Empty(All("EF(Clone)"));
        Assert.Equal(4, All("explode(Clone)").Count);
        // The four kills drop two hpItems worth 1500 each and two upItems, each cutting the gun
        // interval by 0.05 from 0.5.
        Assert.Equal(2960f + 2 * 1500f, fighter.hp);
        Assert.Equal(0.5f - 2 * 0.05f, fighterGun.currentTime, 4);
    }

    [Fact]
    public void PickupsHealAndShortenTheGunIntervalThenRaiseTheUpgradeLevel()
    {
        Play.Start("fighter");
        EnemyAiMove drops = Waves.ufo.GetComponent<EnemyAiMove>();
        Put(drops.hpItem, 0, -8);
        Play.Do("wait 0.02");
        // One hpItem raises the starting 3000 to 4500.
        Assert.Equal("船隻耐久： 4500", Label("HPUi"));
        Assert.Empty(All("hpItem(Clone)"));
        for (int i = 1; i <= 8; i++)
        {
            Put(drops.upItem, 0, -8);
            Play.Do("wait 0.02");
            Assert.Equal(0.5f - 0.05f * i, fighterGun.currentTime, 4);
            // Eight upItems bring the interval from 0.5 down to 0.1 in 0.05 steps; the eighth also
            // sets newgun to 1.
            Assert.Equal(i < 8 ? 0 : 1, fighter.newgun);
        }
        Put(drops.upItem, 0, -8);
        Play.Do("wait 0.02");
        // A ninth upItem leaves the interval at its 0.1 floor and raises newgun to 2 instead.
        Assert.Equal(0.1f, fighterGun.currentTime);
        Assert.Equal(2, fighter.newgun);
        // The faster shots outlast the next shot's start.
        Play.Do("wait 0.2");
        Assert.Equal(19f, bullet.zs);
    }

    [Fact]
    public void HealingStopsAtTenThousand()
    {
        Play.Start("fighter");
        fighter.hp = 9000;
        Put(Waves.ufo.GetComponent<EnemyAiMove>().hpItem, 0, -8);
        Play.Do("wait 0.02");
        // 9000 plus 1500 would be 10500; the heal stops at 10000.
        Assert.Equal(10000f, fighter.hp);
    }

    [Fact]
    public void UpgradeLevelsUnlockTheSecondAndThirdGunThenTheEscortsWhoseShotsSeekEnemies()
    {
        Play.Start("fighter");
        Play.Do("wait 1");
        for (int level = 1; level <= 5; level++)
        {
            fighter.newgun = level;
            Play.Do("wait 0.6");
            HashSet<float> firing = new HashSet<float>();
            foreach (GameObject shot in All("bullet(Clone)")) firing.Add(shot.transform.position.x);
            // Distinct x positions count the guns: one at level 1, two at level 2 and three from
            // level 3; escort fighter1 joins at 4 and fighter2 at 5.
            Assert.Equal(level < 2 ? 1 : level < 3 ? 2 : 3, firing.Count);
            Assert.Equal(level >= 4, Play.Find("fighter1") != null);
            Assert.Equal(level >= 5, Play.Find("fighter2") != null);
        }
        Play.Do("wait 1.1");
        Assert.NotEmpty(All("Chasebullet(Clone)"));
        GameObject enemy = GameObject.FindGameObjectWithTag("EnemyU");
        foreach (GameObject shot in All("Chasebullet(Clone)"))
            Assert.Equal(enemy.transform.position, shot.GetComponent<UnityEngine.AI.NavMeshAgent>().destination);
    }

    [Fact]
    public void AStageBossShowsItsBarAndItsDeathGivesHpBombsAndTheNextLevel()
    {
        Play.Start("fighter");
        Waves.makeboss = 2;
        Spawn.move = 14;
        // makeboss 2 with step 14 spawns the level-0 boss within the first 6.1 s.
        Play.Do("wait 6.1");
        Slider bar = Play.Get<Slider>("BossUi");
        Assert.Equal(300f, bar.maxValue);
        Assert.NotNull(Play.Find("Spawn.bossName"));
        Play.Do("wait 8");
        Assert.InRange(bar.value, 10f, 290f);
        Play.Do("wait 12");
        Assert.Empty(All("boss(Clone)"));
        // Auto-fire alone kills it, and the reward is 1500 hp (3000 to 4500), two bombs (2 to 4)
        // and level 1.
        Assert.Equal(4500f, fighter.hp);
        Assert.Equal(4, fighter.boomnum);
        Assert.Equal(1, Spawn.level);
        Assert.True(boss2.lv1);
    }

    [Fact]
    public void EachBossDeathSetsTheNextLevelAndOnlyStageBossesReward()
    {
        Play.Start("fighter");
        GameObject[] bosses = { Waves.boss, Waves.bosS2, Waves.boss3 };
        // Killing boss, bosS2 and boss3 in turn sets the level to 1, 2 and back to 0, and sets lv1
        // to lv3 one by one.
        int[] levels = { 1, 2, 0 };
        for (int i = 0; i < 3; i++)
        {
            GameObject boss = Put(bosses[i], 0, 10);
            Play.Do("wait 0.02");
            boss.GetComponent<boss2>().TakeDamage(300);
            Play.Do("wait 0.02");
            Assert.Equal(levels[i], Spawn.level);
            Assert.Equal(new[] { true, i > 0, i > 1 }, new[] { boss2.lv1, boss2.lv2, boss2.lv3 });
        }
        Assert.True(Spawn.isWin);
        // Two rewards of 1500 hp and two bombs give 6000 and 6; the third kill sets isWin instead.
        Assert.Equal(6000f, fighter.hp);
        Assert.Equal(6, fighter.boomnum);
    }

    [Fact]
    public void TwoShotsThatHitABossInOneFrameKillItOnce()
    {
        Play.Start("fighter");
        GameObject shot = Play.Get<fighterGun>("fighterGun").gunbullet;
        GameObject[] bosses = { Waves.boss, Waves.Alien, Waves.boss3 };
        int[] levels = { 1, 2, 0 };
        for (int i = 0; i < 3; i++)
        {
            GameObject boss = Put(bosses[i], 0, 10);
            Play.Do("wait 0.02");
            // boss2.hp is static, so setting it covers the boss2 instance just put; the alien
            // keeps its own hp on a Boss component.
            boss2.hp = 10;
            if (i == 1) boss.GetComponent<Boss>().hp = 10;
            Put(shot, 0, 10);
            Put(shot, 0, 10);
            Play.Do("wait 0.02");
            // Both shots overlap the boss on the same frame; a double kill would show as a second
            // level step, a second reward or a second portal.
            Assert.Empty(All(boss.name));
            Assert.Equal(levels[i], Spawn.level);
        }
        Assert.Equal(6000f, fighter.hp);
        Assert.Equal(6, fighter.boomnum);
        Assert.Single(All("Portal(Clone)"));
    }

    [Fact]
    public void EscortShotsFiredWithNoEnemyLeftWaitAndThenSeekTheNextOne()
    {
        Play.Start("fighter");
        // CancelInvoke stops the spawner's scheduled waves and every EnemyU is destroyed, so the
        // escort's shots start with no target.
        Waves.CancelInvoke();
        foreach (GameObject enemy in World.Objects) if (enemy.tag == "EnemyU") Object.Destroy(enemy);
        fighter.newgun = 4;
        Play.Do("wait 1.2");
        Assert.NotEmpty(All("Chasebullet(Clone)"));
        Assert.Empty(World.Errors);
        GameObject ufo = Put(Waves.ufo, 5, 10);
        Play.Do("wait 0.1");
        foreach (GameObject chaser in All("Chasebullet(Clone)"))
            Assert.Equal(ufo.transform.position, chaser.GetComponent<UnityEngine.AI.NavMeshAgent>().destination);
    }

    [Fact]
    public void TheFinalBossLeavesAPortalThatWinsTheGame()
    {
        Play.Start("fighter");
        boss2.lv1 = boss2.lv2 = true;
        Spawn.level = 2;
        // At level 2, step 15 with makeboss 11 brings boss3 in the next wave.
        Spawn.move = 15;
        Waves.makeboss = 11;
        Play.Do("wait 6.1");
        Assert.NotNull(Play.Find("Spawn.bossName3"));
        Play.Do("wait 20");
        Assert.Empty(All("boss3(Clone)"));
        Assert.Null(Play.Find("BossUi"));
        Assert.Equal(new Vector3(0, 0, 10), Play.Find("Portal(Clone)").transform.position);
        // The portal sits at (0, 0, 10); two seconds of W carry the ship into it, which wins the
        // game and stops time.
        Play.Do("hold W", "wait 2");
        Assert.True(Spawn.Win);
        Assert.NotNull(Play.Find("Spawn.win"));
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void EnemyBulletsAndBeamsCostHpAndAtZeroTheLoseMenuStopsTime()
    {
        Play.Start("fighter");
        boss2.lv1 = boss2.lv2 = true;
        Spawn.level = 2;
        Play.Do("key Q", "wait 7.6");
        // The alien above the ship fires one burst of three straight down, then cools down.
        List<GameObject> burst = All("enemyBullet(Clone)").FindAll(b => Mathf.Abs(b.transform.position.x) < 0.01f);
        Assert.Equal(3, burst.Count);
        Play.Do("wait 1.2");
        // Three 10-point hits take the ship from 3000 to 2970.
        Assert.Equal("船隻耐久： 2970", Label("HPUi"));
        // The ship slides right and climbs into a beam, which costs 50 within a tenth of a second.
        Play.Do("hold D", "wait 0.14", "release D", "hold W", "wait 1.8", "release W");
        float hp = fighter.hp;
        Play.Do("wait 0.1");
        Assert.Equal(hp - 50f, fighter.hp);
        fighter.hp = 30;
        // At 30 hp, the next damage drops the ship to 0, removes it and opens the lose menu.
        Play.Do("wait 0.1");
        Assert.Equal("船隻耐久： 0", Label("HPUi"));
        Assert.Null(Play.Find("fighter"));
        Assert.NotNull(Play.Find("fighter.losemenu"));
        Assert.Equal(0f, Time.timeScale);
        Play.Do("click BackToMainMenu BackToMain");
        Assert.Equal("main", World.SceneName);
    }

    [Fact]
    public void AnAlienKilledByBulletsGivesTheShipHpAndBombs()
    {
        Play.Start("fighter");
        boss2.lv1 = boss2.lv2 = true;
        Spawn.level = 2;
        Play.Do("wait 6.1");
        Waves.CancelInvoke();
        Boss alien = Play.Get<Boss>("Alien(Clone)");
        // After a short move right, auto-fire wears the alien down; twenty more seconds kill it
        // for 1500 hp and two bombs.
        Play.Do("hold D", "wait 0.14", "release D", "wait 8");
        Assert.InRange(alien.hp, 10f, 290f);
        Play.Do("wait 12");
        Assert.Empty(All("Alien(Clone)"));
        Assert.Equal(4500f, fighter.hp);
        Assert.Equal(4, fighter.boomnum);
    }
}
