/*
 * Exercises cooking on stoves, ovens and grills: the cook book, the step counter a dish passes
 * through, gem payments, lost dishes, kitchen-table plates and the timer text. Tests mix Play
 * command strings with direct calls and field writes on game components. Examples are setting
 * Game.levelIndices to move the tutorial, or CookingProcess.min and sec to skip time. Step values
 * are read back as text through Get, so they are compared with "5" rather than 5. Several tests
 * restart on the saved directory to check what survives.
 */
using System.Globalization;
using UnityEngine;
using Xunit;
using static Play;

// Jobs 10-12: cook and serve a dish, speed it up or recover it with gems, the kitchen table.
public class CookingTests
{
    /// <summary>
    /// Sends a get command naming an object, component and field, and returns the value as text.
    /// </summary>
    static string Get(string what) => Player.Do("get " + what);
    static string Steps => Get("fstove objectsScript.steps");
    static string Msg => Get("fstove objectsScript.message");
    static string Plates => Get("fktable objectsScript.foodItemCount");
    static string Strip => Get("StoveImage RectTransform.anchoredPosition");
    static string Book(string call) => Player.Do("click fstove CookBook." + call);
    /// <summary>
    /// Oa prefixes clicks on ObjectsAdding methods of otherObjects. Pay is the gem payment that
    /// moves a dish from step 5 to 6 when there are enough gems.
    /// </summary>
    const string Oa = "click otherObjects ObjectsAdding.", Pay = Oa + "fastCookingMessage";

    // Opens the book of the stove tapped by `at`, picks dish n, taps it to step 5.
    static void CookToStep5(string at, string kind, int n, GameObject stove = null)
    {
        // The first tap shows the tap-to-cook message and the second opens the book.
        Play.Do(at, at);
        // The given stove's own CookBook is used, so a dish can be started on a stove placed
        // during the test.
        var book = (stove ?? Player.Find("fstove")).GetComponent<CookBook>();
        book.CheckBox(Player.Find(kind + "Dish" + n));
        book.clickFood(n);
        // The 60-frame waits let each tap's step play out before the next tap.
        Play.Do("frames 60", at, "frames 60", at, "frames 60");
    }

    // From step 5: the box, paying gems, the taps that serve it onto a kitchen table.
    static void PayAndServe(string at)
    {
        // Two taps open the speed-up box and Pay moves the dish to step 6. Each further tap
        // followed by 60 frames then moves it to step 8 and serves it.
        Play.Do(at, at, Pay, at, "frames 60", at, "frames 60");
    }

    [Fact]
    public void CookAndServeFollowsTheTutorial()
    {
        Play.ToGame();
        Assert.True(Active("HelpMsg0"));
        Play.Do("tap fstove");
        Assert.True(Active("MessageTapToCook"));
        Play.Do("tap fstove");
        // Dish 1 costs 5 coins, takes one minute and serves four.
        Assert.Equal((true, "5", "1min", "4"), (Active("MainStove"), Text("StoveDish1Cost"), Text("StoveDish1Time"), Text("StoveDish1Serves")));
        Assert.True(Active("StoveDish3Lock") && Active("StoveDish3Box") && !Active("StoveDish1Box"));
        Assert.Equal((2, true), (Game.levelIndices, Active("HelpMsg1")));
        Book("CheckBox StoveDish3"); Book("clickFood 3"); // locked
        Book("CheckBox StoveDish1"); Book("clickFood 1");
        // Only dish 1 is charged: 500 - 5 = 495, with one XP point and the tutorial at index 3.
        Assert.Equal((495f, 1f, 3, false), (Game.scoreNum, Game.XpPoints, Game.levelIndices, Active("MainStove")));
        Assert.True(Active("Meter") && Active("HelpMsg2"));
        Play.Do("frames 60");
        Assert.Equal("1", Steps);
        Play.Do("tap fstove", "frames 60");
        Assert.Equal("3", Steps);
        Play.Do("tap fstove", "frames 60", "tap fstove");
        // The timer already shows 69 seconds, so 60 seconds later the dish is still at step 5 and
        // 10 more seconds finish it.
        Assert.Equal(("5", "1 minute 9 seconds left", 31), (Steps, Text("TopboxText"), Game.levelIndices));
        Play.Do("wait 60");
        Assert.Equal("5", Steps);
        Play.Do("wait 10");
        Assert.Equal(("6", 32), (Steps, Game.levelIndices));
        Play.Do("tap fstove", "frames 60");
        Assert.Equal(("8", "ShowingServe"), (Steps, Msg));
        Play.Do("tap fstove", "frames 60");
        // Serving returns the stove to step 0 with message "nill" and adds a second XP point. The
        // plates on the table fall between 1 and the four the dish serves.
        Assert.Equal(("0", "nill", 4, 2f, true), (Steps, Msg, Game.levelIndices, Game.XpPoints, Active("HelpMsg4")));
        Assert.InRange(float.Parse(Plates), 1, 4);
    }

    [Fact]
    public void BookPagesWhileHeldAndCloses()
    {
        Play.ToGame();
        // The strip moves only while the button is held: 3 frames reach -495 and a release stops
        // it there.
        Play.Do("tap fstove", "tap fstove"); Book("nextOnClick StoveImage"); Play.Do("frames 3");
        Assert.Equal("(-495, 0)", Strip);
        Book("nextOnReleaseClick"); Play.Do("frames 3");
        Assert.Equal("(-495, 0)", Strip);
        Book("nextOnClick StoveImage"); Play.Do("frames 20"); Book("nextOnReleaseClick");
        // Held for 20 frames the strip goes on to -995, and paging back for 20 frames reaches -95.
        Assert.Equal("(-995, 0)", Strip);
        Book("previousOnClick StoveImage"); Play.Do("frames 20"); Book("previousOnReleaseClick");
        Assert.Equal("(-95, 0)", Strip);
        Book("closeClick MainStove");
        Assert.True(Active("MainStove")); // tutorial step 2 waits for a dish
        // Index 4 is past the step that waits for a dish, so the book may then close.
        Game.levelIndices = 4;
        Book("closeClick MainStove");
        Assert.False(Active("MainStove") || Game.CookBookOpen);
        Play.Do("tap fstove", "tap fstove");
        Assert.True(Active("MainStove"));
    }

    [Fact]
    public void OvenAndGrillDishesAreCookedAndServed()
    {
        Play.ToGame();
        var oa = Player.Find("otherObjects").GetComponent<ObjectsAdding>();
        foreach (var (kind, row, cost) in new[] { (1, 20, 8f), (2, 19, 6f) })
        {
            // Each tuple is product kind, placement row and coin cost: kind 1 is the oven at 8
            // coins, kind 2 the grill at 6. Both are placed at column 19, facing front.
            oa.AddtoGamePlace(row, 19, oa.StoveFrontArr[kind], "fstove", kind, false, "front");
            // The newly placed stove is the last entry of AllObjectStove.
            var stove = oa.AllObjectStove[^1].GetComponent<objectsScript>();
            var p = stove.transform.position;
            // InvariantCulture keeps a dot as the decimal separator in the tapat command whatever
            // the machine's culture.
            string at = string.Format(CultureInfo.InvariantCulture, "tapat {0} {1}", p.x, p.y);
            float coins = Game.scoreNum;
            CookToStep5(at, kind == 1 ? "Oven" : "Grill", 1, stove.gameObject);
            Assert.Equal((coins - cost, 5, kind), (Game.scoreNum, stove.steps, stove.whichproduct));
            PayAndServe(at);
            // The dish must land on a serving table whose product matches the stove's kind.
            Assert.Contains(oa.AllServingTable, t => t.GetComponent<objectsScript>() is { foodItemCount: > 0 } k && k.whichproduct == kind);
        }
    }

    [Fact]
    public void ARestartResumesAtTheSavedStepWithItsTimeLeft()
    {
        string dir = Play.ToGame();
        CookToStep5("tap fstove", "Stove", 1);
        Play.Do("wait 20");
        var cp = Player.Find("fstove").GetComponent<CookingProcess>();
        // min and sec are copied before the restart so the reloaded countdown can be compared with
        // them.
        float min = cp.min, sec = cp.sec;
        Play.ToGame(dir);
        cp = Player.Find("fstove").GetComponent<CookingProcess>();
        Assert.Equal(("5", min, 495f), (Steps, cp.min, Game.scoreNum));
        // The reloaded seconds must lie within 0.2 below the saved ones.
        Assert.InRange(sec - cp.sec, 0, 0.2f);
    }

    [Fact]
    public void GemsSpeedUpADishOnlyWhenThereAreEnough()
    {
        Play.ToGame();
        CookToStep5("tap fstove", "Stove", 2);
        Play.Do("tap fstove", "tap fstove");
        // Dish 2 at step 5 offers to finish for 1 gem.
        Assert.Equal((true, "1"), (Active("MessageBox"), Text("MessageBoxPrice")));
        Play.Do(Oa + "closeMessageBox"); // kept open at step 31
        Assert.True(Active("MessageBox"));
        // With no gems the payment changes nothing. With 3 it takes one, closes the box and
        // finishes the dish.
        Game.GemNum = 0;
        Play.Do(Pay);
        Assert.Equal((0f, true, "5"), (Game.GemNum, Active("MessageBox"), Steps));
        Game.GemNum = 3;
        Play.Do(Pay);
        Assert.Equal((2f, false, "6"), (Game.GemNum, Active("MessageBox"), Steps));
    }

    [Fact]
    public void ALostDishIsRecoveredForGemsOrThrownAway()
    {
        Play.ToGame();
        CookToStep5("tap fstove", "Stove", 1);
        // After paying and tapping, 505 seconds without serving turn the dish into a lost item.
        Play.Do("tap fstove", "tap fstove", Pay, "tap fstove", "frames 60", "wait 505");
        Assert.Equal("LostItem", Msg);
        Play.Do("tap fstove", "tap fstove");
        Assert.Equal((true, "1"), (Active("LostMessageBox"), Text("LostMessageBoxPrice")));
        Play.Do(Oa + "closeLostMessageBox");
        Assert.Equal((false, "LostItem"), (Active("LostMessageBox"), Msg));
        // Gems go from 10 to 8, one for the speed-up and one for the recovery, which puts the dish
        // back at step 6.
        Play.Do("tap fstove", "tap fstove", Oa + "recoverDish");
        Assert.Equal((8f, false, "6"), (Game.GemNum, Active("LostMessageBox"), Steps));
        Play.Do("tap fstove", "frames 60", "wait 505", "tap fstove", "tap fstove"); // lost again
        float xp = Game.XpPoints;
        Play.Do(Oa + "clearAllStoveItems");
        Assert.Equal((false, "0", "nill"), (Active("LostMessageBox"), Steps, Msg));
        // Throwing the dish away takes back dish 1's XP as listed in StoveFoodItems. It also
        // removes the stove's CookingProcess, so a single tap starts afresh.
        Assert.Equal(xp - Player.Find("CookingProcessItems").GetComponent<StoveFoodItems>().XpPoints[0], Game.XpPoints);
        Assert.Null(Player.Find("fstove").GetComponent<CookingProcess>());
        Play.Do("tap fstove");
        Assert.True(Active("MessageTapToCook"));
    }

    [Fact]
    public void KitchenTableShowsItsPlatesAndIsClearedAndSaved()
    {
        string dir = Play.ToGame();
        CookToStep5("tap fstove", "Stove", 1);
        PayAndServe("tap fstove");
        Play.Do("tap fktable");
        // The first tap shows the plate count and the second opens the box. Closing the box keeps
        // the plates; clearing it empties them.
        Assert.Equal(Plates + " plates left", Text("CounterBoxText"));
        Play.Do("tap fktable");
        Assert.True(Active("KTableMessageBox"));
        Play.Do(Oa + "closeKitchenBox");
        Assert.False(Active("KTableMessageBox") || Plates == "0");
        Play.Do("tap fktable", "tap fktable", Oa + "clearKitchenBox");
        Assert.Equal(("0", false), (Plates, Active("KTableMessageBox")));
        Play.ToGame(dir);
        // The cleared table is saved, cookItemNum included.
        Assert.Equal(("0", "0"), (Plates, Get("fktable objectsScript.cookItemNum")));
    }

    [Fact]
    public void CountdownInHoursThenMinutesEndsTheDish()
    {
        Play.ToGame();
        // Level 5 unlocks dish 6, whose timer runs in hours.
        Game.LevelNum = 5;
        CookToStep5("tap fstove", "Stove", 6);
        Play.Do("tap fstove");
        // The start reads 2 hour 60 minutes, and 11 seconds later 1 hour 59 minutes.
        Assert.Equal("2 hour 60 minutes left", Text("TopboxText"));
        Play.Do("wait 11");
        Assert.Equal("1 hour 59 minutes left", Text("TopboxText"));
        var cp = Player.Find("fstove").GetComponent<CookingProcess>();
        // With only two seconds of the hour left, after 3 seconds hr is 0, TimerHr is off and the
        // text switches to minutes.
        cp.min = 0; cp.sec = 2;
        Play.Do("wait 3");
        Assert.StartsWith("59 minute ", Text("TopboxText"));
        Assert.Equal((0f, false), (cp.hr, cp.TimerHr));
        cp.min = 0; cp.sec = 10;
        // From 10 seconds, 1.5 seconds later the text shows 8 seconds, and ten more seconds end
        // the dish at step 6.
        Play.Do("wait 1.5");
        Assert.Equal("8 seconds left", Text("TopboxText"));
        Play.Do("wait 10");
        Assert.Equal("6", Steps);
    }

    [Fact]
    public void CoinsNeverGoBelowZero()
    {
        Play.ToGame();
        Play.Do("tap fstove", "tap fstove"); Book("CheckBox StoveDish2");
        // Three coins cannot pay for dish 2: the coins stop at 0 and cooking still starts.
        Game.scoreNum = 3;
        Book("clickFood 2");
        Assert.Equal((0f, "CookingStarted"), (Game.scoreNum, Msg));
    }

    [Fact]
    public void EveryTenthDishOnOneTableGivesAGem()
    {
        Play.ToGame();
        var stove = Player.Find("fstove");
        // cookItemNum 1 and a fresh CookingProcess let checkingServeTables be called without
        // cooking a dish.
        stove.GetComponent<objectsScript>().cookItemNum = 1;
        var cp = stove.AddComponent<CookingProcess>();
        var table = Player.Find("otherObjects").GetComponent<ObjectsAdding>().AllServingTable[0].GetComponent<objectsScript>();
        cp.checkingServeTables(); // onto the empty table: its count starts over
        for (int i = 1; i <= 10; i++)
        {
            Assert.Equal(10f, Game.GemNum);
            // Calls 2 to 11 are ten dishes after the reset, and the tenth gives the gem and zeroes
            // tableGemItem. Eleven calls making 44 plates is four plates per call.
            cp.checkingServeTables();
        }
        Assert.Equal((11f, 0, 44f), (Game.GemNum, table.tableGemItem, table.foodItemCount));
    }
}
