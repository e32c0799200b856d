using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Xunit;

public class ArenaTests
{
    /// <summary>Starts at the mini-game menu and picks the weapon: B the sword, R the lance.</summary>
    static void Arena(string weapon)
    {
        Play.Start("MiniGameMenu");
        Play.Do("click MGM AAWC" + weapon);
    }

    static string Fighter(string weapon)
    {
        return weapon == "B" ? "PlayerCon(Clone)" : "LancePlayer(Clone)";
    }

    static string State(string weapon)
    {
        return Play.Get<Animator>(Fighter(weapon)).CurrentState;
    }

    [Theory]
    [InlineData("B", 1)]
    [InlineData("R", 2)]
    public void TheChosenWeaponSpawnsItsFighterAtTheSpawnPoint(string weapon, int wType)
    {
        Arena(weapon);
        Assert.Equal("AA", World.SceneName);
        Assert.Equal(wType, ChooseW.wType);
        Assert.Equal(1, Play.Count(Fighter(weapon)));
        Assert.Equal(0, Play.Count(Fighter(weapon == "B" ? "R" : "B")));
        Assert.Equal(Play.Find("ChooseW.spawn").transform.position, Play.Find(Fighter(weapon)).transform.position);
        Assert.Same(Play.Find(Fighter(weapon)), GameObject.FindGameObjectWithTag("Player"));
    }

    [Theory]
    [InlineData("B", 1, "PLatk1")]
    [InlineData("B", 2, "PLatk2")]
    [InlineData("B", 3, "PLatk3")]
    [InlineData("B", 4, "PLatk3")]
    [InlineData("R", 2, "LLAtk2")]
    [InlineData("R", 5, "LLAtk3")]
    public void ClicksWithinRestTimePickTheComboStepPlayedWhenTheyStop(string weapon, int clicks, string step)
    {
        Arena(weapon);
        for (int i = 0; i < clicks; i++) Play.Do("mouse 0");
        Play.Do("wait 0.4");
        Assert.Equal("", State(weapon));
        Play.Do("wait 0.1");
        Assert.Equal(step, State(weapon));
        // once the clip has played the fighter is idle, and a single click starts the chain again
        Play.Do("wait 1");
        Assert.Equal(weapon == "B" ? "PIdle" : "LIdle", State(weapon));
        Play.Do("mouse 0", "wait 0.5");
        Assert.Equal(weapon == "B" ? "PLatk1" : "LLAtk1", State(weapon));
    }

    [Theory]
    [InlineData("B", "Space", "PHatk1")]
    [InlineData("B", "W", "PHatk1")]
    [InlineData("R", "Space", "LHatk")]
    [InlineData("R", "W", "LHatk")]
    public void SpaceWithAClickOrAClickWhileWalkingPlaysTheHeavyAttack(string weapon, string key, string heavy)
    {
        Arena(weapon);
        Play.Do("hold " + key, "mouse 0");
        Assert.Equal(heavy, State(weapon));
        Play.Do("release " + key, "wait 0.5");
        Assert.Equal(heavy, State(weapon));
    }

    static float Def(string weapon)
    {
        return weapon == "B" ? Play.Get<PlayerCon>(Fighter(weapon)).def : Play.Get<LancePlayer>(Fighter(weapon)).def;
    }

    [Theory]
    [InlineData("B", "PGuard", 2975f)]
    [InlineData("R", "LGuard", 3000f)]
    public void RightClickGuardsWithDefence25UntilTheButtonIsReleased(string weapon, string guard, float hp)
    {
        Arena(weapon);
        Play.Do("hold mouse1");
        Assert.Equal(guard, State(weapon));
        Assert.Equal(25f, Def(weapon));
        // the dummy's hit of 50 costs the guarding sword fighter 25
        Play.Do("hold W", "wait 1.2", "release W");
        Assert.Equal(hp, weapon == "B" ? PlayerCon.hp : LancePlayer.hp);
        // letting go of the button ends the guard; L plays no part
        Play.Do("release mouse1");
        Assert.Equal(0f, Def(weapon));
    }

    [Fact]
    public void EveryHitCostsHitLessDefenceLessArmourAndZeroHpKills()
    {
        Arena("B");
        PlayerCon sword = Play.Get<PlayerCon>("PlayerCon(Clone)");
        sword.def = 25;
        PlayerCon.armordef = 10;
        sword.TakeDamage(50);
        Assert.Equal(2985f, PlayerCon.hp);
        // a hit below defence and armour does no harm, it does not heal
        sword.TakeDamage(20);
        Assert.Equal(0f, sword.totalhit);
        Assert.Equal(2985f, PlayerCon.hp);
        sword.TakeDamage(3100);
        Assert.Equal(0f, PlayerCon.hp);
        Assert.True(PlayerCon.dead);

        Arena("R");
        LancePlayer lance = Play.Get<LancePlayer>("LancePlayer(Clone)");
        lance.def = 25;
        LancePlayer.armordef = 5;
        lance.TakeDamage(50);
        Assert.Equal(20f, lance.totalhit);
        Assert.Equal(2980f, LancePlayer.hp);
        lance.TakeDamage(20);
        Assert.Equal(2980f, LancePlayer.hp);
        Assert.False(LancePlayer.dead);
    }

    [Theory]
    [InlineData("B", 10f)]
    [InlineData("R", 120f)]
    public void WAndSWalkADTurnAndShiftWithWRunsAt10(string weapon, float turnSpeed)
    {
        Arena(weapon);
        Transform t = Play.Find(Fighter(weapon)).transform;
        Play.Do("hold S", "wait 0.48", "release S");
        Assert.Equal(-2.5f, t.position.z, 3);
        Play.Do("hold D", "wait 0.48", "release D");
        Assert.Equal(turnSpeed * 0.5f, t.eulerAngles.y, 2);
        Play.Do("hold A", "wait 0.48", "release A");
        Assert.Equal(0f, t.eulerAngles.y, 2);
        Play.Do("hold W", "wait 0.48", "release W");
        Assert.Equal(0f, t.position.z, 3);
        Play.Do("hold LeftShift", "hold W", "wait 0.5", "release W");
        Assert.Equal(5.1f, t.position.z, 3);
        Assert.Equal(10, weapon == "B" ? Play.Get<PlayerCon>(Fighter(weapon)).walkspeed : Play.Get<LancePlayer>(Fighter(weapon)).walkspeed);
        // Shift let go after W: the next walk forward is back at 5 after its first frame, a walk back at 5
        Play.Do("release LeftShift", "hold W", "wait 0.48", "release W");
        Assert.Equal(7.7f, t.position.z, 3);
        Play.Do("hold LeftShift", "hold W", "release W", "release LeftShift", "hold S", "wait 0.48", "release S");
        Assert.Equal(5.3f, t.position.z, 3);
    }

    [Fact]
    public void TheSwordHurtsTheDummiesAndTouchingOneCostsTheSwordFighter50()
    {
        Arena("B");
        Play.Do("hold W", "wait 0.9");
        Assert.Equal(10f, TestEnemy.hp);
        Assert.Equal(3000f, PlayerCon.hp);
        Play.Do("wait 0.2", "release W");
        Assert.Equal(2950f, PlayerCon.hp);
        Assert.Equal(1, Play.Count("TestEnemy"));
        Play.Do("hold S", "wait 0.5", "release S");
        Assert.Equal(10f, TestEnemy.hp);
        Play.Do("hold W", "wait 0.3");
        Assert.Equal(0f, TestEnemy.hp);
        Assert.Equal(0, Play.Count("TestEnemy"));

        TEnemyHp dummy = Play.Get<TEnemyHp>("TEnemyHp");
        dummy.TakeDamage(PlayerSword.atk);
        Play.Do("wait 0.02");
        Assert.Equal(10f, dummy.hp);
        Assert.Equal(1, Play.Count("TEnemyHp"));
        dummy.TakeDamage(PlayerSword.atk);
        Play.Do("wait 0.02");
        Assert.Equal(0f, dummy.hp);
        Assert.Equal(0, Play.Count("TEnemyHp"));
    }

    [Fact]
    public void EnemySwordsmenChaseInsideTheZoneAndViewAndStopWhenHeLeaves()
    {
        Arena("B");
        Transform near = null, far = null;
        foreach (GameObject go in World.Objects)
            if (go.name == "EnemySword") { if (near == null) near = go.transform; else far = go.transform; }
        Play.Do("hold S", "wait 0.8");
        Assert.False(EnemySword.isFind);
        Play.Do("wait 0.4", "release S", "wait 2");
        Transform fighter = Play.Find("PlayerCon(Clone)").transform;
        Assert.True(EnemySword.isFind);
        Assert.Equal(fighter.position, near.position);
        Assert.Equal(new Vector3(-8, 0, -10), far.position);
        Play.Do("hold W", "wait 1", "release W");
        Assert.False(EnemySword.isFind);
        Vector3 left = near.GetComponent<NavMeshAgent>().destination;
        Play.Do("wait 2");
        Assert.Equal(left, near.position);
        Assert.True(Vector3.Distance(fighter.position, near.position) > 3f);
    }

    [Theory]
    [InlineData("B", "W", 1.2f, 2950f)]
    [InlineData("R", "S", 3f, 0f)]
    public void TheHealthBarShowsTheChosenFightersHpOutOf3000(string weapon, string key, float seconds, float hp)
    {
        Arena(weapon);
        Slider bar = Play.Get<Slider>("PlayerHpUi.sl");
        Play.Do("wait 0.02");
        Assert.Equal(3000f, bar.value);
        Play.Do("hold " + key, "wait " + seconds, "release " + key);
        Assert.Equal(hp, bar.value);
        Assert.Equal(3000f, bar.maxValue);
    }

    [Fact]
    public void TheSwordFightersDeathShowsTheDeathScreenThenRespawnsHimWithFullHp()
    {
        Arena("B");
        Play.Do("hold S", "wait 3", "release S");
        Assert.True(PlayerCon.dead);
        Assert.Equal("PDead", State("B"));
        Play.Do("wait 0.5");
        Assert.Null(Play.Find("DeadUi.Deadui"));
        Play.Do("wait 1");
        Assert.NotNull(Play.Find("DeadUi.Deadui"));
        Play.Do("wait 2");
        Assert.Null(Play.Find("DeadUi.Deadui"));
        Assert.Equal(1, Play.Count("PlayerCon(Clone)"));
        Assert.Equal(Vector3.zero, Play.Find("PlayerCon(Clone)").transform.position);
        Assert.False(PlayerCon.dead);
        Assert.Equal(3000f, PlayerCon.hp);
        Assert.Equal(3000f, Play.Get<Slider>("PlayerHpUi.sl").value);
        Assert.False(ChooseW.respawn);
    }

    [Fact]
    public void TheLanceFighterDiesInThePitAndStaysDeadUntilALaterVisit()
    {
        Arena("R");
        Play.Do("hold S", "wait 3", "release S", "wait 5");
        Assert.True(LancePlayer.dead);
        Assert.Equal("LDead", State("R"));
        Assert.Equal(1, Play.Count("LancePlayer(Clone)"));
        Assert.Null(Play.Find("DeadUi.Deadui"));
        // a later visit through the menu brings a live lance fighter with full hp
        Play.Do("key Escape", "click AAPause LoadMenu", "click MGM AAWCR", "wait 0.1");
        Assert.False(LancePlayer.dead);
        Assert.Equal("", State("R"));
        Assert.Equal(3000f, Play.Get<Slider>("PlayerHpUi.sl").value);
    }

    [Fact]
    public void EscapePausesAndFreesTheCursorAndTheMenuResumesLoadsOrQuits()
    {
        Arena("B");
        Transform cam = Play.Find("MouseOperationCameraRotationFovMove").transform;
        Play.Do("key Escape", "axis \"Mouse X\" 1", "wait 0.1");
        Assert.NotNull(Play.Find("AAPause.pauseMenuUI"));
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Cursor.visible);
        Assert.Equal(CursorLockMode.Confined, Cursor.lockState);
        Assert.Equal(0f, cam.eulerAngles.y, 2);
        Play.Do("key Escape");
        Assert.Null(Play.Find("AAPause.pauseMenuUI"));
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Cursor.visible);
        Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
        Assert.Equal(5f, cam.eulerAngles.y, 2);
        Play.Do("key Escape", "click AAPause Resume");
        Assert.Equal(1f, Time.timeScale);
        Assert.False(AAPause.GameIsPaused);
        Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
        Play.Do("key Escape", "click AAPause LoadMenu");
        Assert.Equal("MiniGameMenu", World.SceneName);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(AAPause.GameIsPaused);
        Arena("R");
        Play.Do("key Escape", "click AAPause QuitGame");
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void MouseTurnsTheCameraWithTheVerticalAngleHeldWithinMinus20To80()
    {
        Arena("B");
        Transform cam = Play.Find("MouseOperationCameraRotationFovMove").transform;
        Play.Do("axis \"Mouse X\" -1", "wait 0.1");
        Assert.Equal(335f, cam.eulerAngles.y, 2);
        Play.Do("axis \"Mouse X\" 0", "axis \"Mouse Y\" 1", "wait 1");
        Assert.Equal(20f, cam.eulerAngles.x, 2);
        Play.Do("axis \"Mouse Y\" -1", "wait 2");
        Assert.Equal(280f, cam.eulerAngles.x, 2);
        Assert.Equal(335f, cam.eulerAngles.y, 2);
    }
}
