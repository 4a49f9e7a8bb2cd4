// The player (the host's part): builds each scene in code with only what the scripts look up.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    public static void Build(string name)
    {
        switch (name)
        {
            case "Splash": BuildSplash(); break;
            case "MenuScene": BuildMenu(); break;
            case "GameScene": BuildGame(); break;
            case "CityScene": MainCamera(); break; // no script names this scene's content
        }
    }

    public static GameObject Obj(string name, GameObject parent = null, bool active = true)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent.transform);
        go.SetActive(active);
        return go;
    }

    public static Sprite Blank(string name) { return new Sprite { name = name }; }

    public static T Add<T>(GameObject go) where T : Component { return go.AddComponent<T>(); }

    static GameObject MainCamera()
    {
        var cam = Obj("Main Camera");
        cam.tag = "MainCamera";
        cam.transform.position = new Vector3(0, 0, -10);
        Add<Camera>(cam);
        return cam;
    }

    // A named sprite at a world point; inactive where a script shows it later.
    static GameObject Art(string name, float x, float y, bool active = true, GameObject parent = null)
    {
        var go = Obj(name, parent, active);
        go.transform.position = new Vector3(x, y, 0);
        Add<SpriteRenderer>(go).sprite = Blank(name);
        return go;
    }

    static void BuildSplash()
    {
        MainCamera();
        Add<MainAdScript>(Art("SplashScreen", 0, 0));
    }

    static void BuildMenu()
    {
        MainCamera();
        var music = Add<AudioSource>(Obj("MenuMusic"));
        music.Play(); // plays on awake, as a menu's music source does
        var menuBg = Art("MenuBackground", 0, 0);
        var tapHere = Art("TapHere", 0, -2.5f);
        var loading = Art("LoadingCanvas", 0, 0, false);
        var helpBg = Art("HelpBackground", 0, 0, false);
        var helpText = Art("HelpText", 0, 0, false);
        var exit = Art("ExitDialog", 0, 0, false);
        var infoMsg = Art("InfoMessage", 0, 0, false);
        var otherMsg = Art("OtherGamesMessage", 0, 0, false);

        // The menu's buttons: one ButtonScript + GameManager each, with a collider at its own place.
        var names = new[] { "PlayBtn", "HelpBtn", "info", "other", "soundoffBtn", "soundonBtn", "Logo" };
        var places = new[] { new Vector2(0, -1), new Vector2(-6, -3.5f), new Vector2(-3, -3.5f), new Vector2(3, -3.5f),
            new Vector2(6, 3.5f), new Vector2(4, 3.5f), new Vector2(0, 3) };
        var buttons = new GameObject[names.Length];
        for (int i = 0; i < names.Length; i++)
        {
            buttons[i] = Art(names[i], places[i].x, places[i].y, names[i] != "soundonBtn");
            Add<BoxCollider2D>(buttons[i]);
        }
        // The UI buttons that call ButtonScript by name (click): the store links under the other-games
        // message and the exit dialog's yes.
        var uiButtons = new[] { Art("StoreLink1", -3, 0, true, otherMsg), Art("StoreLink2", 0, 0, true, otherMsg),
            Art("StoreLink3", 3, 0, true, otherMsg), Art("ExitYes", 0, -1, true, exit) };
        foreach (var go in buttons.Concat(uiButtons))
        {
            var b = Add<ButtonScript>(go);
            Add<GameManager>(go);
            b.musicplayer = music;
            b.soundoff = buttons[4];
            b.soundon = buttons[5];
            b.Canvass = loading;
            b.Menubg = menuBg;
            b.helpbg = helpBg;
            b.helpTextbg = helpText;
            b.ExitMsg = exit;
            b.TapHere = tapHere;
            b.InfoMsg = infoMsg;
            b.OtherMsg = otherMsg;
            b.play = buttons[0];
        }

        // The scripts that act at start in the menu.
        var noInternet = Art("NoInternetPopup", 0, 0, false);
        var starters = Obj("MenuStarters");
        Add<ShowMyReview>(starters).myReviewPop = Art("ReviewPopup", 0, 0, false);
        var social = Add<HideSocialLinks>(starters);
        social.FB_but = Art("FBButton", -8, 1);
        social.TW_but = Art("TWButton", -8, -1);
        Add<showNoInternetPopup>(starters).NoInternetPopup = noInternet;
        Add<ShowMyAdmobRandom>(starters);
        Add<ShowMyAdmobTimer>(starters);

        // The rewarded-video button with its popup and cooldown timer.
        var video = Art("VideoButton", 8, -3.5f);
        var ads = Add<RewardAds>(video);
        ads.VideoBut = video;
        ads.PopupPrefab = Art("RewardPopup", 0, 0, false);
        ads.TimeWatchAdsPrefab = Obj("TimeWatchAds", video);
        ads.TimeWatchAdsPrefab.transform.position = new Vector3(8, -4.5f, 0);
        ads.TimeWatchAds = Add<Text>(ads.TimeWatchAdsPrefab);
        ads.NoInternetPopup = noInternet;
    }
}
