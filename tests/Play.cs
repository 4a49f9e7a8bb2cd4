using System;
using System.IO;
using System.Linq;
using Xunit;

// The engine stand-in is one static world, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the player as the README does, on a data folder of the test's own.
static class Play
{
    public static string Fresh()
    {
        string dir = Path.Combine(Path.GetTempPath(), "restaurant-tests", Guid.NewGuid().ToString("N"));
        Player.Start(dir);
        return dir;
    }

    // The player from the splash into the restaurant, on a new data folder or an old one.
    public static string ToGame(string dir = null)
    {
        if (dir == null) dir = Fresh(); else Player.Start(dir);
        Do("wait 9", "tap PlayBtn", "frames 2");
        return dir;
    }

    // What the tests read off the restaurant scene.
    public static GameScript Game => Player.Find("World").GetComponent<GameScript>();
    public static TileManager Tiles => Player.Find("World").GetComponent<TileManager>();
    public static bool Active(string name) => Player.Find(name).activeSelf;
    public static string Text(string name) => Player.Find(name).GetComponent<UnityEngine.UI.Text>().text;

    public static string Do(params string[] lines) => string.Join("\n", lines.Select(Player.Do));
}
