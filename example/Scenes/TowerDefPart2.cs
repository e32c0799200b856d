public static partial class Scenes
{
    /// <summary>Part 2 of the tower defence scene: the shops, the weapons, the bosses, save and load.</summary>
    static void TowerDefPart2()
    {
    }
}
