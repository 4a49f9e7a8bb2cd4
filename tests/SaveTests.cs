using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

// Jobs 8, 9 and 20: the floor and walls, the furniture layout and the progress, each saved in the
// data folder and restored by a restart on it.
public class SaveTests
{
    static string Sprite(string name) => Player.Find(name).GetComponent<SpriteRenderer>().sprite.name;

    static string Walls() => string.Join(" ", Player.Find("WallsItems").GetComponent<AddingWallsItems>().WallObjects
        .Select(w => w.GetComponent<WallProper>()).Where(w => w.active).Select(w => w.oldRow + "," + w.oldCol + ":" + w.innerarrayval));

    static string Layout() => string.Join(" ", Player.Find("otherObjects").GetComponent<ObjectsAdding>().AllObjectsinGame
        .Select(o => o.name + "@" + o.GetComponent<objectsScript>().oldRow + "," + o.GetComponent<objectsScript>().oldCol
            + (o.GetComponent<SpriteRenderer>().flipX ? "~" : "") + ":" + o.GetComponent<SpriteRenderer>().sprite.name));

    [Fact]
    public void FloorAndWallsAreBuiltAndRestoredWithAnOpenedBand()
    {
        string dir = Play.ToGame();
        Assert.Equal("floor0", Sprite("16,14"));
        Assert.Equal("closedcell", Sprite("15,20"));
        Assert.Equal(50, Player.Find("WallsItems").GetComponent<AddingWallsItems>().WallObjects.Count);
        string walls = Walls();
        Assert.Contains("24,19:1", walls); // the door
        Assert.DoesNotContain("15,25", walls);
        // Below LevelForArrow the arrow is hidden: a tap on it opens nothing.
        Play.Do("tap Arrow1", "frames 2");
        Assert.Equal("closedcell", Sprite("15,20"));
        Play.Do("click World GameScript.LevelUp", "click World GameScript.LevelUp", "frames 2", "tap Arrow1", "frames 2");
        Assert.Equal(500 + 20 * 23, Game.scoreNum);
        walls = Walls();
        Play.ToGame(dir);
        Assert.Equal("floor0", Sprite("15,20"));
        Assert.Equal("floor0", Sprite("24,13"));
        Assert.Equal("closedcell", Sprite("14,20"));
        Assert.True(Tiles.grid[15, 20].Visibility && !Tiles.grid[15, 20].IsWall && Tiles.grid[15, 25].IsWall);
        Assert.Equal(walls, Walls());
        Assert.Contains("15,25", walls);
        Assert.Equal((14, 12, 6f), (Tiles.xRow, Tiles.yCol, Game.LevelForArrow));
    }

    [Fact]
    public void DefaultLayoutThenAChangedLayoutComesBack()
    {
        string dir = Play.ToGame();
        Assert.Equal("fstove@20,24:frontappliance0 fstove@17,24:frontappliance0 fktable@20,22:frontkitchentable0 "
            + "fktable@17,22:frontkitchentable0 fcounter@23,23:frontcounter bchair@21,15:backchair0 bchair@18,15:backchair0 "
            + "table@21,16:table0 table@18,16:table0 table@21,17:table0 table@18,17:table0 fchair@21,18:frontchair0 "
            + "fchair@18,18:frontchair0", Layout());
        Assert.Equal(Player.Find("23,24").transform.position, Player.Find("Hero").transform.position);
        Play.ToGame(dir);
        Assert.Equal(13, Player.Find("otherObjects").GetComponent<ObjectsAdding>().AllObjectsinGame.Count);

        Game.levelIndices = 7; // past the tutorial's first purchase: placed items can be picked
        Play.Do("frames 1", "click World DesignbuttonProcess.DesignClick");
        Play.Do("drag table 0.64 -0.52"); // to cell 19,20
        Play.Do("drag table -1.92 -0.52"); // onto the chair at 21,18: it goes back
        Play.Do("tapat -1.92 -0.52", "tap RotateBtn", "tap RotateBtn"); // the chair on 21,18: front mirrored, then back
        Play.Do("tap fstove", "tap SellBtn", "click otherObjects SellItems.SellingItems");
        Play.Do("tap fstove", "tap SellBtn", "frames 2"); // the last stove is refused
        Assert.True(Player.Find("SellMsg").activeSelf);
        string layout = Layout();
        Assert.Contains("table@19,20", layout);
        Assert.Contains("bchair@21,18:backchair0", layout);
        Assert.Single(layout.Split(' '), s => s.StartsWith("fstove"));
        Assert.Contains("fcounter@23,23", layout);
        Play.ToGame(dir);
        Assert.Equal(layout, Layout());
        Assert.True(Tiles.grid[19, 20].IsWall && !Tiles.grid[21, 16].IsWall);
    }

    [Fact]
    public void ProgressSurvivesARestartAndXpTurnsIntoLevels()
    {
        string dir = Play.ToGame();
        // Tutorial step 1 -> 2 as the recipe book opens; dish 3 needs level 2.
        Play.Do("tap fstove", "tap fstove", "click fstove CookBook.CheckBox StoveDish1", "click fstove CookBook.clickFood 1");
        Assert.Equal((495f, 1f, 3f), (Game.scoreNum, Game.XpPoints, Game.levelIndices));
        Assert.True(Player.Find("StoveDish3Lock").activeSelf);
        Play.Do("click World GameScript.GemFlying", "wait 1.5"); // one gem
        Game.HappyCount = 30; // as customers leaving happy raise it
        Game.XpPoints += 49; // 50, as a dish or a purchase adds XP: level 2
        Play.Do("frames 1");
        Play.ToGame(dir);
        Assert.Equal((495f, 11f, 50f, 2f, 30f, 3f), (Game.scoreNum, Game.GemNum, Game.XpPoints, Game.LevelNum, Game.HappyCount, Game.levelIndices));
        Assert.Equal((150f, 2, 3), (Game.XpLevelPoint, Game.LevelCnt, Game.stoveCount));
        Assert.False(Player.Find("HelpMsg0").activeSelf);
        Play.Do("tapat 4.48 0.82", "tapat 4.48 0.82"); // the second stove's book: the first one cooks
        Assert.False(Player.Find("StoveDish3Lock").activeSelf);
        Assert.True(Player.Find("StoveDish4Lock").activeSelf);
        Assert.False(Player.Find("Arrow1").activeSelf);
        Game.levelIndices = 8; // past the tutorial: every catalogue opens
        Play.Do("click fstove CookBook.closeClick MainStove", "click World DesignbuttonProcess.DesignClick",
            "click World DesignbuttonProcess.Hudbase 3");
        Assert.True(Player.Find("Chair4Level").activeSelf); // entry 4 needs level 3
        Play.Do("click World DesignbuttonProcess.CloseDesignScene");

        // XP adds up over levels: 150 reaches level 3, which shows the floor arrow and unlocks
        // catalogue entry 4.
        Game.XpPoints = 150;
        Play.Do("frames 2");
        Assert.Equal((3f, 300f), (Game.LevelNum, Game.XpLevelPoint));
        Assert.True(Player.Find("Arrow1").activeSelf);
        Play.Do("click World DesignbuttonProcess.DesignClick", "click World DesignbuttonProcess.Hudbase 3");
        Assert.False(Player.Find("Chair4Level").activeSelf);

        // Every tenth level two more stoves may be placed; several levels come in one frame.
        Game.XpPoints = 25 * 9 * 10;
        Play.Do("frames 1");
        Assert.Equal((10f, 0, 5), (Game.LevelNum, Game.LevelCnt, Game.stoveCount));
        Game.XpPoints = 25 * 19 * 20 - 1;
        Play.Do("frames 1");
        Assert.Equal((19f, 9, 5), (Game.LevelNum, Game.LevelCnt, Game.stoveCount));
        Game.XpPoints += 1;
        Play.Do("frames 1");
        Play.ToGame(dir);
        Assert.Equal((20f, 0, 7, 25f * 20 * 21), (Game.LevelNum, Game.LevelCnt, Game.stoveCount, Game.XpLevelPoint));
    }
}
