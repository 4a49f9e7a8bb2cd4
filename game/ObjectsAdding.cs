/*
 * Builds the restaurant floor and runs it. Furniture and appliances are placed as sprite objects
 * on named grid tiles and kept in lists by kind. Saved food and cooking progress are restored at
 * startup, and taps on stoves and kitchen tables become bubble and message-box states. Awake fills
 * the sprite catalogue, loads saved objects and re-applies kitchen-table plates; Start then loads
 * kitchen food, resumes each busy stove's CookingProcess and places the chef beside a counter.
 * Each object's state lives in its objectsScript, mainly in a string message that the tap handlers
 * and the box buttons move forward step by step. MessageObject links an opened box to the object
 * that its close, clear and pay buttons act on.
 */
using UnityEngine;
using System.Collections.Generic;
public class ObjectsAdding : MonoBehaviour
{
    /// <summary>
    /// Grid service used here for draw order (getSort), blocked tiles (getWall), gridHeight, the
    /// Design flag and the two arrow objects.
    /// </summary>
    public TileManager Game;
    LoadData LoadDataScript;
    StoveFoodItems StoveItemScript;
    OvenFoodItems OvenItemScript;
    GrillFoodItems GrillItemScript;
    /// <summary>
    /// Marks tiles as taken and records the name of what stands on each one; AddtoGamePlace calls
    /// it once for every placed object.
    /// </summary>
    public TurnToWall Wall;
    public Dragobjects dragScript;
    GameScript Gamescripts;
    public GameObject MoneyObject;
    AddingWallsItems WallScript;
    public GameObject SellMsg;
    public GameObject Hero;
    public LayerMask layerg;
    public GameObject StoreMsg;
    public int rowVar, colVar;
    /// <summary>
    /// Set elsewhere. Update swaps the door sprite back after 10 unpaused frames in play mode, or
    /// at once in design mode, and then clears this flag.
    /// </summary>
    public bool doorOpen;
    public int openTimer;
    /// <summary>
    /// Recomputed on every unpaused play-mode frame from whether any of the three message boxes is
    /// open. While it is true, Update ignores clicks.
    /// </summary>
    public bool RestrictClick;
    public bool RestrictClick1;
    public bool meterCheck;
    public Sprite[] Obj1;
    public Sprite[] Counter1;
    public Sprite[] FrontChairArr;
    public Sprite[] BackChairArr;
    public Sprite[] TableArr;
    public Sprite[] KitchenTableFrontArr;
    public Sprite[] KitchenTableBackArr;
    public Sprite[] StoveFrontArr;
    public Sprite[] StoveBackArr;
    /// <summary>
    /// AllFrontArr, AllBackArr and the two name arrays are parallel: slot i holds the front sprite,
    /// back sprite and object names of one catalogue item. Awake fills them.
    /// </summary>
    public Sprite[] AllFrontArr;
    public Sprite[] AllBackArr;
    public string[] AllArrFrontNames;
    public string[] AllArrBackNames;
    /// <summary>
    /// The stove or kitchen table tapped last. Update clears its selected flag on a tap elsewhere
    /// but leaves the field pointing at the object.
    /// </summary>
    public GameObject selectedObj;
    AudioSource coinobj;
    AudioSource starsnds;
    /// <summary>
    /// The last "fcounter" placed by AddtoGamePlace.
    /// </summary>
    public GameObject Counter;
    /// <summary>
    /// The stove whose cook book was opened last.
    /// </summary>
    public GameObject CookItem;
    public bool tookItem;
    public bool clickstove;
    public bool active;
    /// <summary>
    /// Price sprites spawned by CustomerHappyMoney; this class adds them but never removes them.
    /// </summary>
    public List<GameObject> CustMoney;
    public List<GameObject> AllObjectChair;
    public List<GameObject> AllObjectTable;
    public List<GameObject> AllObjectStove;
    public GameObject Meter;
    public GameObject MeterBar;
    /// <summary>
    /// Scratch holders for the child sprites that AddtoGamePlace creates before the main object and
    /// links to it within the same call.
    /// </summary>
    GameObject tablesin, popups, items, objects;
    public Swipe SwipeScript;
    int r1;
    int r2;
    /// <summary>
    /// The object whose message box is open. closeKitchenBox, clearKitchenBox, fastCookingMessage,
    /// recoverDish, closeMessageBox, closeLostMessageBox and clearAllStoveItems all act on it, so
    /// one of the gotoVisible methods must have run first.
    /// </summary>
    GameObject MessageObject;

    /* one part of all object */
    public List<GameObject> AllObjectsinGame; // all objects added to the level
    /* Second part of all objects */
    public int[] rowPos1; //row of arrangement changes based on file
    public int[] colPos1; //col of arrangement
    public string[] Name1; 
    public int[] arrayVal1;
    public bool[] flip1;
    public int chairLength1;  
    /// <summary>
    /// Kitchen serving tables ("fktable" and "bktable") in placement order.
    /// </summary>
    public List<GameObject> AllServingTable;
    public int noServedFood;
    public GameObject tableToReceive;
    GameObject gameObj;
    public GameObject BuyGems;
    public GameObject BuyCoins;
    /* room objects moved by DesignbuttonProcess.DesignBtnClick; GameObjectinRoom holds each room's trackObject */
    public UnityEngine.UI.Text righttxt;
    public GameObject[] otherObjects;
    public GameObject[] GameObjectinRoom;
    public bool displayobject;
    public int row, col;
    /// <summary>
    /// Runs before Start, so the lists exist and saved objects are placed before Start resumes
    /// stoves and places the chef.
    /// </summary>
    void Awake()
    {
        r1 = 0;
        r2 = 0;
        doorOpen = false;
        openTimer = 0;
        RestrictClick1 = false;
        RestrictClick = false;
        clickstove = false;
        tookItem = false;
        selectedObj = null;
        meterCheck = false;
        AllObjectChair = new List<GameObject>();
        AllObjectTable = new List<GameObject>();
        AllObjectsinGame = new List<GameObject>();
        AllServingTable = new List<GameObject>();
        AllObjectStove = new List<GameObject>();
        CustMoney = new List<GameObject>();
        // The 215 slots hold the whole catalogue. The loops below write chairs, then kitchen
        // tables, then stoves, then one counter, so the three front arrays plus one must fit in
        // 215. Example: 10 chair, 8 kitchen-table and 6 stove sprites fill slots 0-23, and the
        // counter lands in slot 24.
        AllFrontArr = new Sprite[215];
        AllBackArr = new Sprite[215];
        AllArrFrontNames = new string[215];
        AllArrBackNames = new string[215];
        int k = 0;
        int l = 0;
        l = 0;
        // Each back array is read with its front array's index, so it must be at least as long as
        // the front array.
        while(l < FrontChairArr.Length)
        {
           AllFrontArr[k] = FrontChairArr[l];
           AllBackArr[k] = BackChairArr[l];
           AllArrFrontNames[k] = "fchair";
           AllArrBackNames[k] = "bchair";
           k++;
           l++;
        }
        l = 0;
        while (l < KitchenTableFrontArr.Length)
        {
            AllFrontArr[k] = KitchenTableFrontArr[l];
            AllBackArr[k] = KitchenTableBackArr[l];
            AllArrFrontNames[k] = "fktable";
            AllArrBackNames[k] = "bktable";
            k++;
            l++;
        }
        l = 0;
        while (l < StoveFrontArr.Length)
        {
            AllFrontArr[k] = StoveFrontArr[l];
            AllBackArr[k] = StoveBackArr[l];
            AllArrFrontNames[k] = "fstove";
            AllArrBackNames[k] = "bstove";
            k++;
            l++;
        }
        // k now points just past the last stove, so the counter takes the next slot, with
        // Counter1[0] as its front and Counter1[1] as its back.
        AllFrontArr[k] = Counter1[0];
        AllBackArr[k] = Counter1[1];
        AllArrFrontNames[k] = "fcounter";
        AllArrBackNames[k] = "bcounter";
        // Scene objects are looked up by name, so "Main Camera", "World", "WallsItems" and
        // "CookingProcessItems" must exist with these components, or these lines throw.
        SwipeScript = GameObject.Find("Main Camera").GetComponent<Swipe>();
        Gamescripts = GameObject.Find("World").GetComponent<GameScript>();
        WallScript = GameObject.Find("WallsItems").GetComponent<AddingWallsItems>();
        StoveItemScript = GameObject.Find("CookingProcessItems").GetComponent<StoveFoodItems>();
        OvenItemScript = GameObject.Find("CookingProcessItems").GetComponent<OvenFoodItems>();
        GrillItemScript = GameObject.Find("CookingProcessItems").GetComponent<GrillFoodItems>();
        LoadDataScript = GameObject.Find("World").GetComponent<LoadData>();
        // The lists above must already exist here, because AddtoGamePlace appends every placed
        // object to them.
        LoadDataScript.LoadObjects();
       

        LoadDataScript.LoadKTableFood();
        k = 0;
        while (k < AllServingTable.Count)
        {
            // A cookItemNum of 0 means the table holds nothing. Otherwise it is a 1-based index
            // into the Food4 array of the source chosen by whichproduct (0 stove, 1 oven, 2
            // grill). Example: whichproduct 1 with cookItemNum 3 shows OvenItemScript.Food4[2].
            // Any other whichproduct leaves the sprite unchanged.
            if (AllServingTable[k].GetComponent<objectsScript>().cookItemNum != 0)
            {
                if (AllServingTable[k].GetComponent<objectsScript>().whichproduct == 0)
                {

                    AllServingTable[k].GetComponent<objectsScript>().tableInItem.GetComponent<SpriteRenderer>().sprite = StoveItemScript.Food4[AllServingTable[k].GetComponent<objectsScript>().cookItemNum - 1];
                }
                if (AllServingTable[k].GetComponent<objectsScript>().whichproduct == 1)
                {

                    AllServingTable[k].GetComponent<objectsScript>().tableInItem.GetComponent<SpriteRenderer>().sprite = OvenItemScript.Food4[AllServingTable[k].GetComponent<objectsScript>().cookItemNum - 1];
                }
                if (AllServingTable[k].GetComponent<objectsScript>().whichproduct == 2)
                {

                    AllServingTable[k].GetComponent<objectsScript>().tableInItem.GetComponent<SpriteRenderer>().sprite = GrillItemScript.Food4[AllServingTable[k].GetComponent<objectsScript>().cookItemNum - 1];
                }
            }
            k++;
        }
     
        // Saves the kitchen-table food right after it has been restored.
        LoadDataScript.SaveKTableFood();
       
    }
	// Use this for initialization
	public void Start ()
    {
        // Kitchen food is loaded before stoves are resumed, because givingFoodonAppliance reads
        // each stove's message and steps.
        LoadDataScript.LoadKichenFood();
        givingFoodonAppliance();
        HeroAdded();
	}
    public void givingFoodonAppliance()
    {
        // First pass: only stoves whose message is not "nill" get a CookingProcess. Its Awake is
        // called by hand, so it is ready before the second pass calls into it.
        for (int r = 0; r < AllObjectStove.Count; r++)
        {
            if(AllObjectStove[r].GetComponent<objectsScript>().message != "nill")
            {
                AllObjectStove[r].AddComponent<CookingProcess>();
                AllObjectStove[r].GetComponent<CookingProcess>().Awake();
            }
        }
        for (int r = 0; r < AllObjectStove.Count; r++)
        {
             if (AllObjectStove[r].GetComponent<objectsScript>().message != "nill")
             {

                 // steps picks the stage to resume: 1 is the first step, 3 the second step, 5 the
                 // cooking timer, 6 the end of cooking, 8 the serving counter and 10 the
                 // serve-table check. Any other value resumes nothing.
                 if (AllObjectStove[r].GetComponent<objectsScript>().steps == 1)
                 {

                     AllObjectStove[r].GetComponent<CookingProcess>().getFirstStep();
                 }
                 else if (AllObjectStove[r].GetComponent<objectsScript>().steps == 3)
                 {
                     AllObjectStove[r].GetComponent<CookingProcess>().gotoSecondSteps();
                 }
                 else if (AllObjectStove[r].GetComponent<objectsScript>().steps == 5)
                 {
                     AllObjectStove[r].GetComponent<CookingProcess>().goForCookingStep();
                     // The saved time is copied after goForCookingStep, so these values replace
                     // anything that call set and the countdown continues from the saved point.
                     AllObjectStove[r].GetComponent<CookingProcess>().hr = AllObjectStove[r].GetComponent<objectsScript>().hrs;
                     AllObjectStove[r].GetComponent<CookingProcess>().sec = AllObjectStove[r].GetComponent<objectsScript>().secs;
                     AllObjectStove[r].GetComponent<CookingProcess>().min = AllObjectStove[r].GetComponent<objectsScript>().mins;
                     AllObjectStove[r].GetComponent<CookingProcess>().TimerHr = AllObjectStove[r].GetComponent<objectsScript>().TimerHrs;
                 }
                 else if (AllObjectStove[r].GetComponent<objectsScript>().steps == 6)
                 {
                     AllObjectStove[r].GetComponent<CookingProcess>().EndTimeForCooking();
                 }
                 else if (AllObjectStove[r].GetComponent<objectsScript>().steps == 8)
                 {
 
                     AllObjectStove[r].GetComponent<CookingProcess>().goForServingCounter();
                 }
                 else if (AllObjectStove[r].GetComponent<objectsScript>().steps == 10)
                 {
                     AllObjectStove[r].GetComponent<CookingProcess>().checkingServeTables();
                 }
 
                 // The visibility flags follow what the resumed stage now shows. This method only
                 // sets them to true and never clears them.
                 if (AllObjectStove[r].GetComponent<objectsScript>().stovePopupObj.GetComponent<SpriteRenderer>().sprite != null)
                 {
                     AllObjectStove[r].GetComponent<objectsScript>().popVisible = true;
                 }
                 if (AllObjectStove[r].GetComponent<objectsScript>().stoveObjectsObj.activeSelf)
                 {
                     AllObjectStove[r].GetComponent<objectsScript>().objectVisible = true;
                 }
                 if (AllObjectStove[r].GetComponent<objectsScript>().stoveItemObj.activeSelf)
                 {
                     AllObjectStove[r].GetComponent<objectsScript>().itemVisible = true;

                 }
             }

        }
    }
    /// <summary>
    /// Fixed starter layout of 13 objects: two stoves, two kitchen tables, one counter, two back
    /// chairs, four tables and two front chairs. All are unflipped with arrayValue 0.
    /// </summary>
    public void NotLoad()
    {
 
        AddtoGamePlace(20, 24, StoveFrontArr[0], "fstove", 0, false, "front");
        AddtoGamePlace(17, 24, StoveFrontArr[0], "fstove", 0, false, "front");
 
        AddtoGamePlace(20, 22, KitchenTableFrontArr[0], "fktable", 0, false, "front");
        AddtoGamePlace(17, 22, KitchenTableFrontArr[0], "fktable", 0, false, "front");
 
        AddtoGamePlace(23, 23, Counter1[0], "fcounter", 0, false, "front");
 
        AddtoGamePlace(21, 15, BackChairArr[0], "bchair", 0, false, "back");
        AddtoGamePlace(18, 15, BackChairArr[0], "bchair", 0, false, "back");
 
        AddtoGamePlace(21, 16, TableArr[0], "table", 0, false, "front");
        AddtoGamePlace(18, 16, TableArr[0], "table", 0, false, "front");
        AddtoGamePlace(21, 17, TableArr[0], "table", 0, false, "front");
        AddtoGamePlace(18, 17, TableArr[0], "table", 0, false, "front");
 
        AddtoGamePlace(21, 18, FrontChairArr[0], "fchair", 0, false, "front");
        AddtoGamePlace(18, 18, FrontChairArr[0], "fchair", 0, false, "front");
    }
    /// <summary>
    /// Puts the chef beside the first counter, in AllObjectsinGame order, whose neighbouring tile
    /// is in range and not blocked; the break stops after one. If no counter qualifies, this method
    /// never activates Hero.
    /// </summary>
    public void HeroAdded()
    {
        int r = 0;
        while(r < AllObjectsinGame.Count)
        {
            if (AllObjectsinGame[r].name == "fcounter")
            {
                // For an unflipped counter, the tile one column further is checked, and that
                // column must not pass gridHeight - 2. Example: a counter at (23,23) with a free
                // (23,24) places the chef on (23,24).
                if (!AllObjectsinGame[r].GetComponent<SpriteRenderer>().flipX)
                {
                    if ((AllObjectsinGame[r].GetComponent<objectsScript>().oldCol + 1) <= (Game.gridHeight - 2) && !Game.getWall(AllObjectsinGame[r].GetComponent<objectsScript>().oldRow, AllObjectsinGame[r].GetComponent<objectsScript>().oldCol + 1))
                    {

                        HeroShowing(AllObjectsinGame[r]);
                        break;
                    }

                }
                else if (AllObjectsinGame[r].GetComponent<SpriteRenderer>().flipX)
                {
                    // For a flipped counter, the tile one row back is checked, and that row must
                    // be 0 or more. Example: a flipped counter at (23,23) checks (22,23).
                    if ((AllObjectsinGame[r].GetComponent<objectsScript>().oldRow - 1) > -1 && !Game.getWall(AllObjectsinGame[r].GetComponent<objectsScript>().oldRow - 1, AllObjectsinGame[r].GetComponent<objectsScript>().oldCol))
                    {
                         HeroShowing(AllObjectsinGame[r]);
                         break;
                    }
                }
            }
            r++;
        }
    }
    /// <summary>
    /// The chef is drawn on the free tile HeroAdded checked: one column past an unflipped counter,
    /// one row before a flipped one.
    /// </summary>
    void HeroShowing(GameObject obj)
    {
        // flip is 1 or 0, so one formula covers both sides: an unflipped counter gives (row, col +
        // 1) and a flipped one gives (row - 1, col).
        int flip = obj.GetComponent<SpriteRenderer>().flipX ? 1 : 0;
        Hero.SetActive(true);
        Hero.GetComponent<SpriteRenderer>().sortingLayerName = "InsideObjs";
        Hero.GetComponent<SpriteRenderer>().sortingOrder = Game.getSort(obj.GetComponent<objectsScript>().oldRow - flip, obj.GetComponent<objectsScript>().oldCol + 1 - flip);
        float heroRow = obj.GetComponent<objectsScript>().oldRow - flip;
        float heroCol = obj.GetComponent<objectsScript>().oldCol + 1 - flip;
        // Tiles are scene objects named "row,col". Whole-number floats format without decimals, so
        // (23, 24) looks up "23,24". If no tile has that name, Pos is null and the next line
        // throws.
        GameObject Pos = GameObject.Find(heroRow + "," + heroCol);
        float xpos = Pos.transform.position.x;
        float ypos = Pos.transform.position.y;
        Hero.transform.position = new Vector2(xpos, ypos);
    }
    /// <summary>
    /// Creates one placed object on tile (rows, cols). It gets a sprite, collider, objectsScript
    /// and TouchScript with reset state, plus child sprites if it is a table or stove. It is
    /// registered in its kind list and in AllObjectsinGame, and its tile is marked as taken. Pos is
    /// stored as the object's side; NotLoad passes "front" or "back".
    /// </summary>
    public void AddtoGamePlace(int rows, int cols, Sprite sprite, string names, int arrayVal, bool flips, string Pos)
    {
        // The tile is found by its "rows,cols" name and only its position is used; a missing tile
        // makes the next line throw.
        GameObject obj = GameObject.Find(rows + "," + cols);
        float xpos = obj.transform.position.x;
        float ypos = obj.transform.position.y;
        // Tables and kitchen tables get an empty plate sprite, drawn at the same sort order as the
        // table, which is linked below as tableInItem.
        if (names == "fktable" || names == "bktable" || names == "table")
        {
            tablesin = new GameObject();
            tablesin.AddComponent<SpriteRenderer>();
            tablesin.GetComponent<SpriteRenderer>().sprite = null;
            tablesin.GetComponent<SpriteRenderer>().sortingLayerName = "InsideObjs";
            tablesin.GetComponent<SpriteRenderer>().sortingOrder = Game.getSort(rows,cols);

        }
        // Stoves get three empty child sprites, items, objects and popups, which are all linked
        // below.
        if (names == "fstove" || names == "bstove")
        {
            items = new GameObject();
            items.AddComponent<SpriteRenderer>();
            items.GetComponent<SpriteRenderer>().sprite = null;
            items.GetComponent<SpriteRenderer>().sortingLayerName = "InsideObjs";
            items.GetComponent<SpriteRenderer>().sortingOrder = Game.getSort(rows,cols);
            objects = new GameObject();
            objects.AddComponent<SpriteRenderer>();
            objects.GetComponent<SpriteRenderer>().sprite = null;
            objects.GetComponent<SpriteRenderer>().sortingLayerName = "InsideObjs";
            objects.GetComponent<SpriteRenderer>().sortingOrder = Game.getSort(rows,cols);
            popups = new GameObject();
            popups.AddComponent<SpriteRenderer>();
            popups.GetComponent<SpriteRenderer>().sprite = null;
            popups.GetComponent<SpriteRenderer>().sortingLayerName = "InsideObjs";
            popups.GetComponent<SpriteRenderer>().sortingOrder = Game.getSort(rows,cols);
        }
        GameObject newObject = new GameObject();
        newObject.AddComponent<SpriteRenderer>();
        newObject.tag = "objects";
        newObject.GetComponent<SpriteRenderer>().sprite = sprite;
        newObject.GetComponent<SpriteRenderer>().sortingLayerName = "InsideObjs";
        newObject.GetComponent<SpriteRenderer>().sortingOrder = Game.getSort(rows,cols);
        newObject.GetComponent<SpriteRenderer>().flipX = flips;
        // Objects stand 0.7 units above their tile's centre, and originalPoint records this spot.
        newObject.transform.position = new Vector2(xpos, ypos + 0.7f);
        newObject.name = names;
        newObject.AddComponent<PolygonCollider2D>();
        newObject.AddComponent<objectsScript>();
        newObject.AddComponent<TouchScript>();
        newObject.GetComponent<objectsScript>().oldRow = rows;
        newObject.GetComponent<objectsScript>().oldCol = cols;
        newObject.GetComponent<objectsScript>().arrayValue = arrayVal;
        newObject.GetComponent<objectsScript>().originalPoint = newObject.transform.position;
        newObject.GetComponent<objectsScript>().tookCooking = false;
        newObject.GetComponent<objectsScript>().selected = false;
        // "nill" is the idle message that the tap handlers, SelectedObjectToFalse and
        // givingFoodonAppliance test for.
        newObject.GetComponent<objectsScript>().message = "nill";
        newObject.GetComponent<objectsScript>().popVisible = false;
        newObject.GetComponent<objectsScript>().itemVisible = false;
        newObject.GetComponent<objectsScript>().objectVisible = false;

        newObject.GetComponent<objectsScript>().tableGemItem = 0;
        newObject.GetComponent<objectsScript>().foodItemCount = 0;
        newObject.GetComponent<objectsScript>().whichproduct = 0;
        newObject.GetComponent<objectsScript>().cookItemNum = 0;
        newObject.GetComponent<objectsScript>().hrs = 0;
        newObject.GetComponent<objectsScript>().secs = 0;
        newObject.GetComponent<objectsScript>().mins = 0;
        newObject.GetComponent<objectsScript>().TimerHrs = false;
        newObject.GetComponent<objectsScript>().Pos = Pos;
        // Every placement marks its tile as taken and saves the tile state at once, so NotLoad
        // saves 13 times.
        Wall.setWall(rows, cols, true);
        Wall.setNames(rows, cols, names);
        Gamescripts.SaveTile();
        // updates wall position with Wall Script
        
        if (newObject.name == "fcounter")
        {
            Counter = newObject;
        }
        // Chairs start with no linked table (tableName) and no chairback.
        if (newObject.name == "bchair" || newObject.name == "fchair")
        {
            newObject.GetComponent<objectsScript>().tableName = null;
            newObject.GetComponent<objectsScript>().chairback = null;
            AllObjectChair.Add(newObject);
 
        }
        if (newObject.name == "table")
        {
            AllObjectTable.Add(newObject);
        }
        if(newObject.name == "fktable" || newObject.name == "bktable")
        {

            AllServingTable.Add(newObject);
        }
        if (newObject.name == "fstove" || newObject.name == "bstove")
        {
            // Each stove gets its own copy of the recipe book, 1.7 units above it, hidden while in
            // design mode.
            newObject.GetComponent<objectsScript>().recipe = Instantiate(Gamescripts.recipeBook);
            if (!Game.Design)
            {
                newObject.GetComponent<objectsScript>().recipe.SetActive(true);
            }
            else
            {
                newObject.GetComponent<objectsScript>().recipe.SetActive(false);
            }
            newObject.GetComponent<objectsScript>().recipe.transform.position = new Vector2(newObject.transform.position.x, newObject.transform.position.y + 1.7f);
            newObject.GetComponent<objectsScript>().recipe.GetComponent<SpriteRenderer>().sortingLayerName = "InsideObjs";
            newObject.GetComponent<objectsScript>().recipe.GetComponent<SpriteRenderer>().sortingOrder = Game.getSort(rows,cols);

            newObject.GetComponent<objectsScript>().stovePopupObj = popups;
            newObject.GetComponent<objectsScript>().stoveItemObj = items;
            newObject.GetComponent<objectsScript>().stoveObjectsObj = objects;
            newObject.GetComponent<objectsScript>().stovePopupObj.GetComponent<SpriteRenderer>().sprite = null;
            newObject.GetComponent<objectsScript>().stoveItemObj.GetComponent<SpriteRenderer>().sprite= null;
            newObject.GetComponent<objectsScript>().stoveObjectsObj.GetComponent<SpriteRenderer>().sprite = null;
            // Popups and objects sit 1.9 units above the stove, and items sit 0.7 units above it.
            popups.transform.position = new Vector2(newObject.transform.position.x, newObject.transform.position.y + 1.9f);

            items.transform.position = new Vector2(newObject.transform.position.x, newObject.transform.position.y + 0.7f);

            objects.transform.position = new Vector2(newObject.transform.position.x, newObject.transform.position.y + 1.9f);
            AllObjectStove.Add(newObject);
        }
        if (newObject.name == "table" || newObject.name == "fktable" || newObject.name == "bktable")
        {
            newObject.GetComponent<objectsScript>().tableInItem = tablesin;
            newObject.GetComponent<objectsScript>().tableInItem.GetComponent<SpriteRenderer>().sprite = null;
            // The plate sits 0.1 units left of and 0.8 units above its table.
            tablesin.transform.position = new Vector2(newObject.transform.position.x - 0.1f, newObject.transform.position.y + 0.8f);

        }
        newObject.GetComponent<objectsScript>().timer = 0;
        newObject.GetComponent<objectsScript>().steps = 0;
        // Every placed object, of any kind, ends up in AllObjectsinGame, which HeroAdded and
        // SelectedObjectToFalse walk.
        AllObjectsinGame.Add(newObject);
   }
    /// <summary>
    /// Runs on every unpaused frame. A serving table whose plates have run out (foodItemCount 0)
    /// but still shows a plate loses the sprite. If that table's box was open ("StillMessage"), the
    /// box closes and the table returns to "nill".
    /// </summary>
    void CheckingServingtableCount()
    {
        int x = 0;
        while (x < AllServingTable.Count)
        {
            if (AllServingTable[x].GetComponent<objectsScript>().foodItemCount == 0 && AllServingTable[x].GetComponent<objectsScript>().tableInItem.GetComponent<SpriteRenderer>().sprite != null)
            {
                if(AllServingTable[x].GetComponent<objectsScript>().message == "StillMessage")
                {
                    AllServingTable[x].GetComponent<objectsScript>().message = "nill";
                    Gamescripts.KTableMessageBox.SetActive(false);
                }
                AllServingTable[x].GetComponent<objectsScript>().tableInItem.GetComponent<SpriteRenderer>().sprite = null;
            }
            x++;
        }
    }
	// Update is called once per frame
	void Update ()
    {
        // Nothing here runs while paused, including the door timer and click handling.
        if (!Gamescripts.Paused)
        {
            CheckingServingtableCount();
            if (!Game.Design)
            {
                if (SwipeScript.CameraMove)
                {
                    if (Gamescripts.LevelNum >= Gamescripts.LevelForArrow) // after customer arrive the arrows gets shown based on level num
                    {
                        Game.ArrowVisible();
                    }

                }
                // Any of the three boxes blocks clicks; once the boxes close, clicks work again
                // from the next frame.
                if (Gamescripts.MessageBox.activeSelf || Gamescripts.LostMessageBox.activeSelf || Gamescripts.KTableMessageBox.activeSelf)
                {
                    RestrictClick = true;
                }
                else
                {
                    RestrictClick = false;
                }
                if (doorOpen)
                {
                    // Counts frames, not seconds: the door sprite is reset on the tenth unpaused
                    // play-mode frame after doorOpen is set.
                    openTimer++;
                    if (openTimer >= 10)
                    {
                        WallScript.DoorName.GetComponent<WallProper>().ChildObj.GetComponent<SpriteRenderer>().sprite = WallScript.Doors[WallScript.DoorVal];
                        openTimer = 0;
                        doorOpen = false;
                    }

                }
            }
            else
            {
                // In design mode the door closes at once and both arrows are hidden every frame.
                if (doorOpen)
                {
                    WallScript.DoorName.GetComponent<WallProper>().ChildObj.GetComponent<SpriteRenderer>().sprite = WallScript.Doors[WallScript.DoorVal];
                    openTimer = 0;
                    doorOpen = false;
                }

                Game.Arrow1.SetActive(false);
                Game.Arrow2.SetActive(false);
            }

            if (!Game.Design)
            {
                if (Input.GetMouseButtonDown(0))
                {
                    if (!RestrictClick)
                    {
                        Vector2 touchPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);

                        // A zero-length ray returns the collider under the touch point.
                        RaycastHit2D hit = Physics2D.Raycast(touchPos, Vector2.zero);
                         
                        if (hit && hit.transform != null)
                        {
                            bool hitStoveOrKTable = false;
                            
                            // Taps on stoves and kitchen tables keep the selection, which their
                            // own handlers manage. A tap on anything else clears the selected flag
                            // of selectedObj.
                            if (hit.transform.gameObject.name == "fstove" || hit.transform.gameObject.name == "bstove" || hit.transform.gameObject.name == "fktable" || hit.transform.gameObject.name == "bktable")
                            {
                                hitStoveOrKTable = true;
 
                            }
                            else
                            {
                                if (selectedObj != null)
                                {
                                    selectedObj.GetComponent<objectsScript>().selected = false;
                                }
                            }
                            if(!hitStoveOrKTable)
                            {
                                if (selectedObj != null)
                                {
                                    selectedObj.GetComponent<objectsScript>().selected = false;
                                }
                            }
                        }
                        else
                        {
                            // A tap on empty space also resets a kitchen table's message, so its
                            // next tap starts again at the first stage.
                            if (selectedObj != null)
                            {
                                selectedObj.GetComponent<objectsScript>().selected = false;
                                if(selectedObj.name == "fktable" || selectedObj.name == "bktable")
                                {
                                    selectedObj.GetComponent<objectsScript>().message = "nill";
                                }
                            }
                           
                        }
                    }

                }
            }
        }
    }
    /// <summary>
    /// Two-tap flow for a stove. A tap on an unselected stove clears every selection, hides all
    /// bubbles, shows a bubble chosen by tookCooking and message, and then selects the stove. A
    /// second tap acts: "OpenCookBook" opens the cook book, and a stove with tookCooking set is
    /// routed by its message.
    /// </summary>
    public void checkinginStove(GameObject gameobjs)
    {
        if (!gameobjs.GetComponent<objectsScript>().selected)
        {
            SelectedObjectToFalse();
            messageExit();
            if (gameobjs.GetComponent<objectsScript>().tookCooking) // if food is taken in stove then the message appears like tap to serve, tap to cook
            {
 
                // "ShowingServe" only shows the serve bubble. "StartedCooking" clears tookCooking.
                // "AskMessage" and "LostMessage" open their boxes at once. "LostItem" shows the
                // manage bubble and moves to "LostMessage", so the next tap opens the lost-dish
                // box. Any other message shows the prepare bubble.
                if (gameobjs.GetComponent<objectsScript>().message == "ShowingServe")
                {
                    messagePos(Gamescripts.MessageTapToServe, gameobjs);
                }
 
                else if (gameobjs.GetComponent<objectsScript>().message == "StartedCooking")
                {
                    gameobjs.GetComponent<objectsScript>().tookCooking = false;
                }
 
                else if (gameobjs.GetComponent<objectsScript>().message == "AskMessage")
                {
                    gotoVisibleManageBox(gameobjs);
                }
 
                else if (gameobjs.GetComponent<objectsScript>().message == "LostMessage")
                {
                    gotoVisibleLostManageBox(gameobjs);
                }
                else if (gameobjs.GetComponent<objectsScript>().message == "LostItem")
                {
                    messagePos(Gamescripts.MessageTapToManage, gameobjs);
                    gameobjs.GetComponent<objectsScript>().message = "LostMessage";
                }
                else
                {
                    messagePos(Gamescripts.MessageTapToPrepare, gameobjs);
                }

            }
            else
            {
                // An idle stove moves to "OpenCookBook", so a second tap opens the cook book.
                gameobjs.GetComponent<objectsScript>().message = "OpenCookBook";
                messagePos(Gamescripts.MessageTapToCook, gameobjs); // shows to cook to give the food item inside the plate
            }
            gameobjs.GetComponent<objectsScript>().selected = true;
            selectedObj = gameobjs;
        }

        else if (gameobjs.GetComponent<objectsScript>().selected && gameobjs.GetComponent<objectsScript>().message == "OpenCookBook")
        {
            // The recipe book stays hidden while the cook book is open, and bookVisible receives
            // the stove's arrayValue. The message returns to "nill", so a further tap on the
            // selected stove takes no cook-book branch.
            clickstove = true;  // Cookbook opens on clicking stove
            messageExit();
            gameobjs.GetComponent<objectsScript>().recipe.SetActive(false);
            CookItem = gameobjs;
            // A CookBook component is added on every such tap.
            gameobjs.AddComponent<CookBook>();
            gameobjs.GetComponent<CookBook>().bookVisible(gameobjs.GetComponent<objectsScript>().arrayValue);
            gameobjs.GetComponent<objectsScript>().message = "nill";

        }
        else if (gameobjs.GetComponent<objectsScript>().selected && gameobjs.GetComponent<objectsScript>().tookCooking)
        {
            // Same routing as the first tap, except that "ShowingServe" and unknown messages clear
            // tookCooking instead of showing a bubble.
            if (gameobjs.GetComponent<objectsScript>().message == "StartedCooking")
            {
                gameobjs.GetComponent<objectsScript>().tookCooking = false;
            }

            else if (gameobjs.GetComponent<objectsScript>().message == "AskMessage")
            {
                gotoVisibleManageBox(gameobjs);
            }

            else if (gameobjs.GetComponent<objectsScript>().message == "LostMessage")
            {
                gotoVisibleLostManageBox(gameobjs);
            }
            else if (gameobjs.GetComponent<objectsScript>().message == "LostItem")
            {
                messagePos(Gamescripts.MessageTapToManage, gameobjs);
                gameobjs.GetComponent<objectsScript>().message = "LostMessage";
            }

            else
            {
                gameobjs.GetComponent<objectsScript>().tookCooking = false;
            }

        }
    }
    /// <summary>
    /// Only a table showing a plate reacts. The first tap (message "nill") shows the counter box,
    /// the manage bubble and the plate count. The second tap ("showingmessagetip") hides the
    /// bubbles and opens the kitchen-table box.
    /// </summary>
    public void checkingInKTable(GameObject gameobjs)
    {
        if (gameobjs.GetComponent<objectsScript>().tableInItem.GetComponent<SpriteRenderer>().sprite != null)
        {
            selectedObj = gameobjs;
            if (gameobjs.GetComponent<objectsScript>().message == "nill")
            {
                Gamescripts.KTableMessageBox.SetActive(false);
                Gamescripts.KTableMessageBox.SetActive(false);
                messagePos1(Gamescripts.CounterBox, gameobjs);
                messagePos(Gamescripts.MessageTapToManage, gameobjs);
                GameObject countLabel = Gamescripts.CounterBox.transform.GetChild(0).gameObject;
                countLabel.GetComponent<UnityEngine.UI.Text>().text = string.Empty;
                // Example: a foodItemCount of 4 gives "4 plates left".
                countLabel.GetComponent<UnityEngine.UI.Text>().text = gameobjs.GetComponent<objectsScript>().foodItemCount + " plates left";
                gameobjs.GetComponent<objectsScript>().message = "showingmessagetip";
            }
            else if(gameobjs.GetComponent<objectsScript>().message == "showingmessagetip")
            {
                Gamescripts.Topbox.SetActive(false);
                Gamescripts.MessageTapToCook.SetActive(false);
                Gamescripts.MessageTapToManage.SetActive(false);
                Gamescripts.MessageTapToPrepare.SetActive(false);
                Gamescripts.MessageTapToServe.SetActive(false);
                gotoVisibleManageKTableBox(gameobjs);
                messageExit();

            }
        }
    }
    /// <summary>
    /// Clears selected on every placed object. A stove waiting on "AskMessage" goes back to
    /// "StartedCooking", and any "showingmessagetip" returns to "nill", so a pending bubble stage
    /// does not survive a tap on another stove.
    /// </summary>
    void SelectedObjectToFalse()
    {
        int r = 0;
        while (r < AllObjectsinGame.Count)
        {
            AllObjectsinGame[r].GetComponent<objectsScript>().selected = false;
            if (AllObjectsinGame[r].name == "fstove" || AllObjectsinGame[r].name == "bstove")
            {
                if (AllObjectsinGame[r].GetComponent<objectsScript>().message == "AskMessage")
                {
                    AllObjectsinGame[r].GetComponent<objectsScript>().message = "StartedCooking";
                }
            }
          
            r++;
        }
        r = 0;
        while (r < AllObjectsinGame.Count)
        {
            if (AllObjectsinGame[r].GetComponent<objectsScript>().message == "showingmessagetip")
            {
                AllObjectsinGame[r].GetComponent<objectsScript>().message = "nill";
            }
            r++;
        }
    }
    /// <summary>
    /// Puts a bubble on Main's position, on the DragItems layer with Main's sort order, so it draws
    /// above the floor objects at that spot.
    /// </summary>
    void messagePos(GameObject Message, GameObject Main)
    {
        Message.SetActive(true);
        Message.GetComponent<SpriteRenderer>().sortingLayerName = "DragItems";
        Message.GetComponent<SpriteRenderer>().sortingOrder = Main.GetComponent<SpriteRenderer>().sortingOrder;
        Message.transform.position = new Vector2(Main.transform.position.x, Main.transform.position.y);
    }
    /// <summary>
    /// Only activates the box; Main plays no part in placement.
    /// </summary>
    void messagePos1(GameObject Message, GameObject Main)
    {
        Message.SetActive(true);
    }
    /// <summary>
    /// Hides the four tap bubbles, the counter box and the top box. The three message boxes are
    /// left as they are.
    /// </summary>
    public void messageExit()
    {
        Gamescripts.MessageTapToCook.SetActive(false);
        Gamescripts.MessageTapToManage.SetActive(false);
        Gamescripts.MessageTapToPrepare.SetActive(false);
        Gamescripts.MessageTapToServe.SetActive(false);
        Gamescripts.CounterBox.SetActive(false);
        Gamescripts.Topbox.SetActive(false);
    }
   
    /// <summary>
    /// "StillMessage" marks the object whose box is open. The camera stays locked until a close or
    /// clear button runs.
    /// </summary>
    void gotoVisibleManageKTableBox(GameObject obj)
    {
        obj.GetComponent<objectsScript>().message = "StillMessage";
        MessageObject = obj;
        SwipeScript.CameraMove = false;
        messageExit();
         
        Gamescripts.KTableMessageBox.SetActive(true);
    }
    void gotoVisibleManageBox(GameObject obj)
    {
        obj.GetComponent<objectsScript>().message = "StillMessage";
        MessageObject = obj;
        SwipeScript.CameraMove = false;
        messageExit();
        Gamescripts.HelpMsg[3].SetActive(false);
        Gamescripts.MessageBox.SetActive(true);
        // Child 5 of the box holds the gem price; fastCookingMessage later parses this text back.
        GameObject priceLabel = Gamescripts.MessageBox.transform.GetChild(5).gameObject;

        // whichproduct modulo 3 picks the price table: remainders 0, 1 and 2 mean stove, oven and
        // grill, for values 0-20. Example: whichproduct 7 with cookItemNum 2 shows
        // OvenItemScript.GemReq[1]. Values outside 0-20 leave the earlier text in place.
        if (MessageObject.GetComponent<objectsScript>().whichproduct == 0 || MessageObject.GetComponent<objectsScript>().whichproduct == 3 || MessageObject.GetComponent<objectsScript>().whichproduct == 6 || MessageObject.GetComponent<objectsScript>().whichproduct == 9 || MessageObject.GetComponent<objectsScript>().whichproduct == 12 || MessageObject.GetComponent<objectsScript>().whichproduct == 15 || MessageObject.GetComponent<objectsScript>().whichproduct == 18)
        {
            priceLabel.GetComponent<UnityEngine.UI.Text>().text = string.Empty + StoveItemScript.GemReq[MessageObject.GetComponent<objectsScript>().cookItemNum - 1];
        }
        if (MessageObject.GetComponent<objectsScript>().whichproduct == 1 || MessageObject.GetComponent<objectsScript>().whichproduct == 4 || MessageObject.GetComponent<objectsScript>().whichproduct == 7 || MessageObject.GetComponent<objectsScript>().whichproduct == 10 || MessageObject.GetComponent<objectsScript>().whichproduct == 13 || MessageObject.GetComponent<objectsScript>().whichproduct == 16 || MessageObject.GetComponent<objectsScript>().whichproduct == 19)
        {
            priceLabel.GetComponent<UnityEngine.UI.Text>().text = string.Empty + OvenItemScript.GemReq[MessageObject.GetComponent<objectsScript>().cookItemNum - 1];
        }
        if (MessageObject.GetComponent<objectsScript>().whichproduct == 2 || MessageObject.GetComponent<objectsScript>().whichproduct == 5 || MessageObject.GetComponent<objectsScript>().whichproduct == 8 || MessageObject.GetComponent<objectsScript>().whichproduct == 11 || MessageObject.GetComponent<objectsScript>().whichproduct == 14 || MessageObject.GetComponent<objectsScript>().whichproduct == 17 || MessageObject.GetComponent<objectsScript>().whichproduct == 20)
        {
            priceLabel.GetComponent<UnityEngine.UI.Text>().text = string.Empty + GrillItemScript.GemReq[MessageObject.GetComponent<objectsScript>().cookItemNum - 1];
        }
    }
    /// <summary>
    /// Does the same for the lost-dish box as gotoVisibleManageBox does for the message box, but
    /// leaves HelpMsg[3] alone.
    /// </summary>
    void gotoVisibleLostManageBox(GameObject obj)
    {
        obj.GetComponent<objectsScript>().message = "StillMessage";
        MessageObject = obj;
        SwipeScript.CameraMove = false;
        messageExit();
        Gamescripts.LostMessageBox.SetActive(true);
        GameObject priceLabel = Gamescripts.LostMessageBox.transform.GetChild(5).gameObject;
        if (MessageObject.GetComponent<objectsScript>().whichproduct == 0 || MessageObject.GetComponent<objectsScript>().whichproduct == 3 || MessageObject.GetComponent<objectsScript>().whichproduct == 6 || MessageObject.GetComponent<objectsScript>().whichproduct == 9 || MessageObject.GetComponent<objectsScript>().whichproduct == 12 || MessageObject.GetComponent<objectsScript>().whichproduct == 15 || MessageObject.GetComponent<objectsScript>().whichproduct == 18)
        {
            priceLabel.GetComponent<UnityEngine.UI.Text>().text = string.Empty + StoveItemScript.GemReq[MessageObject.GetComponent<objectsScript>().cookItemNum - 1];
        }
        if (MessageObject.GetComponent<objectsScript>().whichproduct == 1 || MessageObject.GetComponent<objectsScript>().whichproduct == 4 || MessageObject.GetComponent<objectsScript>().whichproduct == 7 || MessageObject.GetComponent<objectsScript>().whichproduct == 10 || MessageObject.GetComponent<objectsScript>().whichproduct == 13 || MessageObject.GetComponent<objectsScript>().whichproduct == 16 || MessageObject.GetComponent<objectsScript>().whichproduct == 19)
        {
            priceLabel.GetComponent<UnityEngine.UI.Text>().text = string.Empty + OvenItemScript.GemReq[MessageObject.GetComponent<objectsScript>().cookItemNum - 1];
        }
        if (MessageObject.GetComponent<objectsScript>().whichproduct == 2 || MessageObject.GetComponent<objectsScript>().whichproduct == 5 || MessageObject.GetComponent<objectsScript>().whichproduct == 8 || MessageObject.GetComponent<objectsScript>().whichproduct == 11 || MessageObject.GetComponent<objectsScript>().whichproduct == 14 || MessageObject.GetComponent<objectsScript>().whichproduct == 17 || MessageObject.GetComponent<objectsScript>().whichproduct == 20)
        {
            priceLabel.GetComponent<UnityEngine.UI.Text>().text = string.Empty + GrillItemScript.GemReq[MessageObject.GetComponent<objectsScript>().cookItemNum - 1];
        }
    }
    /// <summary>
    /// Closes the kitchen-table box and leaves the plate on the table.
    /// </summary>
    public void closeKitchenBox()
    {
        SwipeScript.CameraMove = true;
        MessageObject.GetComponent<objectsScript>().message = "nill";
        Gamescripts.KTableMessageBox.SetActive(false);
    }
    /// <summary>
    /// Empties the table in MessageObject, resetting its plate, count, product and item to their
    /// placement defaults, then saves kitchen-table food.
    /// </summary>
    public void clearKitchenBox()
    {
        SwipeScript.CameraMove = true;
        MessageObject.GetComponent<objectsScript>().message = "nill";
        Gamescripts.KTableMessageBox.SetActive(false);
        MessageObject.GetComponent<objectsScript>().tableInItem.GetComponent<SpriteRenderer>().sprite = null;
        MessageObject.GetComponent<objectsScript>().foodItemCount = 0;
        MessageObject.GetComponent<objectsScript>().whichproduct = 0;
        MessageObject.GetComponent<objectsScript>().cookItemNum = 0;
        LoadDataScript.SaveKTableFood();
    }
    public void fastCookingMessage()// fast cooking message of stove in gamescene
    {
        GameObject priceLabel = Gamescripts.MessageBox.transform.GetChild(5).gameObject;
        // The label must hold a number written by gotoVisibleManageBox, or float.Parse throws.
        float price = float.Parse(priceLabel.GetComponent<UnityEngine.UI.Text>().text);
        // If the price is affordable, the gems are spent, the stove moves to "RecoverDish" with
        // tookCooking cleared, and it stays selected. Example: a label of "5" with GemNum 12
        // leaves 7. If the gems fall short, nothing is spent and the box stays open.
        if (price <= Gamescripts.GemNum)
        {
            SwipeScript.CameraMove = true;
            MessageObject.GetComponent<objectsScript>().selected = true;
            Gamescripts.MessageBox.SetActive(false);
            MessageObject.GetComponent<objectsScript>().message = "RecoverDish";
            MessageObject.GetComponent<objectsScript>().tookCooking = false;
            Gamescripts.GemNum -= price;
        }
        else if(price > Gamescripts.GemNum)
        {
            BuyGems.SetActive(false);
        }
    }
    /// <summary>
    /// Charges the same way as fastCookingMessage, but reads the price from the lost-dish box.
    /// </summary>
    public void recoverDish()//gets back in a message of lostdish text based on gem number
    {
        GameObject priceLabel = Gamescripts.LostMessageBox.transform.GetChild(5).gameObject;
        float price = float.Parse(priceLabel.GetComponent<UnityEngine.UI.Text>().text);
        if (price <= Gamescripts.GemNum)
        {
            SwipeScript.CameraMove = true;
            MessageObject.GetComponent<objectsScript>().selected = true;
            Gamescripts.LostMessageBox.SetActive(false);
            MessageObject.GetComponent<objectsScript>().message = "RecoverDish";
            MessageObject.GetComponent<objectsScript>().tookCooking = false;
            Gamescripts.GemNum -= price;
        }
        else if(price > Gamescripts.GemNum)
        {
            BuyGems.SetActive(false);
        }
    }

    /// <summary>
    /// Does nothing when levelIndices is 31. Otherwise it closes the box and returns the stove to
    /// "StartedCooking", so the next tap clears tookCooking.
    /// </summary>
    public void closeMessageBox()
    {
        if (Gamescripts.levelIndices != 31)
        {
            RestrictClick = false;
            SwipeScript.CameraMove = true;
            MessageObject.GetComponent<objectsScript>().message = "StartedCooking";
            Gamescripts.MessageBox.SetActive(false);
        }
    }
    /// <summary>
    /// Returns the stove to "LostItem", so the next tap shows the manage bubble and the tap after
    /// that reopens the box.
    /// </summary>
    public void closeLostMessageBox()
    {
        RestrictClick = false;
        SwipeScript.CameraMove = true;
        MessageObject.GetComponent<objectsScript>().message = "LostItem";
        Gamescripts.LostMessageBox.SetActive(false);
    }
    /// <summary>
    /// Takes back the XP of the item in MessageObject. whichproduct 0, 1 or 2 picks the stove, oven
    /// or grill table, indexed by cookItemNum - 1; any other value subtracts nothing.
    /// </summary>
    public void XpPointsMinusVal(GameObject MessageObject)
    {
        if (MessageObject.GetComponent<objectsScript>().whichproduct == 0)
        {
            Gamescripts.XpPoints -= StoveItemScript.XpPoints[MessageObject.GetComponent<objectsScript>().cookItemNum - 1];
        }
        else if (MessageObject.GetComponent<objectsScript>().whichproduct == 1)
        {
            Gamescripts.XpPoints -= OvenItemScript.XpPoints[MessageObject.GetComponent<objectsScript>().cookItemNum - 1];
        }
        else if (MessageObject.GetComponent<objectsScript>().whichproduct == 2)
        {
            Gamescripts.XpPoints -= GrillItemScript.XpPoints[MessageObject.GetComponent<objectsScript>().cookItemNum - 1];
        }
    }
    /// <summary>
    /// Also skipped when levelIndices is 31. Empties the stove in MessageObject, removes its
    /// CookingProcess and saves kitchen food; with its message back at "nill",
    /// givingFoodonAppliance skips the stove.
    /// </summary>
    public void clearAllStoveItems()
    {
        if (Gamescripts.levelIndices != 31)
        {
            RestrictClick = false;
            SwipeScript.CameraMove = true;

            Gamescripts.MessageBox.SetActive(false);
            Gamescripts.LostMessageBox.SetActive(false);

            // The XP must be taken back before whichproduct and cookItemNum are reset below,
            // because XpPointsMinusVal reads them.
            XpPointsMinusVal(MessageObject);
            MessageObject.GetComponent<objectsScript>().whichproduct = 0;
            MessageObject.GetComponent<objectsScript>().cookItemNum = 0;
            MessageObject.GetComponent<objectsScript>().foodItemCount = 0;
            MessageObject.GetComponent<objectsScript>().stoveItemObj.GetComponent<SpriteRenderer>().sprite = null;
            MessageObject.GetComponent<objectsScript>().stoveObjectsObj.GetComponent<SpriteRenderer>().sprite = null;
            MessageObject.GetComponent<objectsScript>().stovePopupObj.GetComponent<SpriteRenderer>().sprite = null;
            MessageObject.GetComponent<objectsScript>().popVisible = false;
            MessageObject.GetComponent<objectsScript>().objectVisible = false;
            MessageObject.GetComponent<objectsScript>().itemVisible = false;
            MessageObject.GetComponent<objectsScript>().tookCooking = false;
            MessageObject.GetComponent<objectsScript>().selected = false;
            MessageObject.GetComponent<objectsScript>().steps = 0;
            MessageObject.GetComponent<objectsScript>().message = "nill";
            MessageObject.GetComponent<objectsScript>().recipe.SetActive(true);
            Destroy(MessageObject.GetComponent<CookingProcess>());
            LoadDataScript.SaveKichenFood();
        }
    }
    /// <summary>
    /// Places a price sprite 1.5 units above and 0.1 units left of the table, and plays the coin
    /// sound.
    /// </summary>
    public void CustomerHappyMoney(GameObject tables)
    {
        // A coin sound still playing from an earlier payout goes before coinobj is replaced.
        FinishedCoinSnd();
        GameObject Price = Instantiate(Gamescripts.CustPriceMoney);
        Price.GetComponent<SpriteRenderer>().sortingOrder = tables.GetComponent<SpriteRenderer>().sortingOrder;
        Price.transform.position = new Vector2(tables.transform.position.x - 0.1f, tables.transform.position.y + 1.5f);
        Price.GetComponent<SpriteRenderer>().sortingLayerName = "DragItems";
        CustMoney.Add(Price);
        coinobj = Instantiate(Gamescripts.CoinSnd);
        // The sound copy is destroyed after 0.9 s.
        Invoke("FinishedCoinSnd", 0.9f);
    }
    /// <summary>
    /// Also called directly before a new coin sound is made, so at most one coin sound copy is
    /// kept.
    /// </summary>
    void FinishedCoinSnd()
    {
        if (coinobj != null)
        {
            Destroy(coinobj.gameObject);
        }
    }
    /// <summary>
    /// A burner of stove ind (its index in AllObjectStove) that Stove has spent burns for 10 s,
    /// CookingProcess's first countdown, and is then given back to that stove.
    /// </summary>
    public System.Collections.IEnumerator BurnCounter(string name, int ind, int stoveNum)
    {
        // ind is read only after the wait, so AllObjectStove must still hold that stove at that
        // index.
        yield return new WaitForSeconds(10f);
        AllObjectStove[ind].GetComponent<objectsScript>().burnerCount += 1;
    }
    /// <summary>
    /// Picks one kitchen table that shows a plate, each with equal chance, or returns null when
    /// none does. Random.Range excludes its upper bound for ints, so three plated tables give index
    /// 0, 1 or 2.
    /// </summary>
    public GameObject RandomVal()
    {
        List<GameObject> platedTables = new List<GameObject>();
        int i = 0;
        while (i < AllServingTable.Count)
        {
            if(AllServingTable[i].GetComponent<objectsScript>().tableInItem.GetComponent<SpriteRenderer>().sprite != null)
            {
                platedTables.Add(AllServingTable[i]);
            }
        
            i++;
        }
        if (platedTables.Count == 0)
        {
            return null;
        }
        int r = UnityEngine.Random.Range(0, platedTables.Count);
        return platedTables[r];
    }
    /// <summary>
    /// Only the last star and its sound are kept, so a star still up from an earlier reward is
    /// destroyed before a newer one replaces it.
    /// </summary>
    public void MoneyVisible(GameObject MainObject, float xpos, float ypos)
    {
        FinishedAnim();
        MoneyObject = Instantiate(Gamescripts.Star);
        Gamescripts.Star.SetActive(true);
        MoneyObject.GetComponent<SpriteRenderer>().sortingOrder = MainObject.GetComponent<SpriteRenderer>().sortingOrder;
        MoneyObject.transform.position = new Vector2(xpos, ypos);
        MoneyObject.GetComponent<SpriteRenderer>().sortingLayerName = "DragItems";
        starsnds = Instantiate(Gamescripts.StarSnd);
        // The star and its sound are destroyed after 0.9 s, unless a newer call has already
        // destroyed them.
        Invoke("FinishedAnim", 0.9f);

    }
    void FinishedAnim()
    {
        // The sound is destroyed only together with a star, so starsnds must be set whenever
        // MoneyObject is.
        if (MoneyObject != null)
        {
            Destroy(MoneyObject);
            Destroy(starsnds.gameObject);
        }
    }
    /// <summary>
    /// The index in otherObjects of the object with this name, or -1.
    /// </summary>
    public int getIndex(string name)
    {
        // Names are compared exactly, and the first match wins.
        for (int i = 0; i < otherObjects.Length; i++)
        {
            if (otherObjects[i].name == name)
            {
                return i;
            }
        }
        return -1;
    }
   
}
