/*
 * Drives the running game through Play command strings and checks camera position and orthographic
 * size, promo-code rewards and the stove image strip. Each test starts with Play.ToGame. Passing
 * back the directory it returned starts the game again on the same saved data, which is how the
 * promo test checks that a redemption survives a restart.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

// Jobs 18, 19 and 24: camera pan and zoom (Swipe, ZoomIn, ZoomOut), promo codes (PasswordType), hold to slide (NextClick).
public class CameraPromoTests
{
    static Vector3 Cam() => Player.Find("Main Camera").transform.position;
    static float Size() => Player.Find("Main Camera").GetComponent<Camera>().orthographicSize;
    /// <summary>
    /// Repeats the same drag from screen point 20,20 n times, so a limit is reached by piling up
    /// single steps.
    /// </summary>
    static void Drags(int n, string to) => Play.Do(Enumerable.Repeat("drag 20,20 " + to, n).ToArray());

    [Fact]
    public void DragPansAndButtonsZoom()
    {
        Play.ToGame();
        Vector3 start = Cam();
        // A drag of -30,-2 is expected to move the camera exactly one unit in +x and leave y
        // alone.
        Play.Do("drag 20,20 -30 -2");
        Assert.Equal(start.x + 1f, Cam().x, 3);
        Assert.Equal(start.y, Cam().y, 3);
        Play.Do("drag 20,20 0.5 -0.5"); // a move under one unit is jitter
        Assert.Equal(start.x + 1f, Cam().x, 3);
        // Four zoom-ins are expected to end at size 4, and six zoom-outs at 9, which is one click
        // more than the span between them.
        Play.Do(Enumerable.Repeat("click ZoomIn ZoomIn.OnClickZoomIn", 4).ToArray());
        Assert.Equal(4f, Size());
        Play.Do(Enumerable.Repeat("click ZoomOut ZoomOut.OnClickZoomOut", 6).ToArray());
        Assert.Equal(9f, Size());
    }

    [Fact]
    public void PanStopsAtTheLimits()
    {
        Play.ToGame();
        Drags(10, "-30 -2");
        // The ranges allow up to 0.11 past each limit. Getting from +8 to -8 takes 16 of the 18
        // drags, and from -8 up to 3 takes 11 of 13, so the surplus drags must do nothing.
        Assert.InRange(Cam().x, 8f, 8.11f);
        Drags(18, "30 2");
        Assert.InRange(Cam().x, -8.11f, -8f);
        Drags(9, "0 30");
        Assert.InRange(Cam().y, -8.11f, -8f);
        Drags(13, "0 -30");
        Assert.InRange(Cam().y, 3f, 3.11f);
    }

    [Fact]
    public void NoPanWhileTheBookIsOpen()
    {
        Play.ToGame();
        Vector3 start = Cam();
        // Two taps on the stove open the cook book, which must block the drag below.
        Play.Do("tap fstove", "tap fstove");
        Assert.True(Game.CookBookOpen);
        Play.Do("drag 20,20 -30 -2");
        Assert.Equal(start, Cam());
    }

    [Fact]
    public void PromoCodeGrantsOncePerDevice()
    {
        string dir = Play.ToGame();
        Play.Do("type <PROMO_CODE_1>", "gui Enter");
        Assert.Equal(1000f, Game.scoreNum);
        // Pressing Enter again and then entering the second code in lower case must both grant
        // nothing.
        Play.Do("gui Enter", "type <promo_code_2>", "gui Enter", "frames 1");
        Assert.Equal(1000f, Game.scoreNum);
        // After a restart on the same data the first code still grants nothing, so the redemption
        // is saved.
        Play.ToGame(dir);
        Play.Do("type <PROMO_CODE_1>", "gui Enter");
        Assert.Equal(1000f, Game.scoreNum);
    }

    [Fact]
    public void EachCodeKeepsItsOwnCountAndReward()
    {
        Play.ToGame();
        for (int i = 1; i <= 19; i++) Play.Do("type <PROMO_CODE_" + i + ">", "gui Enter");
        // coins 1 to 3 and combos 1 to 3 in pairs; gems 1 to 3 and combos likewise; then level 100
        Assert.Equal(500f + 4 * (500 + 1000 + 2000), Game.scoreNum);
        // Gems start at 10, and each group of codes is expected to add 5, 10 and 20 four times
        // over.
        Assert.Equal(10f + 4 * (5 + 10 + 20), Game.GemNum);
        Assert.Equal(100f, Game.LevelNum);
    }

    [Fact]
    public void HoldingNextSlidesTheStoveImage()
    {
        Play.ToGame();
        var strip = Player.Find("StoveImage").GetComponent<RectTransform>();
        float x = strip.anchoredPosition.x;
        Play.Do("hold NextBtn", "frames 5");
        // Holding for five frames moves the strip 7 to the left; after release it stays put and y
        // stays 0.
        Assert.Equal(x - 7, strip.anchoredPosition.x);
        Play.Do("release", "frames 5");
        Assert.Equal(x - 7, strip.anchoredPosition.x);
        Assert.Equal(0f, strip.anchoredPosition.y);
    }
}
