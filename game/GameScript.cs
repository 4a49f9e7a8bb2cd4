using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The restaurant's own state, on "World": coins, gems, XP and level, happiness and the tutorial
/// step (loaded when the scene starts and saved whenever one of them changes), the shop's prices
/// and stock, the boxes and panels the other scripts show, and the stream of customers.
/// </summary>
public class GameScript : MonoBehaviour
{
    /* progress, kept by LoadData.Save and Load; the values here are those of a first start */
    public float scoreNum = 500;
    public float GemNum = 10;
    public float XpPoints;
    public float LevelNum = 1;
    public float XpLevelPoint = 50; // XpPoints at which the next level comes
    public int LevelCnt = 1; // levels since the last appliance step, see LevelUp
    public int stoveCount = 3; // stoves that may be placed
    public float LevelForArrow = 3;
    public float HappyCount;
    public float levelIndices = 1; // tutorial step: 1, 2, 3, 31, 32, 4 ... 8
    public float GemCountGot;
    public bool Paused;
    public bool CookBookOpen;
    public int Item; // the menu board slot FoodPreparation fills
    public int tableshop;

    /* shop: price and stock of each catalogue entry, in catalogue order */
    public int[] TilePrice;
    public int[] WallPrice;
    public int[] TablePrice;
    public int[] ChairPrice;
    public int[] KTablePrice;
    public int[] DoorPrice;
    public int[] WallitemsPrice;
    public int[] AppliPrice;
    public int[] OtheritemsPrice;
    public float[] tileShpNum;
    public float[] WallShpNum;
    public float[] tableShpNum;
    public float[] chairShpNum;
    public float[] KtableShpNum;
    public float[] doorShpNum;
    public float[] lightShpNum;
    public float[] AppShpNum;
    public float[] OtherItemShpNum;

    /* messages, boxes and panels */
    public GameObject[] HelpMsg;
    public GameObject Topbox;
    public GameObject CounterBox;
    public GameObject MessageBox;
    public GameObject LostMessageBox;
    public GameObject KTableMessageBox;
    public GameObject MessageTapToCook;
    public GameObject MessageTapToManage;
    public GameObject MessageTapToPrepare;
    public GameObject MessageTapToServe;
    public GameObject MessageboxForCounterFree;
    public GameObject SellImage;
    public GameObject DesignButtons;
    public GameObject PauseButtons;
    public GameObject LeftView;
    public GameObject RightView;
    public GameObject MainStove;
    public GameObject MainOven;
    public GameObject MainGrill;
    public GameObject stoveImage;
    public GameObject ovenImage;
    public GameObject grillImage;
    public GameObject[] CookItembox;
    public GameObject CookItemBoxMain;

    /* prefabs, sprites and sounds */
    public GameObject recipeBook;
    public GameObject Star;
    public GameObject CustPriceMoney;
    public GameObject HappyMood;
    public GameObject SadMood;
    public Sprite PopUs;
    public Sprite ServingBowl;
    public Sprite cuttingBoard;
    public Sprite bowleithicebag;
    public Sprite bowlwithegg;
    public Sprite bowlwithpumpkin;
    public Sprite checkImage1;
    public AudioSource ChopSnd;
    public AudioSource CoinSnd;
    public AudioSource StarSnd;

    /* the gem that flies to the gem counter GemObject every 100 fed customers, from Gemposed */
    public GameObject GemFly;
    public GameObject GemObject;
    public Vector2 Gemposed;

    /* customers: the prefab, every customer and mood icon in the scene, and how many came */
    public GameObject Customer;
    public List<GameObject> CustomerAll = new List<GameObject>();
    public int NoClients;

    LoadData LoadDataScript;
    (float, float, float, float, float, float, float) saved;

    /// <summary>
    /// Progress is loaded in Start, after TileManager's Awake has set its own xRow and yCol, which
    /// the save overwrites. Then the tutorial's first message shows and the first customer comes.
    /// </summary>
    void Start()
    {
        LoadDataScript = GetComponent<LoadData>();
        LoadDataScript.Load();
        saved = Progress();
        if (levelIndices == 1)
        {
            HelpMsg[0].SetActive(true);
        }
        CustomerToinvoke();
    }

    void Update()
    {
        while (XpPoints >= XpLevelPoint)
        {
            LevelUp();
        }
        if (Progress() != saved)
        {
            saved = Progress();
            LoadDataScript.Save();
        }
    }

    // XpLevelPoint, LevelCnt and stoveCount change only with LevelNum, and TileManager's xRow and
    // yCol only with LevelForArrow, so these cover everything Save writes.
    (float, float, float, float, float, float, float) Progress()
    {
        return (scoreNum, GemNum, XpPoints, LevelNum, HappyCount, levelIndices, LevelForArrow);
    }

    /// <summary>
    /// XP counts up over all levels: level n+1 comes at 25 n (n+1) XP (50, 150, 300 ...). Every
    /// tenth level (10, 20 ...) two more stoves may be placed, as DesignbuttonProcess's appliance
    /// message tells.
    /// </summary>
    void LevelUp()
    {
        LevelNum += 1;
        XpLevelPoint += 50 * LevelNum;
        LevelCnt += 1;
        if (LevelCnt == 10)
        {
            LevelCnt = 0;
            stoveCount += 2;
        }
    }

    public void SaveTile()
    {
        GetComponent<LoadData>().SaveTile();
    }

    /// <summary>
    /// The next customer: a clone of the (inactive) Customer prefab, whose MOvement puts it on the
    /// entry tile by the door and walks it to the counter.
    /// </summary>
    public void CustomerToinvoke()
    {
        GameObject cust = Instantiate(Customer);
        cust.SetActive(true);
        CustomerAll.Add(cust);
        NoClients++;
    }

    /// <summary>
    /// The gem flies to GemObject in a second, adds one gem and goes back to Gemposed, hidden.
    /// </summary>
    public void GemFlying()
    {
        iTween.MoveTo(GemFly, GemObject.transform.position, 1.0f);
        Invoke("GemLanded", 1.0f);
    }

    void GemLanded()
    {
        GemNum += 1;
        GemFly.transform.position = Gemposed;
        GemFly.SetActive(false);
    }

    /// <summary>
    /// A second after its last client was served, the kitchen table that served
    /// (ObjectsAdding.tableToReceive) is cleared of its dish and the tables are saved.
    /// </summary>
    public IEnumerator ClearRecipes()
    {
        yield return new WaitForSeconds(1f);
        objectsScript table = GameObject.Find("otherObjects").GetComponent<ObjectsAdding>().tableToReceive.GetComponent<objectsScript>();
        table.tableInItem.GetComponent<SpriteRenderer>().sprite = null;
        table.foodItemCount = 0;
        table.whichproduct = 0;
        table.cookItemNum = 0;
        GetComponent<LoadData>().SaveKTableFood();
    }

    /* promo code rewards (PasswordType): coins 500, 1000, 2000, gems
       5, 10, 20, a combo is both of the same rank, and the level grant raises the player to 100 */
    public void AddCoin1() { scoreNum += 500; }
    public void AddCoin2() { scoreNum += 1000; }
    public void AddCoin3() { scoreNum += 2000; }
    public void AddGem1() { GemNum += 5; }
    public void AddGem2() { GemNum += 10; }
    public void AddGem3() { GemNum += 20; }
    public void AddCombo1() { AddCoin1(); AddGem1(); }
    public void AddCombo2() { AddCoin2(); AddGem2(); }
    public void AddCombo3() { AddCoin3(); AddGem3(); }

    public void AddLVL100()
    {
        while (LevelNum < 100)
        {
            if (XpPoints < XpLevelPoint)
            {
                XpPoints = XpLevelPoint;
            }
            LevelUp();
        }
    }
}
