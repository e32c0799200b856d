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

    /// <summary>The mini-game menu: its panels, tutorial pages and story pages start hidden.</summary>
    public static void MiniGameMenu()
    {
        Build.Fill(Build.Script<MGM>());
    }
}
