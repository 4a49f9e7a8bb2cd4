/*
 * Covers building the restaurant: opening floor bands with the arrow, design mode and its
 * catalogues, buying and moving furniture, and rotating, selling or storing a picked item. Cells
 * are addressed by "row,col" object names in taps and drags, and walls are found by the row and
 * column they saved. Many tests restart on the saved directory to check that placed items, stock
 * and freed cells persist.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

// Jobs 14-17: more floor, design mode, placing furniture, rotate/sell/store; and their rules.
public class DesignTests
{
    /// <summary>
    /// Looked up on each use, so it follows the current game after a restart.
    /// </summary>
    static ObjectsAdding O => Player.Find("otherObjects").GetComponent<ObjectsAdding>();
    static string Sprite(string name) => Player.Find(name).GetComponent<SpriteRenderer>().sprite.name;
    /// <summary>
    /// First throws if no wall saved that row and column.
    /// </summary>
    static GameObject Wall(int row, int col) => Player.Find("WallsItems").GetComponent<AddingWallsItems>().WallObjects
        .First(w => w.GetComponent<WallProper>().oldRow == row && w.GetComponent<WallProper>().oldCol == col);

    // The restaurant at a tutorial step, in design mode, after the given commands.
    static string Design(float step, params string[] first)
    {
        string dir = Play.ToGame();
        Play.Do(first);
        // The index is set after the commands run, so they first go through the normal tutorial
        // flow.
        Game.levelIndices = step;
        Play.Do("click World DesignbuttonProcess.DesignClick");
        return dir;
    }

    // Opens catalogue cat, picks entry item and taps the target twice: preview, then buy.
    static string Buy(int cat, int item, string target) => Play.Do("click World DesignbuttonProcess.Hudbase " + cat,
        "click World DesignbuttonProcess.GetItem " + item, target, target, "frames 31");

    [Fact]
    public void ArrowOpensTheNextBandOfFloor()
    {
        string dir = Play.ToGame();
        // The arrow stays hidden below level 3.
        Assert.False(Active("Arrow1"));
        Game.LevelNum = 3;
        Play.Do("frames 2", "tap Arrow1", "frames 2");
        // Column 15 from row 13 and row 13 from column 15: 13 + 10 tiles, the corner counted twice.
        Assert.Equal(500 + 23 * 20, Game.scoreNum);
        // LevelForArrow 6 is the next level the arrow asks for.
        Assert.Equal(6, Game.LevelForArrow);
        // Walls now stand along the new edge, at row 15 column 25 and at row 24 column 13.
        Assert.True(Wall(15, 25).activeSelf && Wall(24, 13).activeSelf);
        Play.ToGame(dir);
        // After a restart the open bounds stand at row 14 and column 12, and the new tile is still
        // floor.
        Assert.Equal((14, 12, 6f), (Tiles.xRow, Tiles.yCol, Game.LevelForArrow));
        Assert.Equal("floor0", Sprite("15,13"));
    }

    [Fact]
    public void FloorBandsStopAtTheThirteenth()
    {
        Play.ToGame();
        Game.LevelNum = 100;
        Play.Do("frames 2", "tap Arrow1");
        // The first band opens 15,25 but neither the next row out nor 24,12.
        Assert.Equal(("floor0", "closedcell", "closedcell"), (Sprite("15,25"), Sprite("14,25"), Sprite("24,12")));
        // Twelve more taps, with frames between them, must not throw.
        string log = string.Join("\n", Enumerable.Range(0, 12).Select(_ => Play.Do("tap Arrow1", "frames 2")));
        Assert.DoesNotContain("Exception", log);
        // At the end the bounds read 3 and 1 and the arrow is hidden. One more tap then neither
        // costs coins nor opens 2,1.
        Assert.Equal((3, 1, 99999f), (Tiles.xRow, Tiles.yCol, Game.LevelForArrow));
        Assert.False(Active("Arrow1"));
        float coins = Game.scoreNum;
        Play.Do("tap Arrow1", "frames 2");
        Assert.Equal(coins, Game.scoreNum);
        Assert.Equal("closedcell", Sprite("2,1"));
    }

    [Fact]
    public void DesignModeBuysFloorWallDoorAndWallItem()
    {
        string dir = Design(8);
        // Entering design mode clears every customer slot.
        Assert.True(Tiles.Design && Active("hud0"));
        Assert.All(Game.CustomerAll, c => Assert.Null(c));
        Play.Do("click World DesignbuttonProcess.Hudbase 0", "click World DesignbuttonProcess.nextOnClick TileItems",
            "frames 30", "click World DesignbuttonProcess.nextOnReleaseClick");
        // Holding next for 30 frames pages the tile panel to its end: Previous is shown and Next
        // is hidden.
        Assert.True(Active("TilePanel") && Active("TilePrevious") && !Active("TileNext"));
        Assert.Equal("8", Text("Tile1Price"));
        Buy(0, 1, "tap 22,20");
        // Tile 1 costs 8: 500 - 8 = 492.
        Assert.Equal(("floor1", 492f), (Sprite("22,20"), Game.scoreNum));
        // A replaced tile or wall goes into stock, and the next one of its kind is taken from there.
        Buy(0, 0, "tap 22,20");
        Buy(0, 1, "tap 22,20");
        // Tile 0 comes out of stock, where the first buy put floor0, and floor1 goes in. Tile 1
        // then comes back out of stock, so coins stay 492 and the counts end at 1 and 0.
        Assert.Equal(("floor1", 492f, "1", "0"), (Sprite("22,20"), Game.scoreNum, Text("Tile0Count"), Text("Tile1Count")));
        Buy(1, 1, "tap Wall");
        // Wall 1 costs 8 more, leaving 484, and the replaced wall0 goes into stock.
        Assert.Equal(("wall1", 484f, "1"), (Sprite("Wall"), Game.scoreNum, Text("Wall0Count")));
        Buy(1, 1, "tap 24,17");
        Buy(1, 0, "tap 24,17"); // through the cell of a wall whose catalogue index is 1
        // Wall 1 at 24,17 costs 8 (476) and stocks a second wall0. Wall0 then comes out of stock,
        // so its count is back to 1 and coins stay 476.
        Assert.Equal(("wall0", 476f, "1"), (Wall(24, 17).GetComponent<SpriteRenderer>().sprite.name, Game.scoreNum, Text("Wall0Count")));
        Buy(5, 1, "tap 24,19");
        Buy(6, 0, "tap 24,16");
        // The two buys above are paid in gems, 2 and 1 of the starting 10.
        Assert.Equal(10 - 2 - 1, Game.GemNum);
        Assert.Equal("wallitem0", Wall(24, 16).GetComponent<WallProper>().ChildObj.GetComponent<SpriteRenderer>().sprite.name);
        // Too few coins: the entry is blocked, the pick takes nothing and the taps buy nothing.
        Game.scoreNum = 3;
        Buy(0, 1, "tap 22,21");
        // Tile1Block marks the entry as unaffordable.
        Assert.True(Active("Tile1Block"));
        Assert.Equal(("floor0", 3f), (Sprite("22,21"), Game.scoreNum));
        // A preview not bought is undone on leaving, and the stove takes taps again after the wall item.
        Game.scoreNum = 500;
        Play.Do("click World DesignbuttonProcess.Hudbase 0", "click World DesignbuttonProcess.GetItem 1", "tap 23,21",
            "click World DesignbuttonProcess.CloseDesignScene", "tap fstove");
        Assert.False(Tiles.Design);
        // Customers return once design mode closes.
        Assert.NotNull(Game.CustomerAll.Last());
        Assert.True(Sprite("23,21") == "floor0" && Active("MessageTapToCook"));
        Play.ToGame(dir);
        // Door value 1 comes back from the save along with the floor and the wall.
        Assert.Equal(("floor1", "wall1", 1), (Sprite("22,20"), Sprite("Wall"), Player.Find("WallsItems").GetComponent<AddingWallsItems>().DoorVal));
    }

    [Fact]
    public void DraggedFurnitureIsBoughtPlacedAndMoved()
    {
        // A dish is started before design mode opens at index 4.
        string dir = Design(4, "tap fstove", "tap fstove", "click fstove CookBook.CheckBox StoveDish1", "click fstove CookBook.clickFood 1", "frames 60");
        int count = O.AllObjectsinGame.Count;
        // The tutorial opens the chairs; an occupied cell (a table) takes nothing.
        Buy(3, 0, "tap 21,16");
        Assert.Equal((count, 495f), (O.AllObjectsinGame.Count, Game.scoreNum));
        // Two taps on a free cell buy the chair for 5 coins and move the tutorial to index 7.
        Assert.DoesNotContain("Exception", Play.Do("tap 22,20", "tap 22,20"));
        var chair = O.AllObjectsinGame.Last();
        Assert.Equal((count + 1, 490f, 7f), (O.AllObjectsinGame.Count, Game.scoreNum, Game.levelIndices));
        // Dragging the chair by -1.92,0.76 moves it to 23,20 and the tutorial to 8.
        Play.Do("drag 22,20 -1.92 0.76", "frames 2");
        Assert.Equal((23, 20, 8f), (chair.GetComponent<objectsScript>().oldRow, chair.GetComponent<objectsScript>().oldCol, Game.levelIndices));
        // Moved onto the table's cell it goes back.
        Play.Do("drag 23,20 -3.2 -1.16", "frames 2");
        Assert.Equal(23, chair.GetComponent<objectsScript>().oldRow);
        // A kitchen table and a stove bought after cooking: the next start loads the plates and the stoves' progress.
        Buy(4, 0, "tap 22,22");
        Buy(7, 0, "tap 22,24");
        // Player.Start, a 9-second wait and PlayBtn go through the start screen instead of ToGame.
        Player.Start(dir);
        Assert.DoesNotContain("Exception", Play.Do("wait 9", "tap PlayBtn", "frames 2"));
        Assert.Contains(O.AllObjectChair, c => c.GetComponent<objectsScript>().oldRow == 23 && c.GetComponent<objectsScript>().oldCol == 20);
        // Three serving tables and three stoves are loaded, the hero is shown, and fstove keeps
        // step 1.
        Assert.Equal((3, 3, true, "1"), (O.AllServingTable.Count, O.AllObjectStove.Count, Active("Hero"), Player.Do("get fstove objectsScript.steps")));
    }

    [Fact]
    public void RotateSellAndStoreAPickedItem()
    {
        string dir = Design(8);
        Play.Do("tap 20,24");
        // The tapped item becomes Dragobjects.obj.
        var stove = Player.Find("otherObjects").GetComponent<Dragobjects>().obj;
        string states = string.Join(" ", Enumerable.Range(0, 4).Select(_ =>
        {
            Play.Do("tap RotateBtn");
            return stove.name + stove.GetComponent<SpriteRenderer>().flipX;
        }));
        // Each rotation steps through the front and back stoves and flipX, and four rotations
        // bring it back.
        Assert.Equal("fstoveTrue bstoveFalse bstoveTrue fstoveFalse", states);
        Play.Do("tap 21,16", "tap SellBtn");
        // The table at 21,16 is offered for 5 coins.
        Assert.Equal("Are you sure you want to sell this item for 5", Text("SellImageText"));
        Play.Do("click otherObjects SellItems.SellingItems");
        // Selling adds 5 coins, takes XP down to -2 and leaves three tables.
        Assert.Equal((505f, -2f, 3), (Game.scoreNum, Game.XpPoints, O.AllObjectsinGame.Count(o => o.name == "table")));
        Play.Do("tap 20,24", "tap StoreBtn");
        // Storing the stove leaves one on the floor and counts it into appliance stock 0.
        Assert.Equal((1, 1f, "1"), (O.AllObjectStove.Count, Game.AppShpNum[0], Text("Appliance0Count")));
        // After a restart the sold table's and the stored stove's cells take an item again.
        Play.ToGame(dir);
        Play.Do("click World DesignbuttonProcess.DesignClick", "drag 21,18 -3.2 -1.16", "drag 18,18 2.56 1.08", "frames 2");
        // Both freed cells must accept a dragged chair after the restart.
        Assert.Equal(2, O.AllObjectChair.Count(c => c.GetComponent<objectsScript>() is { oldRow: 21, oldCol: 16 } or { oldRow: 20, oldCol: 24 }));
    }

    [Fact]
    public void LastStoveKitchenTableAndCounterAreRefused()
    {
        Design(8);
        // Storing these two is allowed, so no refusal shows.
        Play.Do("tap 20,24", "tap StoreBtn", "tap 20,22", "tap StoreBtn");
        Assert.False(Active("StoreMsg"));
        var counter = O.AllObjectsinGame.First(o => o.name == "fcounter");
        string pick = "click otherObjects SellItems.SellFunc fcounter", store = "click otherObjects StoreScript.StorFunc fcounter";
        // Each pair tries to sell and then store the last stove, the last kitchen table and the
        // counter. The third pair calls SellFunc and StorFunc directly.
        foreach (var (sell, keep) in new[] { ("tap 17,24\ntap SellBtn", "tap StoreBtn"), ("tap 17,22\ntap SellBtn", "tap StoreBtn"), (pick, store) })
        {
            // Both messages are hidden first, so each pass proves its own refusal.
            O.SellMsg.SetActive(false);
            O.StoreMsg.SetActive(false);
            Play.Do(sell.Split('\n'));
            // A refused sale shows SellMsg instead of the confirmation image.
            Assert.True(Active("SellMsg") && !Active("SellImage"));
            Play.Do(keep);
            Assert.True(Active("StoreMsg"));
        }
        Assert.Equal((1, 1), (O.AllObjectStove.Count, O.AllServingTable.Count));
        // The Unity object's bool test on counter checks that it has not been destroyed.
        Assert.True(counter && O.AllObjectsinGame.Contains(counter));
    }

    [Fact]
    public void SaleIsHalfThePriceEvenForTheLastWallItem()
    {
        Design(8);
        // Level 5 unlocks wall item 9, which costs 5 gems.
        Game.LevelNum = 5;
        Buy(6, 9, "tap 24,16");
        Assert.Equal(10 - 5, Game.GemNum);
        // tapat picks the item at world point -5.05,3.2.
        Play.Do("tapat -5.05 3.2", "tap SellBtn");
        // Half of the 5-gem price gives a sale price of 2.
        Assert.Equal("Are you sure you want to sell this item for 2", Text("SellImageText"));
        Play.Do("click otherObjects SellItems.SellingItems");
        // Coins rise to 502 and the wall's innerarrayval returns to 0.
        Assert.Equal((502f, 0), (Game.scoreNum, Wall(24, 16).GetComponent<WallProper>().innerarrayval));
    }

    [Fact]
    public void StockCountsUpOnStoreAndDownOnPlacing()
    {
        string dir = Design(8);
        Play.Do("tap 21,18", "tap StoreBtn");
        // Storing a chair counts it into chair stock 0.
        Assert.Equal((1f, "1"), (Game.chairShpNum[0], Text("Chair0Count")));
        Play.Do("click World DesignbuttonProcess.Hudbase 3", "click World DesignbuttonProcess.GetItem 0", "tap 22,19");
        // With stock available, the first tap shows tapPlace and not tapAgain.
        Assert.True(Active("tapPlace") && !Active("tapAgain"));
        Play.Do("tap 22,19", "frames 2");
        // Placing from stock costs no coins and brings the count back to 0.
        Assert.Equal((500f, 0f, "0"), (Game.scoreNum, Game.chairShpNum[0], Text("Chair0Count")));
        Play.ToGame(dir);
        Play.Do("click World LoadData.LoadShopItem");
        // LoadShopItem after a restart reads the saved 0.
        Assert.Equal(0f, Game.chairShpNum[0]);
    }
}
