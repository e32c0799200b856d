/*
 * Drives the start menu and the mini-game menu through Play. Each test starts a scene with
 * PlayerPrefs cleared, clicks buttons with "object method" commands, then checks the loaded scene
 * name, the saved PlayerPrefs keys and which named objects are active. The flags chain across
 * scenes: GoTow writes "showload", and a later Restart that keeps PlayerPrefs shows the main
 * menu's load button. Panels and pages are checked through Play.Find, which only sees active
 * objects, so null means hidden or gone.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    [Fact]
    public void NewGameLoadsTheMiniGameMenuAndErasesTheSave()
    {
        Play.Start("main");
        // Both keys are seeded so the new-game press has a save to erase. A result of 0 is also
        // what PlayerPrefs.GetInt returns for a missing key, so the checks pass whether the keys
        // are zeroed or deleted.
        PlayerPrefs.SetInt("showload", 1);
        PlayerPrefs.SetInt("BigBank", 500);
        Play.Do("click MainMenu StartGame");
        Assert.Equal("MiniGameMenu", World.SceneName);
        Assert.Equal(0, PlayerPrefs.GetInt("showload"));
        Assert.Equal(0, PlayerPrefs.GetInt("BigBank"));
    }

    [Fact]
    public void ContinueShowsOnlyOnceASaveExistsAndKeepsIt()
    {
        Play.Start("main");
        // Start cleared PlayerPrefs, so the load button must not be shown yet.
        Assert.Null(Play.Find("MainMenu.loadGameData"));
        // StartGame followed by GoTow is the path that writes the "showload" flag.
        Play.Do("click MainMenu StartGame", "click MGM GoTow");
        PlayerPrefs.SetInt("BigBank", 500);
        // Restart, unlike Start, keeps PlayerPrefs, so the flag and the bank from this run carry
        // into the new start of the main scene.
        Play.Restart("main");
        Assert.NotNull(Play.Find("MainMenu.loadGameData"));
        // StartAndLoad, unlike StartGame, must leave BigBank at 500.
        Play.Do("click MainMenu StartAndLoad");
        Assert.Equal("MiniGameMenu", World.SceneName);
        Assert.Equal(500, PlayerPrefs.GetInt("BigBank"));
    }

    [Fact]
    public void GoTowSavesTheFlagThatShowsTheLoadButtonNextStart()
    {
        Play.Start("MiniGameMenu");
        Play.Do("click MGM GoTow");
        Assert.Equal(1, PlayerPrefs.GetInt("showload"));
    }

    [Fact]
    public void QuitPrintsAndEndsTheRun()
    {
        Play.Start("main");
        System.IO.StringWriter output = new System.IO.StringWriter();
        System.IO.TextWriter console = System.Console.Out;
        // Console output is captured so the printed quit message can be checked. The finally block
        // restores the real writer even if the click throws, so later tests print normally.
        System.Console.SetOut(output);
        try { Play.Do("click MainMenu QuitGame"); } finally { System.Console.SetOut(console); }
        Assert.True(Application.quitRequested);
        Assert.Contains("Quitting game", output.ToString());
    }

    [Fact]
    public void GamePanelsOpenAndClose()
    {
        Play.Start("MiniGameMenu");
        // Each row holds the open button, the close button and the panel's active-object name.
        string[,] panels = {
            { "OpenWarGameMenu", "CloseWarGameMenu", "MGM.Wg" }, { "OpenDropBall", "CloseDropBall", "MGM.Db" },
            { "OpenFighterMenu", "CloseFighterMenu", "MGM.Fi" }, { "OpenFighterTu", "CloseFighterTu", "MGM.Fitu" },
            { "OpenAAMenu", "CloseAAMenu", "MGM.Aa" }, { "AAWopen", "AAWclose", "MGM.Aaw" },
            { "OpenTdmenu", "CloseTdmenu", "MGM.Td" }, { "OpenTowTu", "CloseTowTu", "MGM.TowerTu" } };
        for (int i = 0; i < panels.GetLength(0); i++)
        {
            Play.Do("click MGM " + panels[i, 0]);
            Assert.NotNull(Play.Find(panels[i, 2]));
            Play.Do("click MGM " + panels[i, 1]);
            Assert.Null(Play.Find(panels[i, 2]));
        }
    }

    [Fact]
    public void TutorialOpensOnPageOneAndTurnsPages()
    {
        Play.Start("MiniGameMenu");
        Play.Do("click MGM Tutorialmenuopen");
        Assert.NotNull(Play.Find("MGM.TutorialUI"));
        Assert.NotNull(Play.Find("MGM.page1"));
        Play.Do("click MGM nextpage");
        Assert.Null(Play.Find("MGM.page1"));
        Assert.NotNull(Play.Find("MGM.page2"));
        Play.Do("click MGM uppage");
        Assert.NotNull(Play.Find("MGM.page1"));
        Play.Do("click MGM Tutorialmenuclose");
        Assert.Null(Play.Find("MGM.page1"));
        Assert.Null(Play.Find("MGM.page2"));
        // This sequence turns to page 2 before closing, so the final checks show that reopening
        // starts on page 1 again.
        Play.Do("click MGM Tutorialmenuopen", "click MGM nextpage", "click MGM Tutorialmenuclose", "click MGM Tutorialmenuopen");
        Assert.NotNull(Play.Find("MGM.page1"));
        Assert.Null(Play.Find("MGM.page2"));
    }

    [Fact]
    public void TowerStoryShowsOnePageBesidePageZero()
    {
        Play.Start("MiniGameMenu");
        Play.Do("click MGM OpenTowStory");
        Assert.NotNull(Play.Find("MGM.TowerStoryP0"));
        Assert.NotNull(Play.Find("MGM.TowerStoryP1"));
        // Each page button must leave exactly that page and page 0 active among P0 to P7. For page
        // 3, only P0 and P3 show.
        for (int page = 1; page <= 7; page++)
        {
            Play.Do("click MGM TowerStoryToPage" + page);
            for (int other = 0; other <= 7; other++)
                Assert.Equal(other == page || other == 0, Play.Find("MGM.TowerStoryP" + other) != null);
        }
        Play.Do("click MGM CloseTowStory");
        for (int page = 0; page <= 7; page++) Assert.Null(Play.Find("MGM.TowerStoryP" + page));
    }

    [Theory]
    [InlineData("WarGame", "TestScene")]
    [InlineData("DropBall", "DropBall")]
    [InlineData("Fighter", "fighter")]
    [InlineData("AAWCB", "AA")]
    [InlineData("AAWCR", "AA")]
    [InlineData("GoTow", "TowerDef")]
    [InlineData("BackToMain", "main")]
    public void LaunchButtonsLoadTheirScenes(string button, string scene)
    {
        Play.Start("MiniGameMenu");
        // timeScale is zeroed first so the check proves that each game launch sets it back to 1.
        // The main-menu case is left out of that check.
        Time.timeScale = 0f;
        Play.Do("click MGM " + button);
        Assert.Equal(scene, World.SceneName);
        if (scene != "main") Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void WarGameResetsTheOrderFlagsAndTheWeaponChoiceFollowsTheButton()
    {
        Play.Start("MiniGameMenu");
        // The order flags are set true beforehand so the asserts show that the WarGame press
        // clears them.
        SoldierMove.gete = true;
        Make.havewall = true;
        ESoldier.move = true;
        Play.Do("click MGM WarGame");
        Assert.False(SoldierMove.gete);
        Assert.False(Make.havewall);
        // Each weapon check starts the menu again so the statics return to their starting values.
        // AAWCR picks type 2 and AAWCB picks type 1.
        Play.Start("MiniGameMenu");
        Play.Do("click MGM AAWCR");
        Assert.Equal(2, ChooseW.wType);
        Play.Start("MiniGameMenu");
        Play.Do("click MGM AAWCB");
        Assert.Equal(1, ChooseW.wType);
    }
}
