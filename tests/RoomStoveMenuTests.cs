/*
 * Starts a game scene through Play.ToGame and checks room-design moves, stove and table
 * attachment, table serving and the menu pictures. The design tests click an object's
 * DesignBtnClick twice. The first click lifts the object and shows its shadow and grid lines, and
 * the second drops it and sets Tiles.NproMax from the object's stored row and column. Tests write
 * straight into component fields and static Tiles state before clicking, so each one starts a new
 * game. MenuImages reads the menu slot's pictures from two stored prefs after play is pressed.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

// Jobs 21-23: a room object moved in design, stove burners and attach places, the chosen menu items.
public class RoomStoveMenuTests
{
    /// <summary>
    /// One click lifts Whiteboard 1 and the next drops it, so sending it twice makes a full move.
    /// </summary>
    const string Click = "click Whiteboard 1 DesignbuttonProcess.DesignBtnClick";


    [Fact]
    public void RoomObjectIsLiftedThenDroppedOnItsCell()
    {
        Play.ToGame();
        Assert.Equal("ok", Play.Do(Click)); // no exception logged meanwhile
        var board = Player.Find("Whiteboard 1");
        Assert.True(Active("WhiteboardShadow") && Active("WhiteboardGridLines"));
        // While lifted, the board stays a child of Room 1.
        Assert.Equal("Room 1", board.transform.parent.name);
        Play.Do(Click);
        // Dropped on its own cell, both Tiles.NproMax and the room's NProMax[0] read 1, and the
        // design button shows the check sprite.
        Assert.Equal(1, Tiles.NproMax);
        Assert.Equal(1, Player.Find("Room 1").GetComponent<trackObject>().NProMax[0]);
        Assert.Equal("checkimage", Player.Find("DesignButtonImage").GetComponent<SpriteRenderer>().sprite.name);
        Assert.False(Active("WhiteboardShadow") || Active("WhiteboardGridLines"));
    }

    // NproMax is 0 on a cell the whiteboard's list ((8..11, 16)) does not name; with
    // the design key off and no right panel naming it, a click does nothing.
    [Fact]
    public void DropCellDecidesNproMaxAndOnlyTheKeyOrItsNameLetsItMove()
    {
        Play.ToGame();
        var track = Player.Find("Room 1").GetComponent<trackObject>();
        // Row 12 lies outside rows 8 to 11 at column 16, so the lift and drop leave NproMax at 0.
        track.NProw[0] = 12;
        track.NPcol[0] = 16;
        Play.Do(Click, Click);
        Assert.Equal(0, Tiles.NproMax);
        var process = Player.Find("Whiteboard 1").GetComponent<DesignbuttonProcess>();
        // Setting intValue to 0 turns the design key off, so the next click leaves
        // positionChangeClicked false.
        Player.Find("DesignButtonImage").GetComponent<DesignButtonImg>().intValue = 0;
        Play.Do(Click);
        Assert.False(process.positionChangeClicked);
        // Putting the object's name in RightText lets the click start a move even with the key
        // off.
        Player.Find("RightText").GetComponent<Text>().text = "Whiteboard 1";
        Play.Do(Click);
        Assert.True(process.positionChangeClicked);
    }

    // Each object's own cells in the current room's RoomNum, the current room not being the first.
    [Fact]
    public void EachRoomObjectCountsOnItsCellsInTheCurrentRoom()
    {
        Play.ToGame();
        var board = Player.Find("Whiteboard 1");
        var room = Player.Find("Room 1");
        var track = room.GetComponent<trackObject>();
        // Room 0 is inserted first with RoomNum 5, so the current room is index 1 and
        // GameObjectinRoom lists both rooms.
        var first = new GameObject("Room 0");
        first.AddComponent<EnableAndDisableObject>().RoomNum = 5;
        Tiles.Room.Insert(0, first);
        Tiles.CurRoomNum = 1;
        Player.Find("otherObjects").GetComponent<ObjectsAdding>().GameObjectinRoom = new[] { first, room };
        foreach (var (name, num, row, col) in new[] { ("student1", 1, 6, 18), ("student2", 1, 7, 20), ("greeter", 1, 6, 22),
            ("Front Chalk Board", 1, 13, 16), ("Display Cabinet2", 0, 12, 13), ("david Poster", 0, 18, 30),
            ("piece-works Poster", 0, 18, 29), ("fork Poster", 0, 19, 28) })
        {
            // The whiteboard is renamed and its tracked name set to each object in turn, so the
            // same board is checked under each object's name.
            board.name = track.Np[0] = name;
            (track.NProw[0], track.NPcol[0], Tiles.NproMax) = (row, col, 0);
            // The room's RoomNum is set to the value paired with each object, 1 for the first four
            // and 0 for the rest.
            room.GetComponent<EnableAndDisableObject>().RoomNum = num;
            string click = "click " + name + " DesignbuttonProcess.DesignBtnClick";
            Play.Do(click, click);
            Assert.True(Tiles.NproMax == 1, name);
        }
    }

    [Fact]
    public void AttachPlacesHandOnAndBurnersComeBack()
    {
        Play.ToGame();
        var oa = Player.Find("otherObjects").GetComponent<ObjectsAdding>();
        var stove = oa.AllObjectStove[0].GetComponent<objectsScript>();
        // Cook1 on the stove's first child attaches the stove at fstoveAttachPlace and turns its
        // collider off, so tapping fstove no longer shows the tap-to-cook message.
        stove.transform.GetChild(0).GetComponent<Stove>().Cook1();
        Assert.Equal("fstoveAttachPlace", stove.Positionx);
        Assert.False(stove.GetComponent<Collider2D>().enabled);
        Play.Do("tap fstove"); // the stove takes no taps now
        Assert.False(Active("MessageTapToCook"));
        var table = oa.AllServingTable[1].GetComponent<objectsScript>();
        // The second serving table attaches the same way at ktableAttachPlace.
        table.transform.GetChild(0).GetComponent<Stove>().Cook1();
        Assert.Equal("ktableAttachPlace", table.Positionx);
        Assert.False(table.GetComponent<Collider2D>().enabled);

        // Burning leaves burnerCount at 1, which still holds after 9 s and is back to 3 after 1.2
        // s more, so the burners return after somewhere between 9 and 10.2 s.
        stove.GetComponent<Stove>().Cook1();
        stove.GetComponent<Stove>().Burning();
        Assert.Equal(1, stove.burnerCount);
        Play.Do("wait 9");
        Assert.Equal(1, stove.burnerCount);
        Play.Do("wait 1.2");
        Assert.Equal(3, stove.burnerCount);
    }

    // Only the table that holds the dish noServedFood names (dish 1) and stands last among the
    // clients (posKtable + 1 == NoClients) has its recipes cleared.
    [Fact]
    public void OnlyTheLastServedTableClearsRecipes()
    {
        Play.ToGame();
        var oa = Player.Find("otherObjects").GetComponent<ObjectsAdding>();
        var game = Player.Find("World").GetComponent<GameScript>();
        var tables = oa.AllServingTable.Select(t => t.GetComponent<objectsScript>()).ToArray();
        // Table 0 with dish 2, table 1 with dish 1, then table 0 with dish 1; only the last pair
        // clears cookItemNum to 0.
        foreach (var (t, dish) in new[] { (0, 2), (1, 1), (0, 1) })
        {
            tables[t].cookItemNum = dish;
            game.NoClients = 1;
            tables[t].GetComponent<Stove>().Cook1();
            // After a 1.2 s wait the serve has finished, and the served table is the one set as
            // tableToReceive.
            Play.Do("wait 1.2");
            Assert.Equal(oa.AllServingTable[t], oa.tableToReceive);
            Assert.Equal(t == 0 && dish == 1 ? 0 : dish, tables[t].cookItemNum);
        }
    }

    /// <summary>
    /// Stores each argument as a "key value" pref on a fresh start, presses play and waits two
    /// frames for the slot to fill, then returns MenuSlot0's child sprite names in order.
    /// </summary>
    static string[] MenuImages(params string[] prefs)
    {
        Play.Fresh();
        Play.Do(prefs.Select(p => "prefs " + p).ToArray());
        Play.Do("wait 9", "tap PlayBtn", "frames 2");
        var slot = Player.Find("MenuSlot0").transform;
        return Enumerable.Range(0, slot.childCount).Select(i => slot.GetChild(i).GetComponent<Image>().sprite.name).ToArray();
    }

    [Fact]
    public void ChosenMenuItemsShowTheirPictures()
    {
        // Store value 8 gives two pictures, menufood2 and menufood3, and chalk value 3 gives one,
        // menufood7.
        Assert.Equal(new[] { "menufood2", "menufood3", "menufood7" }, MenuImages("Store-ItemMenu 8", "Chalk-ItemMenu 3"));
    }

    // 3, 7, 8 and 9 pick 1, 1, 2 and 3 pictures, the store's from 0 and the chalk menu's from 7;
    // another value picks none.
    [Fact]
    public void OnlyKnownMenuChoicesAddPictures()
    {
        // Store value 7 gives one picture, menufood1, and chalk value 9 gives three, menufood11 to
        // menufood13.
        Assert.Equal(new[] { "menufood1", "menufood11", "menufood12", "menufood13" }, MenuImages("Store-ItemMenu 7", "Chalk-ItemMenu 9"));
        // Neither 5 nor 4 is a known choice, so the slot has no pictures.
        Assert.Empty(MenuImages("Store-ItemMenu 5", "Chalk-ItemMenu 4"));
    }
}
