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
        return Object.Instantiate(prefab, new Vector3(x, 0, z), Quaternion.Euler(0, 180, 0));
    }

    [Fact]
    public void WasdFliesTenUnitsASecondWithTheTurnAnimations()
    {
        Play.Start("fighter");
        Animator anim = Ship.anim;
        Play.Do("hold W", "wait 0.98");
        Assert.Equal(2f, Ship.transform.position.z, 2);
        Assert.True(anim.GetBool("TurnL") && !anim.GetBool("IDLE"));
        Play.Do("release W");
        Assert.True(anim.GetBool("IDLE") && !anim.GetBool("TurnL"));
        Play.Do("hold S", "wait 0.48");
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
        Assert.Equal(7.5f, shots[0].transform.position.z - shots[1].transform.position.z, 1);
        Play.Do("key Q", "wait 2");
        Assert.Equal("自動射擊：關閉", Label("AutoShootUi"));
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
            Assert.InRange(shot.transform.position.z, -7f, 20f);
        }
        float ufo = Play.Get<EnemyAiMove>("ufo(Clone)").hp, ufo3 = Play.Get<EnemyAiMove>("ufo3(Clone)").hp;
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
        Assert.True(All("enemyBullet(Clone)").Count < shots);
        Assert.Equal("破壞衝擊彈數量： 1", Label("BombUi"));
        Assert.Equal(200f, Play.Get<EnemyAiMove>("ufo(Clone)").hp);
        Assert.Equal(200f, Play.Get<EnemyAiMove>("ufo3(Clone)").hp);
        foreach (GameObject shot in All("enemyBullet(Clone)"))
            Assert.True((shot.transform.position - Ship.transform.position).magnitude > 20f);
        Play.Do("key K", "key K");
        Assert.Equal(0, fighter.boomnum);
        Assert.Equal("破壞衝擊彈數量： 0", Label("BombUi"));
        Assert.Equal(2, All("Bomb(Clone)").Count);
    }

    [Fact]
    public void WavesFollowTheLevelScheduleEverySixSeconds()
    {
        Play.Start("fighter", 1);
        Assert.Equal(new[] { 1, 1 }, new[] { All("ufo(Clone)").Count, All("ufo3(Clone)").Count });
        Assert.Empty(All("ufo5(Clone)"));
        Play.Start("fighter", 14);
        Assert.Single(All("ufo5(Clone)"));
        Play.Do("key Q", "wait 0.1");
        Spawn spawn = Waves;
        string[] ufos = { "ufo(Clone)", "ufo2(Clone)", "ufo3(Clone)", "ufo4(Clone)", "boss(Clone)" };
        Spawn.move = 4;
        Assert.Equal(new[] { 1, 1, 1, 1, 0 }, NextWave(ufos));
        Spawn.move = 9;
        Assert.Equal(new[] { 2, 1, 2, 1, 0 }, NextWave(ufos));
        spawn.makeboss = 2;
        Spawn.move = 14;
        Assert.Equal(new[] { 0, 0, 0, 0, 1 }, NextWave(ufos));
        Assert.NotNull(Play.Find("BossUi"));
        Assert.NotNull(Play.Find("Spawn.bossName"));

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
        Spawn.move = 12;
        Assert.Equal(new[] { 0, 1, 0, 0 }, NextWave(stage3));
        Assert.Equal(new[] { 0, 0, 1, 0 }, NextWave(stage3));
        spawn.makeboss = 11;
        Assert.Equal(new[] { 2, 0, 0, 1 }, NextWave(stage3));
        Assert.NotNull(Play.Find("Spawn.bossName3"));
    }
}
