using UnityEngine;

/// <summary>The scenes' builders, one file a scene: what the Unity scene files would hold.</summary>
public static partial class Scenes
{
    /// <summary>The main menu: new game, continue (the load button, hidden until a save exists), quit.</summary>
    public static void Main()
    {
        Build.Fill(Build.Script<MainMenu>());
        Build.Script<BackToMainMenu>();
    }

    /// <summary>
    /// The mini-game menu: its panels, tutorial pages and story pages start hidden; the two tutorial
    /// pages are inside the tutorial panel, so closing the panel hides them.
    /// </summary>
    public static void MiniGameMenu()
    {
        MGM mgm = Build.Fill(Build.Script<MGM>());
        mgm.page1.transform.SetParent(mgm.TutorialUI.transform);
        mgm.page2.transform.SetParent(mgm.TutorialUI.transform);
    }
}
