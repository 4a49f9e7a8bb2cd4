// The player (the host's part): the restaurant scene, GameScene, built with only what its scripts look up.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    // Grid: cells "x,y" for x 0..24, y 0..25. The scripts' indices call for it: the door at
    // (24,19) in the wall column x 24, the wall row at y 25 (Dragobjects refuses row 24 and column
    // 25), the stoves at column 24 and the chef beside the counter within gridHeight - 2.
    const int GridWidth = 25, GridHeight = 26;

    // Everything is built under one inactive root and woken at once, as a loaded scene is: the
    // camera's Swipe and otherObjects' ObjectsAdding look each other up in Awake. World wakes
    // before otherObjects, whose Awake places the furniture on World's cells.
    static void BuildGame()
    {
        var root = Obj("GameScene", null, false);
        var prefabs = Obj("Prefabs", root, false); // templates the scripts Instantiate, never shown

        var camObj = MainCamera();
        camObj.transform.SetParent(root.transform);
        camObj.transform.position = new Vector3(0, -1, -10);
        var cam = camObj.GetComponent<Camera>();
        cam.orthographicSize = 6;
        var swipe = Add<Swipe>(camObj);
        swipe.cameraM = cam;
        swipe.speed = 0.1f;
        swipe.speed1 = 0.05f;
        swipe.limit_x = 8; swipe.limit_xn = -8; swipe.limit_y = 3; swipe.limit_yn = -8;
        // The edit buttons of design mode ride with the camera, drawn above everything.
        GameObject EditBtn(string name, float x)
        {
            var b = Art(name, 0, 0, false, camObj);
            b.transform.localPosition = new Vector3(x, -4.5f, 10);
            b.GetComponent<SpriteRenderer>().sortingOrder = 1000;
            Add<BoxCollider2D>(b);
            Add<GameButtonScript>(b);
            return b;
        }
        var rotateBtn = EditBtn("RotateBtn", 5);
        var sellBtn = EditBtn("SellBtn", 6.5f);
        var storeBtn = EditBtn("StoreBtn", 8);

        // The floor cell template: TileManager clones it into its own parent and shows each clone.
        var tiles = Obj("Tiles", root);
        var gridBox = Art("gridBox", -3.8f, 11, false, tiles);
        Add<PolygonCollider2D>(gridBox);
        // The collider box is the cell's scale: the rectangle inside its diamond, so that a tap
        // on a cell's centre finds that cell and no neighbour.
        gridBox.transform.localScale = new Vector3(0.64f, 0.32f, 1);

        // Sprite sets: floors, walls, wall items, doors and the furniture, front and back.
        var newTile = Sprites("floor", 10);
        var walls = Sprites("wall", 10);
        var otherWalls = Sprites("wallitem", 10);
        var doors = Sprites("door", 5);
        var doorsOpen = Sprites("dooropen", 5);
        var tableArr = Sprites("table", 5);
        var frontChair = Sprites("frontchair", 5);
        var backChair = Sprites("backchair", 5);
        var kTableFront = Sprites("frontkitchentable", 3);
        var kTableBack = Sprites("backkitchentable", 3);
        var stoveFront = Sprites("frontappliance", 3); // 0 stove, 1 oven, 2 grill: CookBook opens by this index
        var stoveBack = Sprites("backappliance", 3);
        var obj1 = Sprites("otheritem", 5);

        // World: the game state, the grid, saving, the chair-table pairs and design mode.
        var world = Obj("World", root);
        Add<LoadData>(world);
        var arrow1 = Art("Arrow1", 0, 0, false, root);
        var arrow2 = Art("Arrow2", 0, 0, false, root);
        foreach (var a in new[] { arrow1, arrow2 })
        {
            Add<BoxCollider2D>(a);
            var ta = Add<TileArrow>(a);
            ta.Arrow1 = arrow1;
            ta.Arrow2 = arrow2;
        }
        var tm = Add<TileManager>(world);
        tm.gridBox = gridBox;
        tm.gridBox1 = newTile[0];
        tm.gridBox3 = Blank("closedcell");
        tm.Arrow1 = arrow1;
        tm.Arrow2 = arrow2;
        tm.gridSize = 0.64f;
        tm.gridSize1 = 0.32f;
        tm.gridWidth = GridWidth;
        tm.gridHeight = GridHeight;
        var turn = Add<TurnToWall>(world);
        turn.Game = tm;
        var gs = Add<GameScript>(world);
        Add<VacancyScript>(world);
        var design = Add<DesignbuttonProcess>(world);

        // The far edge walls and their items, doors and floor sprites.
        var wallsItems = Obj("WallsItems", root);
        var awi = Add<AddingWallsItems>(wallsItems);
        awi.Walls = walls;
        awi.OtherWalls = otherWalls;
        awi.Doors = doors;
        awi.DoorsOpen = doorsOpen;
        awi.NewTile = newTile;
        awi.WallScript = turn;

        // The food tables: stove 6 dishes, oven 5, grill 6 (the recipe book's page sizes).
        // Cooking time counts in minutes ("min"); a 1 min dish takes about 70 s of game time. The
        // last stove dish counts in hours ("hrs").
        var cpi = Obj("CookingProcessItems", root);
        var stoveItems = Add<StoveFoodItems>(cpi);
        stoveItems.CoinsRequired = new float[] { 5, 10, 15, 20, 30, 40 };
        stoveItems.XpPoints = new float[] { 1, 2, 3, 4, 5, 6 };
        stoveItems.Cookingtime = new float[] { 1, 1, 2, 2, 3, 2 };
        stoveItems.CookingtimeHrs = new[] { "min", "min", "min", "min", "min", "hrs" };
        stoveItems.Serves = new float[] { 4, 5, 6, 6, 8, 8 };
        stoveItems.RateServe = new float[] { 2, 3, 4, 5, 5, 6 };
        stoveItems.Earns = new float[] { 8, 15, 24, 30, 40, 48 };
        stoveItems.GemReq = new float[] { 1, 1, 2, 2, 3, 3 };
        FoodSprites("stove", 6, out stoveItems.Food1, out stoveItems.Food2, out stoveItems.Food3, out stoveItems.Food4,
            out stoveItems.Food5, out stoveItems.Food6, out stoveItems.Food7);
        var ovenItems = Add<OvenFoodItems>(cpi);
        ovenItems.CoinsRequired = new float[] { 8, 12, 18, 25, 35 };
        ovenItems.XpPoints = new float[] { 1, 2, 3, 4, 5 };
        ovenItems.Cookingtime = new float[] { 1, 1, 2, 2, 3 };
        ovenItems.CookingtimeHrs = Enumerable.Repeat("min", 5).ToArray();
        ovenItems.Serves = new float[] { 4, 5, 6, 6, 8 };
        ovenItems.RateServe = new float[] { 3, 3, 4, 5, 6 };
        ovenItems.Earns = new float[] { 12, 15, 24, 30, 48 };
        ovenItems.GemReq = new float[] { 1, 1, 2, 2, 3 };
        FoodSprites("oven", 5, out ovenItems.Food1, out ovenItems.Food2, out ovenItems.Food3, out ovenItems.Food4,
            out ovenItems.Food5, out ovenItems.Food6, out ovenItems.Food7);
        var grillItems = Add<GrillFoodItems>(cpi);
        grillItems.CoinsRequired = new float[] { 6, 10, 16, 22, 30, 45 };
        grillItems.XpPoints = new float[] { 1, 2, 3, 4, 5, 6 };
        grillItems.Cookingtime = new float[] { 1, 1, 2, 2, 3, 3 };
        grillItems.CookingtimeHrs = Enumerable.Repeat("min", 6).ToArray();
        grillItems.Serves = new float[] { 4, 5, 5, 6, 8, 8 };
        grillItems.RateServe = new float[] { 2, 3, 4, 5, 5, 7 };
        grillItems.Earns = new float[] { 8, 15, 20, 30, 40, 56 };
        grillItems.GemReq = new float[] { 1, 1, 2, 2, 3, 3 };
        FoodSprites("grill", 6, out grillItems.Food1, out grillItems.Food2, out grillItems.Food3, out grillItems.Food4,
            out grillItems.Food5, out grillItems.Food6, out grillItems.Food7);
        Add<AllCook>(cpi);

        // otherObjects: the placed furniture and its editing (drag, rotate, sell, store).
        var other = Obj("otherObjects", root);
        var oa = Add<ObjectsAdding>(other);
        var drag = Add<Dragobjects>(other);
        Add<RotationObj>(other);
        Add<SellItems>(other);
        Add<StoreScript>(other);
        oa.Game = tm;
        oa.Wall = turn;
        oa.dragScript = drag;
        oa.Obj1 = obj1;
        oa.Counter1 = new[] { Blank("frontcounter"), Blank("backcounter") };
        oa.FrontChairArr = frontChair;
        oa.BackChairArr = backChair;
        oa.TableArr = tableArr;
        oa.KitchenTableFrontArr = kTableFront;
        oa.KitchenTableBackArr = kTableBack;
        oa.StoveFrontArr = stoveFront;
        oa.StoveBackArr = stoveBack;
        oa.Hero = Art("Hero", 0, 0, false, root);
        oa.Meter = Art("Meter", 0, 0, false, root);
        oa.MeterBar = Art("MeterBar", 0, 0, false, root);
        oa.SellMsg = Art("SellMsg", 0, 3, false, camObj);
        oa.StoreMsg = Art("StoreMsg", 0, 3, false, camObj);
        drag.tapAgain = Art("tapAgain", 0, 0, false, root);
        drag.tapPlace = Art("tapPlace", 0, 0, false, root);
        drag.Rotatebtns = rotateBtn;
        drag.Sellbtns = sellBtn;
        drag.StoreBtns = storeBtn;

        // The UI: one canvas in canvas units (1/60 of a world unit), away from the floor.
        var canvas = UI("Canvas", root);
        canvas.transform.position = new Vector3(0, 40, 0);
        canvas.transform.localScale = new Vector3(1f / 60, 1f / 60, 1);
        Add<Timer>(canvas);
        oa.BuyGems = UI("BuyGems", canvas, false);
        oa.BuyCoins = UI("BuyCoins", canvas, false);

        // The recipe books. Each page is a strip of dish slots starting at x -95; a slot holds, in
        // order: cost, XP, earnings, time, servings, the "can't afford" box, the level label, the lock.
        var stoveLevels = new[] { 1, 1, 2, 3, 4, 5 };
        var ovenLevels = new[] { 1, 2, 3, 4, 5 };
        var grillLevels = new[] { 1, 2, 3, 4, 5, 6 };
        var mainStove = Book(canvas, "Stove", stoveLevels, new[] { 2, 2, 2 });
        var mainOven = Book(canvas, "Oven", ovenLevels, null);
        var mainGrill = Book(canvas, "Grill", grillLevels, new[] { 1, 2, 3 });

        gs.MainStove = mainStove;
        gs.MainOven = mainOven;
        gs.MainGrill = mainGrill;
        gs.stoveImage = mainStove.transform.GetChild(0).gameObject;
        gs.ovenImage = mainOven.transform.GetChild(0).gameObject;
        gs.grillImage = mainGrill.transform.GetChild(0).gameObject;
        gs.CookItembox = new[] { mainStove, mainOven, mainGrill };

        // The hints drawn over a stove or table, the boxes (their texts where the scripts read
        // them: child 0 of Topbox, CounterBox and SellImage, child 5 of the two gem boxes) and the
        // tutorial's help messages, one a step.
        gs.MessageTapToCook = Art("MessageTapToCook", 0, 0, false, root);
        gs.MessageTapToManage = Art("MessageTapToManage", 0, 0, false, root);
        gs.MessageTapToPrepare = Art("MessageTapToPrepare", 0, 0, false, root);
        gs.MessageTapToServe = Art("MessageTapToServe", 0, 0, false, root);
        GameObject Box(string name, params string[] children)
        {
            var b = UI(name, canvas, false);
            foreach (var c in children) Label(name + c, b, "");
            return b;
        }
        gs.Topbox = Box("Topbox", "Text");
        gs.CounterBox = Box("CounterBox", "Text");
        gs.SellImage = Box("SellImage", "Text", "Yes", "No");
        gs.MessageBox = Box("MessageBox", "Title", "Text", "Gem", "Pay", "Close", "Price");
        gs.LostMessageBox = Box("LostMessageBox", "Title", "Text", "Gem", "Recover", "Close", "Price");
        gs.KTableMessageBox = Box("KTableMessageBox", "Text", "Clear", "Close");
        gs.MessageboxForCounterFree = Box("MessageboxForCounterFree", "Text");
        gs.MessageboxForCounterFree.transform.GetChild(0).GetComponent<Text>().text = "No free kitchen table";
        string[] help =
        {
            "Tap a stove, then tap it again to open the recipe book", "Pick a dish", "Tap the stove to prepare the dish",
            "The dish is cooking", "Tap Design to arrange the restaurant", "Open the chairs", "Pick a chair and place it",
            "Drag a placed item to move it",
        };
        gs.HelpMsg = help.Select((t, i) => Label("HelpMsg" + i, canvas, t, false).gameObject).ToArray();
        gs.DesignButtons = UI("DesignButtons", canvas);
        gs.PauseButtons = UI("PauseButtons", canvas);
        gs.LeftView = UI("LeftView", canvas);
        gs.RightView = UI("RightView", canvas);

        // Prices (coins, or gems for doors and wall items) and stock, in catalogue order below.
        gs.TilePrice = new[] { 5, 8, 10, 12, 15, 18, 20, 25, 30, 35 };
        gs.WallPrice = new[] { 5, 8, 10, 12, 15, 18, 20, 25, 30, 35 };
        gs.TablePrice = new[] { 10, 15, 20, 30, 40 };
        gs.ChairPrice = new[] { 5, 8, 12, 16, 20 };
        gs.KTablePrice = new[] { 15, 25, 40 };
        gs.DoorPrice = new[] { 1, 2, 3, 4, 5 };
        gs.WallitemsPrice = new[] { 1, 1, 2, 2, 3, 3, 4, 4, 5, 5 };
        gs.AppliPrice = new[] { 20, 30, 40 };
        gs.OtheritemsPrice = new[] { 5, 10, 15, 20, 25 };
        gs.tileShpNum = new float[10];
        gs.WallShpNum = new float[10];
        gs.tableShpNum = new float[5];
        gs.chairShpNum = new float[5];
        gs.KtableShpNum = new float[3];
        gs.doorShpNum = new float[5];
        gs.lightShpNum = new float[10];
        gs.AppShpNum = new float[3];
        gs.OtherItemShpNum = new float[5];

        // Sprites, sounds and the templates GameScript and ObjectsAdding clone.
        gs.PopUs = Blank("popup");
        gs.ServingBowl = Blank("servingbowl");
        gs.cuttingBoard = Blank("cuttingboard");
        gs.bowleithicebag = Blank("bowlwithicebag");
        gs.bowlwithegg = Blank("bowlwithegg");
        gs.bowlwithpumpkin = Blank("bowlwithpumpkin");
        gs.checkImage1 = Blank("checkimage");
        AudioSource Sound(string name) { var a = Add<AudioSource>(Obj(name, prefabs)); a.clip = new AudioClip { name = name }; return a; }
        gs.ChopSnd = Sound("ChopSound");
        gs.CoinSnd = Sound("CoinSound");
        gs.StarSnd = Sound("StarSound");
        gs.recipeBook = Art("RecipeBook", 0, 0, false, prefabs);
        gs.Star = Art("Star", 0, 0, true, prefabs);
        gs.CustPriceMoney = Art("CustomerCoin", 0, 0, true, prefabs);
        Add<MoneyScript>(gs.CustPriceMoney);
        gs.HappyMood = Art("HappyMood", 0, 0, false, prefabs);
        gs.SadMood = Art("SadMood", 0, 0, false, prefabs);
        gs.GemObject = UI("GemCounter", canvas);
        gs.GemFly = Art("GemFly", 0, 4, false, camObj);
        gs.Gemposed = gs.GemFly.transform.position;
        var customer = Art("Customer", 0, 0, false, prefabs);
        var mov = Add<MOvement>(customer);
        mov.customerAnimator = Add<Animator>(customer);
        mov.moveSpeed = 0.1f;
        mov.mycb = Sprites("chairback", frontChair.Length); // the chair's back over a seated customer, by chair
        gs.Customer = customer;

        // The design mode huds: nine catalogues in DesignImageName order, each a strip of entries
        // starting at x 100; an entry holds price, picture, block, level, stock count, count box, level box.
        var hud = UI("DesignHud", canvas);
        design.DesignHud = hud;
        design.hud0 = UI("hud0", hud, false);
        design.hud1 = UI("hud1", hud, false);
        design.backHud = UI("backHud", hud, false);
        design.backHud2 = UI("backHud2", hud, false);
        design.TapEmpty = Art("TapEmpty", 10, 4, false, root);
        string[] cats = { "Tile", "Wall", "Table", "Chair", "KitchenTable", "Door", "WallItem", "Appliance", "OtherItem" };
        int[][] prices =
        {
            gs.TilePrice, gs.WallPrice, gs.TablePrice, gs.ChairPrice, gs.KTablePrice, gs.DoorPrice, gs.WallitemsPrice,
            gs.AppliPrice, gs.OtheritemsPrice,
        };
        design.DesignAllImages = new GameObject[9];
        design.DesignMainImages = new GameObject[9];
        design.MainImgs = new GameObject[10];
        design.MainImgsRect = new RectTransform[10];
        design.nextbtn = new GameObject[9];
        design.prevbtn = new GameObject[9];
        design.nr_elemente = prices.Select(p => p.Length).ToArray();
        design.myclicknum = new int[9];
        for (int c = 0; c < 9; c++)
        {
            var panel = UI(cats[c] + "Panel", hud, false);
            var strip = Catalogue(panel, cats[c], prices[c], c == 5 || c == 6 ? "gem" : "counts");
            design.DesignAllImages[c] = panel;
            design.DesignMainImages[c] = strip;
            design.MainImgs[c] = strip;
            design.MainImgsRect[c] = strip.GetComponent<RectTransform>();
            design.nextbtn[c] = UI(cats[c] + "Next", panel);
            design.prevbtn[c] = UI(cats[c] + "Previous", panel, false);
        }
        // The appliance catalogue's limit message sits after its entries (child 3).
        Label("ApplianceLimitText", UI("ApplianceLimit", design.DesignMainImages[7], false), "");
        // The second wall item catalogue (category 6 with Windows off).
        design.AllImages10 = UI("AllImages10", hud, false);
        design.MainImgs[9] = Catalogue(design.AllImages10, "WallItemB", prices[6], "gem");
        design.MainImgsRect[9] = design.MainImgs[9].GetComponent<RectTransform>();
        design.nextbtn1 = UI("WallItemBNext", design.AllImages10);
        design.prevbtn1 = UI("WallItemBPrevious", design.AllImages10, false);
        design.nextbtn2 = UI("WallItemNext2", hud, false);
        design.prevbtn2 = UI("WallItemPrevious2", hud, false);

        // Camera zoom buttons and the promo code box.
        var zoomIn = Add<ZoomIn>(UI("ZoomIn", canvas));
        zoomIn.m_Camera = cam;
        var zoomOut = Add<ZoomOut>(UI("ZoomOut", canvas));
        zoomOut.m_Camera = cam;
        Add<PasswordType>(Obj("PromoCode", root));

        // Holding NextBtn slides the stove recipe strip.
        var next = Art("NextBtn", -30, 0, true, root);
        Add<BoxCollider2D>(next);
        Add<NextClick>(next).stoveimg = mainStove.transform.GetChild(0).gameObject;

        // The menu board: the chosen menu items' pictures go under one of its slots.
        var board = UI("MenuBoard", canvas);
        var food = Add<FoodPreparation>(board);
        food.itemImages = new[] { UI("MenuSlot0", board), UI("MenuSlot1", board) };
        food.Imagenametobecopied = Sprites("menufood", 14);
        var menuItem = UI("MenuItem", prefabs);
        Add<Image>(menuItem);
        food.menuitemgivenImg = menuItem;

        // Rooms, for moving a room object in design (DesignBtnClick): "Whiteboard 1" waits in the
        // empty tile; room 1 (RoomNum 1) is the current room and keeps the tracker of its objects.
        var designButtonImage = Art("DesignButtonImage", 0, 0, true, root);
        Add<DesignButtonImg>(designButtonImage).intValue = 1;
        Obj("DesignObjectPanel", root);
        var room1 = Obj("Room 1", root);
        Add<EnableAndDisableObject>(room1).RoomNum = 1;
        var track = Add<trackObject>(room1);
        track.Np = new List<string> { "Whiteboard 1" };
        track.NProw = new List<int> { 9 };
        track.NPcol = new List<int> { 16 };
        track.NProMax = new List<int> { 0 };
        tm.Room = new List<GameObject> { room1 };
        tm.CurRoomNum = 0;
        var addRoom = Obj("AddRoom", root, false);
        Add<CreateNewRoom>(addRoom).checkNewRoom = Obj("NewRoomCheck", addRoom, false);
        var roomButton = Obj("RoomButton", root);
        Add<RoomChange>(roomButton).AddRoomClicked = addRoom;
        var emptyTile = Obj("EmptyTile", root);
        // Its children, each with a renderer: 1 the shadow, 2 the "selected" check, 3 the part moved
        // forward while lifted, 4 the part hidden while lifted, 5 the grid lines.
        var board1 = Art("Whiteboard 1", 0, 0, true, emptyTile);
        var wbParts = new[] { "Frame", "Shadow", "Check", "Stand", "Label", "GridLines" }
            .Select(n => Art("Whiteboard" + n, 0, 0, n == "Frame" || n == "Stand" || n == "Label", board1)).ToArray();
        var wbObj = Add<objectsScript>(board1);
        wbObj.oldRow = 9;
        wbObj.oldCol = 16;
        Add<AudioSource>(board1);
        Add<ObjectDraging1>(board1).EmptyElementMenu = Obj("EmptyElementMenu", root, false);
        Add<Dragobject>(board1).shadow = wbParts[1];
        var grid = Add<GridEntity>(board1);
        grid.lines = wbParts[5];
        var wbDesign = Add<DesignbuttonProcess>(board1);
        wbDesign.objScript = grid;
        wbDesign.RoomButton = roomButton;
        wbDesign.buttonClick = new AudioClip { name = "buttonclick" };
        oa.otherObjects = new[] { board1 };
        oa.GameObjectinRoom = new[] { room1 };
        oa.righttxt = Label("RightText", canvas, "");

        root.SetActive(true);
        board1.transform.position = tm.Objects[9, 16].transform.position;

        // Burners (Stove): on the stoves and kitchen tables the layout has just placed, each with
        // an attach place that hands a tap to it; a kitchen table shows its place in the list.
        foreach (var st in oa.AllObjectStove)
            Add<Stove>(Child(st, "fstoveAttachPlace"));
        for (int i = 0; i < oa.AllServingTable.Count; i++)
        {
            var kt = oa.AllServingTable[i];
            Add<Stove>(Child(kt, "ktableAttachPlace"));
            kt.GetComponent<objectsScript>().posKtable = Add<Text>(Child(kt, "ktablePos"));
            kt.GetComponent<objectsScript>().posKtable.text = "" + i;
        }
        foreach (var o in oa.AllObjectStove.Concat(oa.AllServingTable)) Add<Stove>(o);
        // An Inspector value nothing in the game sets, a plain pick: a kitchen table that served
        // dish 1 (cookItemNum 1) is the one whose recipes Stove.Cook1 clears.
        oa.noServedFood = 2;
    }

    // An empty child at its parent's place.
    static GameObject Child(GameObject parent, string name)
    {
        var go = Obj(name, parent);
        go.transform.localPosition = Vector3.zero;
        return go;
    }

    // A UI element: a rect transform under the canvas.
    static GameObject UI(string name, GameObject parent, bool active = true)
    {
        var go = Obj(name, parent, active);
        var rect = Add<RectTransform>(go);
        rect.localPosition = Vector3.zero; // at the parent's anchor, in the canvas's units
        rect.localScale = Vector3.one;
        return go;
    }

    static Text Label(string name, GameObject parent, string text, bool active = true)
    {
        var t = Add<Text>(UI(name, parent, active));
        t.text = text;
        return t;
    }

    static Sprite[] Sprites(string prefix, int n)
    {
        return Enumerable.Range(0, n).Select(i => Blank(prefix + i)).ToArray();
    }

    // The seven pictures of each dish through its steps.
    static void FoodSprites(string kind, int n, out Sprite[] f1, out Sprite[] f2, out Sprite[] f3, out Sprite[] f4,
        out Sprite[] f5, out Sprite[] f6, out Sprite[] f7)
    {
        f1 = Sprites(kind + "food1_", n); f2 = Sprites(kind + "food2_", n); f3 = Sprites(kind + "food3_", n);
        f4 = Sprites(kind + "food4_", n); f5 = Sprites(kind + "food5_", n); f6 = Sprites(kind + "food6_", n);
        f7 = Sprites(kind + "food7_", n);
    }

    // A recipe book, inactive: child 0 the dish strip ("StoveImage"), then its buttons, then (stove
    // and grill) the meal pages as children 8 to 10, each a strip of its first dishes.
    static GameObject Book(GameObject canvas, string kind, int[] levels, int[] meals)
    {
        var book = UI("Main" + kind, canvas, false);
        var image = UI(kind + "Image", book, false);
        image.GetComponent<RectTransform>().anchoredPosition = new Vector2(-95, 0);
        Dishes(image, kind + "Dish", levels);
        foreach (var b in new[] { "Close", "Next", "Previous", "All", "Breakfast", "Lunch", "Dinner" })
            UI(kind + b + "Btn", book);
        if (meals != null)
        {
            var mealNames = new[] { "Breakfast", "Lunch", "Dinner" };
            for (int m = 0; m < 3; m++)
                Dishes(UI(kind + mealNames[m], book, false), kind + mealNames[m], levels.Take(meals[m]).ToArray());
        }
        return book;
    }

    static void Dishes(GameObject page, string prefix, int[] levels)
    {
        var strip = UI(prefix + "es", page);
        for (int i = 0; i < levels.Length; i++)
        {
            var slot = UI(prefix + (i + 1), strip);
            foreach (var part in new[] { "Cost", "Xp", "Earn", "Time", "Serves" }) Label(slot.name + part, slot, "");
            UI(slot.name + "Box", slot);
            Label(slot.name + "Level", slot, "" + levels[i]);
            UI(slot.name + "Lock", slot);
        }
    }

    // A design catalogue strip of entries; entry i needs level 1 + i / 2.
    static GameObject Catalogue(GameObject panel, string prefix, int[] prices, string countTag)
    {
        var strip = UI(prefix + "Items", panel);
        strip.GetComponent<RectTransform>().anchoredPosition = new Vector2(100, 0);
        for (int i = 0; i < prices.Length; i++)
        {
            var e = UI(prefix + i, strip);
            Label(e.name + "Price", e, "" + prices[i]);
            Add<Image>(UI(e.name + "Picture", e)).sprite = Blank(prefix.ToLower() + i);
            UI(e.name + "Block", e, false);
            Label(e.name + "Level", e, "" + (1 + i / 2), false);
            Label(e.name + "Count", e, "0", false).tag = countTag;
            UI(e.name + "CountBox", e, false);
            UI(e.name + "LevelBox", e, false);
        }
        return strip;
    }
}
