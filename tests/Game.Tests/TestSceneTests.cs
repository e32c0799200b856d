/*
 * Exercises the war-game scene. Tests set statics such as Resoure.x, HomeHp.x or EHome.soldier,
 * press buttons and keys, and let game time pass with "wait". They then read the static counters,
 * label texts, active-object counts and NavMeshAgent destinations. The counters are statics
 * (Soldier.x, FarmerNum.x, EHome.soldier) that Play.Start restores, so each test begins with one
 * soldier on each side. Label and Destination go through Play.Get, which fails the test when no
 * active object has the given name.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Xunit;

public class TestSceneTests
{
    static string Label(string name)
    {
        return Play.Get<Text>(name).text;
    }

    /// <summary>
    /// Reads where the unit was ordered to go rather than where it stands, so an order can be
    /// checked right away without waiting for the unit to arrive.
    /// </summary>
    static Vector3 Destination(string unit)
    {
        return Play.Get<NavMeshAgent>(unit).destination;
    }

    [Fact]
    public void TheWarGameStartsWithItsLabelsAndOneSoldierASide()
    {
        // The scene is entered through the menu rather than with Play.Start("TestScene"), so the
        // start values are checked as a player reaches them.
        Play.Start("MiniGameMenu");
        Play.Do("click MGM WarGame");
        Assert.Equal("TestScene", World.SceneName);
        Assert.Equal("資源數:10", Label("NumOfResource"));
        Assert.Equal("農民數:1", Label("FarmerNum"));
        Assert.Equal("主城耐久:3000", Label("HomeHp"));
        Assert.Equal("城墻耐久:0", Label("WallHp"));
        Assert.Equal(1f, Soldier.x);
        Assert.Equal(1, EHome.soldier);
        Assert.Equal(1, Play.Count("SoldierMove"));
        Assert.Equal(1, Play.Count("ESoldier"));
        Assert.NotNull(Play.Find("Make.wallUI"));
        Assert.Null(Play.Find("Make.bwallui"));
    }

    /// <summary>
    /// Columns: the button as object and method, its cost, the soldiers and farmers added to the
    /// counters, the clone name, the number of clones spawned, and the label prefix that button
    /// writes. Counters and spawns need not match: MakeE costs 20 and adds 10 to Soldier.x but
    /// spawns one clone, while MakeMS adds five and spawns five.
    /// </summary>
    [Theory]
    [InlineData("Make MakeS", 1, 1, 0, "SoldierMove(Clone)", 1, "資源數:")]
    [InlineData("Make MakeG", 3, 2, 0, "Guard(Clone)", 1, "資源數:")]
    [InlineData("Make MakeMS", 5, 5, 0, "SoldierMove(Clone)", 5, "資源數:")]
    [InlineData("Make MakeF", 1, 0, 1, "Farmer(Clone)", 1, "資源數:")]
    [InlineData("Make MakeE", 20, 10, 0, "SoldierMove(Clone)", 1, "資源數:")]
    [InlineData("Make MakeK", 5, 3, 0, "SoldierMove(Clone)", 1, "資源數:")]
    [InlineData("MakeFarmer MakeF", 1, 0, 1, "Farmer(Clone)", 1, "Resource:")]
    [InlineData("MakeGuard MakeS", 3, 1, 0, "Guard(Clone)", 1, "Resource:")]
    [InlineData("MakeMore MakemS", 5, 5, 0, "SoldierMove(Clone)", 5, "Resource:")]
    public void RecruitsCostAndCountAndSpawnAtTheFivePoints(string button, int cost, int soldiers, int farmers, string unit, int units, string label)
    {
        Play.Start("TestScene");
        // 30 covers every cost in the table, so each expected value is 30 minus the cost, for
        // example 25 for MakeMS.
        Resoure.x = 30;
        Play.Do("click " + button);
        Assert.Equal(30 - cost, Resoure.x);
        Assert.Equal(label + (30 - cost), Label("NumOfResource"));
        Assert.Equal(1 + soldiers, Soldier.x);
        Assert.Equal(1 + farmers, FarmerNum.x);
        Assert.Equal(units, Play.Count(unit));
        // Every spawned clone must stand at x close to -34 and on one of five z lanes, -8 to 8 in
        // steps of 4. Rounding absorbs small offsets.
        foreach (GameObject go in World.Objects)
        {
            if (go.name != unit) continue;
            Vector3 p = go.transform.position;
            Assert.InRange(p.x, -34.1f, -33.9f);
            Assert.Contains((float)System.Math.Round(p.z), new float[] { -8, -4, 0, 4, 8 });
        }
    }

    /// <summary>
    /// Each before value is one short of that button's cost. Some buttons add one resource on the
    /// failed press (MakeG at 2 ends at 3), others leave it unchanged (MakeMS at 4 stays at 4). In
    /// both cases nothing spawns and both counters stay at 1.
    /// </summary>
    [Theory]
    [InlineData("Make MakeS", 0, 1)]
    [InlineData("Make MakeG", 2, 3)]
    [InlineData("Make MakeK", 4, 5)]
    [InlineData("MakeGuard MakeS", 2, 3)]
    [InlineData("Make MakeMS", 4, 4)]
    [InlineData("Make MakeF", 0, 0)]
    [InlineData("Make MakeE", 19, 19)]
    [InlineData("MakeFarmer MakeF", 0, 0)]
    [InlineData("MakeMore MakemS", 4, 4)]
    public void APressTooPoorToRecruitGivesOneOrNothing(string button, int before, int after)
    {
        Play.Start("TestScene");
        Resoure.x = before;
        Play.Do("click " + button);
        Assert.Equal(after, Resoure.x);
        Assert.Equal(1f, Soldier.x);
        Assert.Equal(1f, FarmerNum.x);
        Assert.Equal(1, Play.Count("SoldierMove"));
        Assert.Equal(0, Play.Count("SoldierMove(Clone)") + Play.Count("Guard(Clone)") + Play.Count("Farmer(Clone)"));
    }

    [Fact]
    public void RepairAddsFifteenHundredForTwentyWhenAboveTwenty()
    {
        Play.Start("TestScene");
        Resoure.x = 20;
        // With exactly 20 the repair does nothing. With 21 it charges 20 and adds 1500, giving
        // 3000 + 1500 = 4500 hp and 21 - 20 = 1 resource.
        Play.Do("click Make repair");
        Assert.Equal(3000f, HomeHp.x);
        Resoure.x = 21;
        Play.Do("click Make repair");
        Assert.Equal(4500f, HomeHp.x);
        Assert.Equal("主城耐久:4500", Label("HomeHp"));
        Assert.Equal(1f, Resoure.x);
    }

    [Fact]
    public void TheWallIsBuiltThenStrengthenedAndFallsUnderBlows()
    {
        Play.Start("TestScene");
        Resoure.x = 20;
        // 20 is too little to build. At 45 the wall is built for 20 (label 25) with 1000 hp, and
        // wallUI is swapped for bwallui. The next press strengthens it by 500 for another 20,
        // leaving 5.
        Play.Do("click Make wall");
        Assert.Equal(0, Play.Count("Wall(Clone)"));
        Resoure.x = 45;
        Play.Do("click Make wall");
        Assert.Equal(1, Play.Count("Wall(Clone)"));
        Assert.Equal("城墻耐久:1000", Label("WallHp"));
        Assert.Equal("資源數:25", Label("NumOfResource"));
        Assert.Null(Play.Find("Make.wallUI"));
        Assert.NotNull(Play.Find("Make.bwallui"));
        Play.Do("click Make wall");
        Assert.Equal(1500f, Wall.hp);
        Assert.Equal("城墻耐久:1500", Label("WallHp"));
        Assert.Equal(5f, Resoure.x);
        Assert.Equal("資源數:5", Label("NumOfResource"));
        Assert.Equal(1, Play.Count("Wall(Clone)"));

        // The AI's soldier charges the Home through the wall, which hits back.
        ESoldier.move = true;
        // Waits in one-second steps, up to 60, until the first blow lands. One blow takes 10, and
        // the wall's return damage leaves the attacker at 250 hp or below.
        for (int i = 0; i < 60 && Wall.hp == 1500f; i++) Play.Do("wait 1");
        Assert.Equal(1490f, Wall.hp);
        Assert.Equal("城墻耐久:1490", Label("WallHp"));
        Assert.True(Play.Get<ESoldier>("ESoldier").hp <= 250f);
        // At 10 hp the next blow brings the wall down. The loop waits on Make.havewall, which
        // clears when the wall falls, and the build button returns.
        Wall.hp = 10;
        for (int i = 0; i < 60 && Make.havewall; i++) Play.Do("wait 1");
        Assert.Equal(0, Play.Count("Wall(Clone)"));
        Assert.Equal("城墻耐久:0", Label("WallHp"));
        Assert.NotNull(Play.Find("Make.wallUI"));
        Assert.Null(Play.Find("Make.bwallui"));
    }

    [Fact]
    public void FarmersReachTheMineAndEachAddsOneEveryFiveSeconds()
    {
        Play.Start("TestScene");
        // One farmer comes from each of the two recruiting scripts. Eight seconds is enough for
        // both to stand exactly on the Mine's position.
        Play.Do("click Make MakeF", "click MakeFarmer MakeF", "wait 8");
        foreach (GameObject go in World.Objects)
            if (go.name == "Farmer(Clone)") Assert.Equal(Play.Find("Mine").transform.position, go.transform.position);
        float before = Resoure.x;
        Play.Do("wait 5");
        // Two farmers at the mine give one resource each over five seconds, so the total is before
        // + 2, and the label follows.
        Assert.Equal(before + 2, Resoure.x);
        Assert.Equal("資源數:" + Resoure.x, Label("NumOfResource"));
    }

    [Fact]
    public void OrdersSendTheSoldiersAtTheEnemyItsBaseHomeOrTheRallyPoint()
    {
        Play.Start("TestScene");
        Vector3 enemy = Play.Find("ESoldier").transform.position;
        Vector3 eHome = Play.Find("EHome").transform.position;
        Vector3 home = Play.Find("Home").transform.position;
        Vector3 rally = Play.Find("gatherpo").transform.position;
        // Keys S, D and A, and the buttons getE, getEH and goB, aim at the enemy soldier, the AI
        // base and the rally point gatherpo. goH is checked by position after 10 seconds instead.
        Play.Do("key S");
        Assert.Equal(enemy, Destination("SoldierMove"));
        Play.Do("key D");
        Assert.Equal(eHome, Destination("SoldierMove"));
        Play.Do("key A");
        Assert.Equal(rally, Destination("SoldierMove"));
        Play.Do("click MoveButton getE");
        Assert.Equal(enemy, Destination("SoldierMove"));
        Play.Do("click MoveButton getEH");
        Assert.Equal(eHome, Destination("SoldierMove"));
        Play.Do("click MoveButton goH", "wait 10");
        Assert.Equal(home, Play.Find("SoldierMove").transform.position);
        Play.Do("click MoveButton goB");
        Assert.Equal(rally, Destination("SoldierMove"));
    }

    [Fact]
    public void SoldiersAndTheirEnemiesTradeBlowsOnContact()
    {
        Play.Start("TestScene");
        Play.Do("key S", "wait 14");
        SoldierMove soldier = Play.Get<SoldierMove>("SoldierMove");
        // After 14 seconds the enemy soldier has taken exactly one blow of 10 (300 to 290).
        Assert.Equal(290f, Play.Get<ESoldier>("ESoldier").hp);
        // The player's soldier loses 10 for each AI unit it has hurt, counted as an ESoldier below
        // 300 or an EGuard below 120. With two hurt units it should be at 280.
        int hurt = 0;
        foreach (GameObject go in World.Objects)
        {
            if (go.GetComponent<ESoldier>() != null && go.GetComponent<ESoldier>().hp < 300f) hurt++;
            if (go.GetComponent<EGuard>() != null && go.GetComponent<EGuard>().hp < 120f) hurt++;
        }
        Assert.Equal(300f - 10 * hurt, soldier.hp);
        float hp = soldier.hp;
        // In the charge on the base, one blow takes EHome from 3000 to 2990 while the defenders
        // take at least 50 from the soldier.
        Play.Do("key D", "wait 6");
        Assert.Equal(2990f, EHome.hp);
        Assert.True(soldier.hp <= hp - 50f);
    }

    [Fact]
    public void DeadUnitsLeaveAndLowerTheCountsNeverBelowZero()
    {
        Play.Start("TestScene");
        // With 10 hp, each side dies to a single blow.
        Play.Get<ESoldier>("ESoldier").hp = 10;
        Play.Get<SoldierMove>("SoldierMove").hp = 10;
        Play.Do("key S");
        int aiArmy = EHome.soldier;
        // Records EHome.soldier before each wait, so when ESoldier vanishes, aiArmy holds the
        // count from just before the death. The limit of 1000 frames of 0.02 s caps the wait at 20
        // seconds.
        for (int i = 0; i < 1000 && Play.Find("ESoldier") != null; i++)
        {
            aiArmy = EHome.soldier;
            Play.Do("wait 0.02");
        }
        Assert.Equal(aiArmy - 1, EHome.soldier);
        Assert.Null(Play.Find("SoldierMove"));
        Assert.Equal(0f, Soldier.x);
        Assert.Equal("士兵數:0", Label("Soldier"));

        // A soldier that dies while the count is already 0 leaves it at 0.
        Play.Do("click Make MakeS");
        // Soldier.x is forced to 0 before this soldier dies, so the check shows the decrement
        // stops at 0 rather than reaching -1.
        Soldier.x = 0;
        Play.Get<SoldierMove>("SoldierMove(Clone)").hp = 10;
        Play.Do("key S", "wait 20");
        Assert.Null(Play.Find("SoldierMove(Clone)"));
        Assert.Equal(0f, Soldier.x);
    }

    [Fact]
    public void AnAttackOrderReaimsOnceASecondHoweverLongItStandsOrOftenItIsGiven()
    {
        Play.Start("TestScene");
        // The enemy walks, so each re-aim shows as a new destination.
        ESoldier.move = true;
        // Three attack orders are given 0.3 s apart, then the next second is sampled. Repeated
        // orders still give only one re-aim in that second.
        Play.Do("key S", "wait 0.3", "key S", "wait 0.3", "key S", "wait 0.1");
        Assert.Equal(1, ReaimsInASecond());
        // Switching to the rally point and back by button gives the same single re-aim per second.
        Play.Do("key A", "click MoveButton getE", "wait 0.1");
        Assert.Equal(1, ReaimsInASecond());
    }

    /// <summary>
    /// Samples 50 frames of 0.02 s, one second in all, counting the frames after which the
    /// soldier's destination moved.
    /// </summary>
    static int ReaimsInASecond()
    {
        int reaims = 0;
        for (int frame = 0; frame < 50; frame++)
        {
            Vector3 before = Destination("SoldierMove");
            Play.Do("wait 0.02");
            if (Destination("SoldierMove") != before) reaims++;
        }
        return reaims;
    }

    [Fact]
    public void WithNoUnitLeftOnTheOtherSideOrdersAndNewUnitsStillWork()
    {
        // The AI's units are all dead before its next recruit.
        Play.Start("TestScene");
        // Object.Destroy takes effect at the end of a frame, so a short wait runs before the order
        // is given.
        Object.Destroy(Play.Find("ESoldier"));
        Play.Do("wait 0.1", "key D");
        Assert.Equal(Play.Find("EHome").transform.position, Destination("SoldierMove"));
        // With no enemy soldier left, the new soldier ordered to attack heads for gatherpo, and
        // nothing is logged to World.Errors.
        Play.Do("click Make MakeS", "key S", "wait 1.1");
        Assert.Equal(Play.Find("gatherpo").transform.position, Destination("SoldierMove(Clone)"));
        Assert.Empty(World.Errors);

        // The player's units are all dead when the AI recruits.
        Play.Start("TestScene");
        // The mirror case: after six seconds the AI's next recruit heads for egatherPo, with no
        // player soldier to fight.
        Object.Destroy(Play.Find("SoldierMove"));
        Play.Do("wait 6");
        Assert.Equal(Play.Find("egatherPo").transform.position, Destination("ESoldier(Clone)"));
        Assert.Empty(World.Errors);
    }

    [Fact]
    public void AUnitStruckByManyAtOnceDiesOnceAndLowersItsArmyOnce()
    {
        // Six soldiers charge together from the rally point into the AI's gathered army.
        Play.Start("TestScene", 2);
        // MakeMS adds five to the starting soldier, so six charge after gathering for five seconds
        // and marching for eleven.
        Play.Do("click Make MakeMS", "wait 5", "key S", "wait 11");
        foreach (GameObject go in World.Objects)
        {
            if (go.GetComponent<ESoldier>() != null) go.GetComponent<ESoldier>().hp = 10;
            if (go.GetComponent<EGuard>() != null) go.GetComponent<EGuard>().hp = 10;
        }
        // Dropping every AI unit and one player soldier to 10 hp makes many one-blow kills land at
        // the same moment.
        Play.Get<SoldierMove>("SoldierMove").hp = 10;
        Play.Do("wait 3");
        Assert.Null(Play.Find("SoldierMove"));
        // Six soldiers minus the one killed leaves 5.
        Assert.Equal(5f, Soldier.x);
        // EHome.soldier must equal the sum of esnum over the surviving AI units, which shows each
        // death took off its own share exactly once.
        int army = 0;
        foreach (GameObject go in World.Objects)
        {
            if (go.GetComponent<ESoldier>() != null) army += go.GetComponent<ESoldier>().esnum;
            if (go.GetComponent<EGuard>() != null) army += go.GetComponent<EGuard>().esnum;
        }
        Assert.Equal(army, EHome.soldier);
    }

    [Fact]
    public void RoadblocksStandInWhileAnArmyHasNoSoldiers()
    {
        Play.Start("TestScene");
        Play.Get<SoldierMove>("SoldierMove").hp = 10;
        // The only soldier dies in the first exchange, leaving Soldier.x at 0 and at least one
        // FakeTarget in its place.
        Play.Do("key S", "wait 14");
        Assert.Equal(0f, Soldier.x);
        Assert.True(Play.Count("FakeTarget(Clone)") >= 1);
        // A single recruit removes every FakeTarget within 0.1 s.
        Play.Do("click Make MakeS", "wait 0.1");
        Assert.Equal(0, Play.Count("FakeTarget(Clone)"));
        // The AI side follows its counter alone: a count of 0 brings exactly one EFakeTarget, and
        // a count of 1 removes it.
        EHome.soldier = 0;
        Play.Do("wait 0.1");
        Assert.Equal(1, Play.Count("EFakeTarget(Clone)"));
        EHome.soldier = 1;
        Play.Do("wait 0.1");
        Assert.Equal(0, Play.Count("EFakeTarget(Clone)"));
    }

    [Fact]
    public void TheAiRecruitsFarmersEarnsByThemAndBuildsAndRepairsItsWall()
    {
        Play.Start("TestScene");
        EHome ai = Play.Get<EHome>("EHome");
        // After 9.5 seconds the AI has at least three farmers.
        Play.Do("wait 9.5");
        Assert.True(Play.Count("EFarmer(Clone)") >= 3);
        int before = ai.EResoure;
        Play.Do("wait 1");
        // Each second the AI earns 1 plus 1 per farmer, so with three farmers it gains 4.
        Assert.Equal(before + 1 + Play.Count("EFarmer(Clone)"), ai.EResoure);
        // Exactly one of two things holds: a wall clone stands, or EHome.havewall is false.
        Assert.Equal(1, Play.Count("EWall(Clone)") + (EHome.havewall ? 0 : 1));
        // Once the AI has resources, it builds a wall within 2 s, adds 500 to a damaged wall (400
        // to 900), and repairs its base from 1000 to 2500 within 30 s.
        ai.EResoure = 100;
        Play.Do("wait 2");
        Assert.True(EHome.havewall);
        Assert.Equal(1, Play.Count("EWall(Clone)"));
        EWall.hp = 400;
        Play.Do("wait 2");
        Assert.Equal(900f, EWall.hp);
        EHome.hp = 1000;
        ai.EResoure = 100;
        Play.Do("wait 30");
        Assert.Equal(2500f, EHome.hp);
        // mi starts at 1, so the cap of five leaves four farmers while the AI is rich.
        Assert.Equal(4, Play.Count("EFarmer(Clone)"));
    }

    [Fact]
    public void TheAiAttacksWithABigArmyOrWhenTimeRunsOut()
    {
        Play.Start("TestScene");
        Vector3 rally = Play.Find("egatherPo").transform.position;
        // Until the AI army reaches 50 (checked every half second, for up to 100 s), ESoldier
        // stays at egatherPo and move stays false. Within 4 s after that, it marches.
        for (int i = 0; i < 200 && EHome.soldier < 50; i++)
        {
            Assert.False(ESoldier.move);
            Assert.Equal(rally, Play.Find("ESoldier").transform.position);
            Play.Do("wait 0.5");
        }
        Play.Do("wait 4");
        Assert.True(ESoldier.move);
        Assert.NotEqual(rally, Play.Find("ESoldier").transform.position);

        // With the army kept small, the attack comes when time (120 s) runs out.
        Play.Start("TestScene");
        // EHome.soldier is forced back to 1 every second so the army-size trigger never fires.
        for (int i = 0; i < 119; i++)
        {
            EHome.soldier = 1;
            Play.Do("wait 1");
        }
        Assert.False(ESoldier.move);
        Play.Do("wait 1.1");
        Assert.True(ESoldier.move);
    }

    [Fact]
    public void DestroyingTheAiBaseWinsAndLosingTheHomeLoses()
    {
        Play.Start("TestScene");
        // At 10 hp the base falls to the first blows from the soldier sent by getEH.
        EHome.hp = 10;
        Play.Do("click MoveButton getEH", "wait 20");
        Assert.Null(Play.Find("EHome"));
        Assert.NotNull(Play.Find("EHome.WinMenuUI"));
        // The win pauses the game with timeScale 0 and shows the win menu on EHome.
        Assert.Equal(0f, Time.timeScale);
        Play.Do("click BackToMainMenu BackToMain");
        Assert.Equal("main", World.SceneName);
        Play.Start("TestScene");
        // goB holds the player's army at the rally point, so the AI's attack wears down a Home of
        // 100 hp. The loop waits up to 200 s.
        HomeHp.x = 100;
        Play.Do("click MoveButton goB");
        for (int i = 0; i < 200 && Play.Find("Home") != null; i++) Play.Do("wait 1");
        Assert.Null(Play.Find("Home"));
        Assert.Equal("主城耐久:0", Label("HomeHp"));
        Assert.NotNull(Play.Find("Home.LoseMenuUI"));
        Assert.Equal(0f, Time.timeScale);
        // No Play.Start is used here, so the return through the menus must itself reset timeScale
        // and SoldierMove.gob.
        Play.Do("click BackToMainMenu BackToMain", "click MainMenu StartGame", "click MGM WarGame");
        Assert.Equal("TestScene", World.SceneName);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(SoldierMove.gob);
    }

    [Fact]
    public void TheFinalBlastHidesTheUiWipesAllHpAndReachesThinkForADraw()
    {
        // A Home that holds out against the AI's attacks until the blast.
        Play.Start("TestScene");
        // A Home this strong lasts until the blast. At 299 s the Canvas and both AllHp objects are
        // still there. By 309 s they are gone, the EndCube has grown past 20, and the draw menu
        // has paused the game.
        HomeHp.x = 100000;
        Play.Do("wait 299");
        Assert.NotNull(Play.Find("Canvas"));
        Assert.Equal(2, Play.Count("AllHp"));
        Play.Do("wait 10");
        Assert.Null(Play.Find("Canvas"));
        Assert.True(Play.Find("EndCube(Clone)").transform.localScale.x > 20f);
        Assert.Equal(0, Play.Count("AllHp"));
        Assert.NotNull(Play.Find("Think.DrawMenuUI"));
        Assert.Equal(0f, Time.timeScale);
        Play.Do("click BackToMainMenu BackToMain");
        Assert.Equal("main", World.SceneName);
    }

    [Fact]
    public void CameraButtonsMoveOneStepAndTheSunTurns()
    {
        Play.Start("TestScene");
        Transform cam = Play.Find("MoveCamera").transform;
        // Each camera button moves the camera by 10. Up then Left gives (-10, 40, -30), and Right
        // then Down returns it to (0, 30, -30).
        Play.Do("click MoveCamera MoveUp", "click MoveCamera MoveLeft");
        Assert.Equal(new Vector3(-10, 40, -30), cam.position);
        Play.Do("click MoveCamera MoveRight", "click MoveCamera MoveDwon");
        Assert.Equal(new Vector3(0, 30, -30), cam.position);
        float before = Play.Find("Sun").transform.eulerAngles.x;
        Play.Do("wait 1");
        // The sun turns 10 degrees per second, checked to one decimal place.
        Assert.Equal(before + 10f, Play.Find("Sun").transform.eulerAngles.x, 1);
    }
}
