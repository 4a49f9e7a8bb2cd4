/*
 * Drives the player through scripted commands to check the menu scene. A fresh start waits past
 * the splash. Taps, clicks, key presses, timed waits and stored prefs are then sent through
 * Play.Do or Player.Do, and the test asserts on the returned text or on whether named objects are
 * active. Tests that need a second launch pass the directory returned by Play.Fresh to
 * Player.Start, so stored prefs and launch counts carry over. A wait of 9 seconds is the usual
 * first step because the splash hands over to the menu after 8.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static Play;

// Jobs 1-7: the splash, the menu's buttons and start-up scripts, the rewarded video and the interstitials.
public class MenuTests
{

    /// <summary>
    /// Reads the rewarded-video countdown from the Text on TimeWatchAds, shown as minutes:seconds.
    /// </summary>
    static string TimerText() => Player.Find("TimeWatchAds").GetComponent<UnityEngine.UI.Text>().text;

    [Fact]
    public void SplashLoadsTheMenuAfterEightSeconds()
    {
        Play.Fresh();
        // Waiting 7.9 s and then 0.2 s more brackets the 8 second switch, so the test fails if the
        // menu comes early or late.
        Play.Do("wait 7.9");
        Assert.Equal("Splash", Player.Do("scene"));
        Play.Do("wait 0.2");
        Assert.Equal("MenuScene", Player.Do("scene"));
    }

    [Fact]
    public void MenuButtonsDoWhatTheirNamesSay()
    {
        string dir = Play.Fresh();
        Play.Do("wait 9", "tap HelpBtn");
        Assert.True(Active("HelpBackground") && Active("HelpText"));
        Assert.False(Active("MenuBackground"));
        // The info and other-games messages open over the help screen and hide the play button.
        Play.Do("tap info", "tap other");
        Assert.True(Active("InfoMessage") && Active("OtherGamesMessage"));
        Assert.False(Active("PlayBtn"));

        var music = Player.Find("MenuMusic").GetComponent<AudioSource>();
        // Sound off stops MenuMusic and swaps in the on button, and sound on reverses both.
        Play.Do("tap soundoffBtn");
        Assert.False(music.isPlaying || Active("soundoffBtn"));
        Assert.True(Active("soundonBtn"));
        Play.Do("tap soundonBtn");
        Assert.True(music.isPlaying && Active("soundoffBtn"));
        Assert.False(Active("soundonBtn"));

        Assert.Equal("OpenURL: http://studio.example/", Player.Do("tap Logo"));
        var urls = new HashSet<string>();
        // Each store link is clicked through its own handler, and collecting the replies in a set
        // shows that the three open different store pages.
        for (int i = 1; i <= 3; i++) urls.Add(Player.Do($"click StoreLink{i} ButtonScript.Link{i}"));
        Assert.Equal(3, urls.Count);
        Assert.All(urls, u => Assert.StartsWith("OpenURL: https://play.google.com/store/apps/details?id=", u));

        Play.Do("key Escape");
        Assert.True(Active("ExitDialog"));
        Assert.Equal("Quit", Player.Do("click ExitYes ButtonScript.ExitClick"));

        // The player is relaunched after Quit so the scene methods can be called straight on the
        // GameManager; each load needs one frame before the scene name changes.
        Player.Start(dir);
        Play.Do("wait 9");
        var manager = Player.Find("HelpBtn").GetComponent<GameManager>();
        manager.GoToTown();
        Play.Do("frames 1");
        Assert.Equal("CityScene", Player.Do("scene"));
        manager.GoToMenu();
        Play.Do("frames 1");
        Assert.Equal("MenuScene", Player.Do("scene"));

        GameObject loading = Player.Find("LoadingCanvas"), menuBg = Player.Find("MenuBackground");
        Assert.False(loading.activeSelf);
        // Play shows the loading canvas and hides the menu background while switching to
        // GameScene.
        Play.Do("tap PlayBtn");
        Assert.True(loading.activeSelf);
        Assert.False(menuBg.activeSelf);
        Assert.Equal("GameScene", Player.Do("scene"));
    }

    [Fact]
    public void ReviewPopupOnTheFifthLaunchOnly()
    {
        string dir = Play.Fresh();
        for (int launch = 1; launch <= 6; launch++)
        {
            // Launch 1 is the Fresh start and later launches reuse its directory, so the launch
            // count keeps rising and only launch 5 shows the popup.
            if (launch > 1) Player.Start(dir);
            Play.Do("wait 9");
            Assert.Equal(launch == 5, Active("ReviewPopup"));
        }
    }

    [Fact]
    public void StoredFiveHidesThatSocialButton()
    {
        string dir = Play.Fresh();
        // A stored count of 5 hides that social button, while 4 or 0 leaves it shown.
        Play.Do("prefs openedFB 5", "prefs openedTW 4", "wait 9");
        Assert.False(Active("FBButton"));
        Assert.True(Active("TWButton"));
        Player.Start(dir);
        Play.Do("prefs openedFB 0", "prefs openedTW 5", "wait 9");
        Assert.True(Active("FBButton"));
        Assert.False(Active("TWButton"));
    }

    [Fact]
    public void NoInternetPopupOnlyWhenOffline()
    {
        Play.Fresh();
        Play.Do("offline", "wait 9");
        Assert.True(Active("NoInternetPopup"));
        // A second Fresh start gives an online run to compare with the offline one.
        Play.Fresh();
        Play.Do("wait 9");
        Assert.False(Active("NoInternetPopup"));
    }

    [Fact]
    public void RewardedVideoWaitsOutItsCooldown()
    {
        Play.Fresh();
        Play.Do("wait 9");
        // Right after the menu loads the cooldown reads 04:59, and clicking during the cooldown
        // opens no reward popup.
        Assert.Equal("04:59", TimerText());
        Play.Do("click VideoButton RewardAds.showReward");
        Assert.False(Active("RewardPopup"));

        // After 300 s the timer is hidden. A click then shows the reward and restarts the
        // countdown at 05:00, which reads 04:59 one second later.
        Play.Do("wait 300");
        Assert.False(Active("TimeWatchAds"));
        Play.Do("click VideoButton RewardAds.showReward", "frames 1");
        Assert.True(Active("RewardPopup") && Active("TimeWatchAds"));
        Assert.Equal("05:00", TimerText());
        Play.Do("wait 1");
        Assert.Equal("04:59", TimerText());

        // While offline, the video button shows the no-internet popup instead.
        Play.Do("offline", "click VideoButton RewardAds.showReward");
        Assert.True(Active("NoInternetPopup"));
    }

    [Fact]
    public void InterstitialOnStartWhenThePickIsTwoAndEveryEightMinutes()
    {
        // The start's pick is Random.Range(1, 3), read from what is printed: starts are repeated until
        // both picks have been seen (at most 64, so a miss by chance is about 2^-63).
        var seen = new HashSet<string>();
        for (int i = 0; i < 64 && seen.Count < 2; i++)
        {
            Play.Fresh();
            string shown = Play.Do("wait 9");
            // The load is asked for at start and finishes a frame later, when the ad is shown.
            Assert.Contains(shown, new[] { "ok", "Interstitial is not ready yet\nInterstitial shown: <ADMOB_INTERSTITIAL_UNIT_ID>" });
            seen.Add(shown);
        }
        // Both start outcomes must have turned up within the 64 tries.
        Assert.Equal(2, seen.Count);

        const string timed = "Interstitial shown: ca-app-pub-0000000000000000/0000000000";
        for (int round = 0; round < 2; round++)
        {
            // 478 s then 2 s make up the 480 s period: the first wait must show no ad and the next
            // exactly the timed one, two periods in a row.
            Assert.DoesNotContain("Interstitial", Play.Do("wait 478"));
            Assert.Equal(timed, Play.Do("wait 2"));
        }
    }
}
