/*
 * Runs the build/shop mode: DesignClick enters it and fills the catalogue's price and stock labels
 * from GameScript, Hudbase opens one category strip and marks each entry as locked or available,
 * and GetItem picks an entry, storing its sprite in DragSprite, its index in arrayCountVal and its
 * 1-based category in objectVal. While a next or previous button is held, Update slides the strip
 * toward the target of the chosen page. In design mode Update also raycasts each tap and hands it
 * to tile, wall, decoration or door placement. Each placement takes two taps: the first previews
 * the sprite and shows the tapPlace marker (stock left) or the tapAgain marker (no stock), and a
 * second tap at the same sorting order spends stock or currency, adds XP and saves.
 * CloseDesignScene undoes unconfirmed previews, turns the edit colliders off, restores stove and
 * table extras and restarts customers, the hero and vacancy checks.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class DesignbuttonProcess : MonoBehaviour
{
	GameScript CustScript;
	TileManager Game;
	bool moneyvars;
	ObjectsAdding ObjectScript;
	AddingWallsItems WallScript;
	VacancyScript ScriptVac;

	public GameObject DesignHud, TapEmpty;
	/// <summary>
	/// Panels indexed by category, 0 to 8. Hudbase hides them all and then shows the chosen one.
	/// </summary>
	public GameObject[] DesignHudImages;
	public GameObject[] DesignAllImages;
	public GameObject[,] DesignAllBoxes;
	/// <summary>
	/// One catalogue strip per category. Each entry's children are read by index: 0 holds the
	/// price, 2 is the lock overlay (an entry can be picked only while it is hidden), 3 holds the
	/// required level, 4 holds the stock count, and 5 and 6 are shown or hidden along with the
	/// count and the level lock.
	/// </summary>
	public GameObject[] DesignMainImages;
	/// <summary>
	/// The purchase star made by MoneyVisiForBuy. At any time at most one star exists, because a
	/// new one destroys the old.
	/// </summary>
	GameObject MoneyObject;

	public Swipe SwipeScript;
	Dragobjects DragScript;
	/// <summary>
	/// Item names indexed by objectVal - 1. GetItem copies the matching name into itemName, so the
	/// order here must match GetItem's switch cases.
	/// </summary>
	public string[] DesignImageName;
	public bool HudClick;
	/// <summary>
	/// objectVal is the chosen category plus one (1 tiles, 2 walls, 3 tables, 4 chairs, 5 kitchen
	/// tables, 6 doors, 7 wall decorations, 8 stoves, 9 other objects). arrayCountVal is the index
	/// of the picked entry inside that category.
	/// </summary>
	public int objectVal, arrayCountVal;
	public GameObject PictureVal, backHud, backHud2;
	float hudPos;
	public GameObject hud0, hud1;
	public bool inHand;
	public Sprite DragSprite;
	public int itemVal;
	public string itemName;
	float tapx;
	/// <summary>
	/// Read once, when the component is created. Update uses it to choose between touch input and
	/// mouse input.
	/// </summary>
	RuntimePlatform platform = Application.platform;
	RaycastHit2D hit;
	/// <summary>
	/// r1 and r2 hold the grid cell found by the last cell search in TileChecking, CheckingWithDoor
	/// or WallChecking. The placement methods read them afterwards instead of taking them as
	/// parameters.
	/// </summary>
	int r1, r2, clicknum;
	/// <summary>
	/// The current page of each category strip, indexed by nr. The next and previous handlers
	/// change it, and Update compares the strip position with the target for that page.
	/// </summary>
	public int[] myclicknum;
	/// <summary>
	/// tileDone goes true after a tile purchase so that the following release restores fades and
	/// colliders and ends the pick. nextHeld and previousHeld make Update slide the strip for as
	/// long as a button is held.
	/// </summary>
	bool tileDone, nextHeld, previousHeld;
	/// <summary>
	/// The sprite a tile showed before its preview, kept so the preview can be undone. It pairs
	/// with oldtile and is null when no tile preview is pending.
	/// </summary>
	Sprite tileSprite;
	string getSprite;
	/// <summary>
	/// The wall object whose grid cell is tinted green. The next WallChecking call or Hudbase turns
	/// that cell white again and clears the reference.
	/// </summary>
	GameObject tintedWall;
	/// <summary>
	/// Left-edge targets for anchoredPosition.x, one per page: point_n equals 100 - 850n. For
	/// example, point_3 is 100 - 2550 = -2450.
	/// </summary>
	float point_0,point_1,point_2,point_3,point_4,point_5,point_6,point_7,point_8,point_9,point_10,point_11,point_12,point_13,point_14,point_15,point_16,point_17,point_18,point_19,point_20;

	public GameObject[] nextbtn;
	public GameObject nextbtn1, nextbtn2;
	public GameObject[] prevbtn;
	public GameObject prevbtn1, prevbtn2;


	/// <summary>
	/// The 0-based category chosen in Hudbase. Hudbase sets it before its gate checks, so even a
	/// rejected call changes which strip paging acts on.
	/// </summary>
	int nr;
	/// <summary>
	/// Entry count per category. With five entries per page, the last page index is ceil(count / 5)
	/// - 1.
	/// </summary>
	public int[] nr_elemente;
	/// <summary>
	/// Category 6 has two strips. When this is true, the default strip under DesignMainImages[6] is
	/// used. When it is false, the alternate strip (MainImgs[9], shown through AllImages10) is used
	/// and paged by WindowsNR.
	/// </summary>
	bool Windows;
	/// <summary>
	/// Page index of category 6's alternate strip, kept in the range 0 to 7 by the paging handlers.
	/// </summary>
	int WindowsNR;
	Sprite TileAdd;
	/// <summary>
	/// Set when a wall or decoration purchase is confirmed. The next touch end or mouse release
	/// turns object colliders back on, clears the pick and resets this flag.
	/// </summary>
	bool otherwallFinish;
	LoadData LoadDataScript;
	/// <summary>
	/// Only index 9 is named directly in the shown code: the alternate strip of category 6, with
	/// its RectTransform at MainImgsRect[9].
	/// </summary>
	public GameObject[] MainImgs;
	public GameObject AllImages10;
	public RectTransform[] MainImgsRect;
	RectTransform stripRect;
	GameObject strip;
	/// <summary>
	/// The grid cell that holds the pending tile preview, restored with tileSprite when the preview
	/// is dropped.
	/// </summary>
	GameObject oldtile;

	void Start()
	{
		Script = GameObject.Find ("otherObjects").GetComponent<ObjectsAdding> ();
		Gamecripts = GameObject.Find ("World").GetComponent<GameScript> ();
		world = GameObject.Find ("World");
		Game = world.GetComponent<TileManager> ();
		DesignButtonImg = GameObject.Find ("DesignButtonImage");
		// A room object's copy (no TapEmpty) only answers DesignBtnClick: design mode runs on World's.
		if (TapEmpty == null) { enabled = false; return; }
		clicknum = 0;
		tileDone = true;
		// The page targets lie 850 canvas units apart, starting at 100, so point_20 = 100 - 17000
		// = -16900.
		point_0 = 100f;
		point_1 = point_0 - 850f;
		point_2 = point_1 - 850f;
		point_3 = point_2 - 850f;
		point_4 = point_3 - 850f;
		point_5 = point_4 - 850f;
		point_6 = point_5 - 850f;
		point_7 = point_6 - 850f;
		point_8 = point_7 - 850f;
		point_9 = point_8 - 850f;
		point_10 = point_9 - 850f;
		point_11 = point_10 - 850f;
		point_12 = point_11 - 850f;
		point_13 = point_12 - 850f;
		point_14 = point_13 - 850f;
		point_15 = point_14 - 850f;
		point_16 = point_15 - 850f;
		point_17 = point_16 - 850f;
		point_18 = point_17 - 850f;
		point_19 = point_18 - 850f;
		point_20 = point_19 - 850f;
		Windows = true;
		moneyvars = false;
		otherwallFinish = false;
		// The order must follow objectVal - 1, which GetItem uses to choose the name.
		DesignImageName = new string[]{ "tiles", "Wall", "table", "fchair", "fktable", "door", "otherwalls", "fstove", "Obj" };
		SwipeScript = GameObject.Find("Main Camera").GetComponent<Swipe>();
		CustScript = GameObject.Find("World").GetComponent<GameScript>();
		ObjectScript = GameObject.Find("otherObjects").GetComponent<ObjectsAdding>();
		WallScript = GameObject.Find("WallsItems").GetComponent<AddingWallsItems>();
		DragScript = GameObject.Find("otherObjects").GetComponent<Dragobjects>();
		LoadDataScript = GameObject.Find("World").GetComponent<LoadData>();
		// TapEmpty's starting x. After GetItem moves the marker out to x = 3, Update calls
		// onComplete and it tweens back to this value. A tap also snaps it back here.
		tapx = TapEmpty.transform.position.x;
		inHand = false;
		HudClick = false;
        designPanel = GameObject.Find("DesignObjectPanel");

        // The panel is found while still active and then hidden, so it starts closed.
        designPanel.SetActive(false);
	}

	public void DesignClick()
	{
		// Design mode opens only when the cookbook is closed, the tutorial step (levelIndices) is
		// at least 4, the game is not paused and none of the three message boxes is showing.
		// Otherwise the click does nothing.
		if (CustScript.CookBookOpen == false)
		{
			if (CustScript.levelIndices >= 4)
			{
				if (CustScript.Paused == false)
				{
					if (CustScript.LostMessageBox.activeSelf == false && CustScript.KTableMessageBox.activeSelf == false && CustScript.MessageBox.activeSelf == false)
					{
						DragSprite = null;
						Game.Design = true;
						HudClick = false;
						// With no arguments, CancelInvoke cancels every pending Invoke on this
						// component, including a FinishedAnimBuy queued by a purchase star. Such a
						// star then stays until CloseDesignScene or the next MoneyVisiForBuy
						// destroys it.
						CancelInvoke();
						// Tutorial steps 5 and 6 both go back to step 5 with help message 5 shown.
						// Step 4 moves to step 5 below. Step 7 keeps its index and only shows help
						// message 7.
						if (CustScript.levelIndices == 5 || CustScript.levelIndices == 6)
						{
							CustScript.HelpMsg[5].SetActive(true);
							CustScript.levelIndices = 5;
						}
						if (CustScript.levelIndices == 7)
						{
							CustScript.HelpMsg[7].SetActive(true);
						}
						if (CustScript.levelIndices == 4)
						{
							CustScript.HelpMsg[4].SetActive(false);
							CustScript.HelpMsg[5].SetActive(true);
							CustScript.levelIndices = 5;
						}

						// The hero, top box, prompts, pause buttons and counter are hidden so that
						// only the design HUD (hud0) stays on screen.
						ObjectScript.Hero.SetActive(false);
						CustScript.Topbox.SetActive(false);
						CustScript.MessageTapToCook.SetActive(false);
						CustScript.MessageTapToManage.SetActive(false);
						CustScript.MessageTapToPrepare.SetActive(false);
						CustScript.MessageTapToServe.SetActive(false);
						hud0.SetActive(true);
						hud1.SetActive(false);
						CustScript.DesignButtons.SetActive(false);
						CustScript.PauseButtons.SetActive(false);
						DragScript.tapAgain.SetActive(false);
						CustScript.CounterBox.SetActive(false);
						DragScript.dragob.GetComponent<SpriteRenderer>().sprite = null;
						DragScript.dragob.GetComponent<objectsScript>().message = "still";
						DragScript.dragOnly = false;

						// Colliders are enabled on every grid cell, wall object and placed object
						// so that the raycast in Update can hit them. CloseDesignScene turns the
						// cell and wall colliders off again.
						for (int i = 0; i < Game.gridWidth; i++)
						{
							for (int j = 0; j < Game.gridHeight; j++)
							{
								Game.Objects[i, j].GetComponent<PolygonCollider2D>().enabled = true;
							}
						}
						for (int i = 0; i < WallScript.WallObjects.Count; i++)
						{
							WallScript.WallObjects[i].GetComponent<BoxCollider2D>().enabled = true;
						}
						for (int i = 0; i < ObjectScript.AllObjectsinGame.Count; i++)
						{
							ObjectScript.AllObjectsinGame[i].GetComponent<PolygonCollider2D>().enabled = true;
							// Table contents are hidden for the whole session. On close, only
							// kitchen-table contents are shown again, while plain tables get only
							// a new position and sort order.
							if (ObjectScript.AllObjectsinGame[i].name == "fktable" || ObjectScript.AllObjectsinGame[i].name == "bktable" || ObjectScript.AllObjectsinGame[i].name == "table")
							{
								ObjectScript.AllObjectsinGame[i].GetComponent<objectsScript>().tableInItem.SetActive(false);
							}
							// The chair back sprite is a separate object. It is destroyed and its
							// reference cleared, so a chair that is opened twice does not destroy
							// the same object twice.
							if (ObjectScript.AllObjectsinGame[i].name == "bchair" || ObjectScript.AllObjectsinGame[i].name == "fchair")
							{
								if (ObjectScript.AllObjectsinGame[i].GetComponent<objectsScript>().chairback != null)
								{
									Destroy(ObjectScript.AllObjectsinGame[i].GetComponent<objectsScript>().chairback);
									ObjectScript.AllObjectsinGame[i].GetComponent<objectsScript>().chairback = null;
								}
							}
						}
						// The stove popup is blanked by clearing its sprite rather than
						// deactivating it. CloseDesignScene puts back CustScript.PopUs where
						// popVisible is set. The recipe is always hidden here.
						for (int i = 0; i < ObjectScript.AllObjectsinGame.Count; i++)
						{
							ObjectScript.AllObjectsinGame[i].GetComponent<PolygonCollider2D>().enabled = true;
							if (ObjectScript.AllObjectsinGame[i].name == "fstove" || ObjectScript.AllObjectsinGame[i].name == "bstove")
							{
								if (ObjectScript.AllObjectsinGame[i].GetComponent<objectsScript>().popVisible)
								{
									ObjectScript.AllObjectsinGame[i].GetComponent<objectsScript>().stovePopupObj.GetComponent<SpriteRenderer>().sprite = null;
								}
								if (ObjectScript.AllObjectsinGame[i].GetComponent<objectsScript>().objectVisible)
								{
									ObjectScript.AllObjectsinGame[i].GetComponent<objectsScript>().stoveObjectsObj.SetActive(false);
								}
								if (ObjectScript.AllObjectsinGame[i].GetComponent<objectsScript>().itemVisible)
								{
									ObjectScript.AllObjectsinGame[i].GetComponent<objectsScript>().stoveItemObj.SetActive(false);
								}
								ObjectScript.AllObjectsinGame[i].GetComponent<objectsScript>().recipe.SetActive(false);
							}
						}
						// Every customer is destroyed, but the list keeps its length with null
						// slots. CloseDesignScene calls CustomerToinvoke to bring customers back.
						for (int i = 0; i < CustScript.CustomerAll.Count; i++)
						{
							if (CustScript.CustomerAll[i] != null)
							{
								Destroy(CustScript.CustomerAll[i]);
								CustScript.CustomerAll[i] = null;
							}
						}
						// The shop item data is loaded before the labels below are written from
						// GameScript's price and stock arrays.
						LoadDataScript.LoadShopItem();
						// Each category writes price text into child 0 of each entry. From tables
						// onward, the stock count also goes into child 4. Each strip must have at
						// least as many entries as its price array, or GetChild goes out of range.
						for (int i = 0; i < CustScript.TilePrice.Length; i++)
						{
							HudClick = false;
							GameObject val1 = DesignMainImages[0].transform.GetChild(i).gameObject;
							GameObject Child1 = val1.transform.GetChild(0).gameObject;
							Child1.GetComponent<Text>().text = string.Empty + CustScript.TilePrice[i];
						}
						for (int i = 0; i < CustScript.WallPrice.Length; i++)
						{
							GameObject val1 = DesignMainImages[1].transform.GetChild(i).gameObject;
							GameObject Child1 = val1.transform.GetChild(0).gameObject;
							Child1.GetComponent<Text>().text = string.Empty + CustScript.WallPrice[i];
						}
						for (int i = 0; i < CustScript.TablePrice.Length; i++)
						{
							GameObject val1 = DesignMainImages[2].transform.GetChild(i).gameObject;
							GameObject Child1 = val1.transform.GetChild(0).gameObject;
							Child1.GetComponent<Text>().text = string.Empty + CustScript.TablePrice[i];
							// The stock count written here is what CheckingForBoxVisible and the
							// placement methods later read back with float.Parse.
							GameObject Child2 = val1.transform.GetChild(4).gameObject;
							Child2.GetComponent<Text>().text = string.Empty + CustScript.tableShpNum[i];
						}
						for (int i = 0; i < CustScript.ChairPrice.Length; i++)
						{
							GameObject val1 = DesignMainImages[3].transform.GetChild(i).gameObject;
							GameObject Child1 = val1.transform.GetChild(0).gameObject;
							Child1.GetComponent<Text>().text = string.Empty + CustScript.ChairPrice[i];
							GameObject Child2 = val1.transform.GetChild(4).gameObject;
							Child2.GetComponent<Text>().text = string.Empty + CustScript.chairShpNum[i];
						}
						for (int i = 0; i < CustScript.KTablePrice.Length; i++)
						{
							GameObject val1 = DesignMainImages[4].transform.GetChild(i).gameObject;
							GameObject Child1 = val1.transform.GetChild(0).gameObject;
							Child1.GetComponent<Text>().text = string.Empty + CustScript.KTablePrice[i];
							GameObject Child2 = val1.transform.GetChild(4).gameObject;
							Child2.GetComponent<Text>().text = string.Empty + CustScript.KtableShpNum[i];
						}
						for (int i = 0; i < CustScript.DoorPrice.Length; i++)
						{
							GameObject val1 = DesignMainImages[5].transform.GetChild(i).gameObject;
							GameObject Child1 = val1.transform.GetChild(0).gameObject;
							Child1.GetComponent<Text>().text = string.Empty + CustScript.DoorPrice[i];
							GameObject Child2 = val1.transform.GetChild(4).gameObject;
							Child2.GetComponent<Text>().text = string.Empty + CustScript.doorShpNum[i];
						}
						for (int i = 0; i < CustScript.WallitemsPrice.Length; i++)
						{
							GameObject val1 = DesignMainImages[6].transform.GetChild(i).gameObject;
							GameObject Child1 = val1.transform.GetChild(0).gameObject;
							Child1.GetComponent<Text>().text = string.Empty + CustScript.WallitemsPrice[i];
							GameObject Child2 = val1.transform.GetChild(4).gameObject;
							Child2.GetComponent<Text>().text = string.Empty + CustScript.lightShpNum[i];
						}
						for (int i = 0; i < CustScript.AppliPrice.Length; i++)
						{
							GameObject val1 = DesignMainImages[7].transform.GetChild(i).gameObject;
							GameObject Child1 = val1.transform.GetChild(0).gameObject;
							Child1.GetComponent<Text>().text = string.Empty + CustScript.AppliPrice[i];
							GameObject Child2 = val1.transform.GetChild(4).gameObject;
							Child2.GetComponent<Text>().text = string.Empty + CustScript.AppShpNum[i];
						}
						for (int i = 0; i < CustScript.OtheritemsPrice.Length; i++)
						{
							GameObject val1 = DesignMainImages[8].transform.GetChild(i).gameObject;
							GameObject Child1 = val1.transform.GetChild(0).gameObject;
							Child1.GetComponent<Text>().text = string.Empty + CustScript.OtheritemsPrice[i];
							GameObject Child2 = val1.transform.GetChild(4).gameObject;
							Child2.GetComponent<Text>().text = string.Empty + CustScript.OtherItemShpNum[i];
						}

						// A hudPos of zero tells the next Hudbase call to switch from hud0 to
						// hud1.
						hudPos = 0;
					}

				}
			}
		}

	}

	public void CloseDesignScene()
	{
		if (CustScript.Paused == false)
		{
			// Only from tutorial step 8 onward can the player leave design mode, so steps 4 to 7
			// keep the player inside it.
			if (CustScript.levelIndices >= 8)
			{
				moneyvars = false;
				CustScript.SellImage.SetActive(false);
				hud0.SetActive(false);
				hud1.SetActive(false);
				CustScript.DesignButtons.SetActive(true);
				CustScript.PauseButtons.SetActive(true);
				SwipeScript.CameraMove = true;
				DragScript.dragOnly = false;
				backHud2.SetActive(false);
				DragScript.Rotatebtns.SetActive(false);
				DragScript.Sellbtns.SetActive(false);
				DragScript.StoreBtns.SetActive(false);
				DragScript.ObjectScript.SellMsg.SetActive(false);
				DragScript.ObjectScript.StoreMsg.SetActive(false);
				DragScript.dragob.GetComponent<objectsScript>().message = "still";
				DragScript.dragob.GetComponent<SpriteRenderer>().sprite = null;
				DragScript.tapAgain.SetActive(false);
				DragScript.tapPlace.SetActive(false);
				DragSprite = null;

				// A star whose FinishedAnimBuy timer may not have fired yet is removed here.
				if (MoneyObject != null)
				{
					Destroy(MoneyObject);
				}
				// The colliders enabled in DesignClick are turned off again, so grid cells and
				// walls stop catching raycasts outside design mode.
				for (int i = 0; i < Game.gridWidth; i++)
				{
					for (int j = 0; j < Game.gridHeight; j++)
					{
						Game.Objects[i, j].GetComponent<PolygonCollider2D>().enabled = false;
					}
				}
				for (int i = 0; i < WallScript.WallObjects.Count; i++)
				{
					WallScript.WallObjects[i].GetComponent<BoxCollider2D>().enabled = false;
				}
				// Undoes the 0.1 and 0.8 fades applied by GetItem, and gives back the colliders
				// that furniture and decoration picks turned off.
				for (int i = 0; i < ObjectScript.AllObjectsinGame.Count; i++)
				{
					iTween.FadeTo(ObjectScript.AllObjectsinGame[i], iTween.Hash("alpha",1));
					ObjectScript.AllObjectsinGame[i].GetComponent<PolygonCollider2D>().enabled = true;
				}
				// A preview that was not bought is undone: the tile gets back its own sprite and
				// every wall its committed sprites.
				if (tileSprite != null)
				{
					oldtile.GetComponent<SpriteRenderer>().sprite = tileSprite;
					tileSprite = null;
					oldtile = null;
				}
				for (int i = 0; i < WallScript.WallObjects.Count; i++)
				{
					WallScript.WallObjects[i].GetComponent<SpriteRenderer>().sprite = WallScript.WallObjects[i].GetComponent<WallProper>().oldSprite;
					WallScript.WallObjects[i].GetComponent<WallProper>().ChildObj.GetComponent<SpriteRenderer>().sprite = WallScript.WallObjects[i].GetComponent<WallProper>().oldinnerSprite;
				}
				// Clears any green tint left by door or wall previews.
				for (int i = 0; i < Game.gridWidth; i++)
				{
					for (int j = 0; j < Game.gridHeight; j++)
					{
						Game.Objects[i, j].GetComponent<SpriteRenderer>().material.color = Color.white;
					}
				}

				DragSprite = null;
				// With Design false, Update no longer routes taps to placement.
				Game.Design = false;
				Windows = true;
				ObjectScript.SellMsg.SetActive(false);
				ObjectScript.StoreMsg.SetActive(false);
				DragScript.tapPlace.SetActive(false);
				ObjectScript.StoreMsg.SetActive(false);
				ScriptVac = GameObject.Find("World").GetComponent<VacancyScript>();
				// Kitchen-table contents come back and sit at (-0.1, +0.8) from the table.
				for (int i = 0; i < ObjectScript.AllObjectsinGame.Count; i++)
				{
					if (ObjectScript.AllObjectsinGame[i].name == "fktable" || ObjectScript.AllObjectsinGame[i].name == "bktable")
					{
						ObjectScript.AllObjectsinGame[i].GetComponent<objectsScript>().tableInItem.SetActive(true);
						ObjectScript.AllObjectsinGame[i].GetComponent<objectsScript>().tableInItem.transform.position = new Vector2((ObjectScript.AllObjectsinGame[i].transform.position.x) - 0.1f, ObjectScript.AllObjectsinGame[i].transform.position.y + 0.8f);
					}
				}
				// Each stove extra is shown again only if its visibility flag is set, is sorted at
				// the stove's cell through getSort(oldRow, oldCol) and is placed above it. The
				// popup and objects go 1.9 up, the item 0.7 up and the recipe 1.7 up.
				for (int i = 0; i < ObjectScript.AllObjectsinGame.Count; i++)
				{
					if (ObjectScript.AllObjectsinGame[i].name == "fstove" || ObjectScript.AllObjectsinGame[i].name == "bstove")
					{
						if (ObjectScript.AllObjectsinGame[i].GetComponent<objectsScript>().objectVisible)
						{
							ObjectScript.AllObjectsinGame[i].GetComponent<objectsScript>().stoveObjectsObj.SetActive(true);
						}
						if (ObjectScript.AllObjectsinGame[i].GetComponent<objectsScript>().itemVisible)
						{
							ObjectScript.AllObjectsinGame[i].GetComponent<objectsScript>().stoveItemObj.SetActive(true);
						}
						if (ObjectScript.AllObjectsinGame[i].GetComponent<objectsScript>().popVisible)
						{
							ObjectScript.AllObjectsinGame[i].GetComponent<objectsScript>().stovePopupObj.GetComponent<SpriteRenderer>().sprite = CustScript.PopUs;
						}
						ObjectScript.AllObjectsinGame[i].GetComponent<objectsScript>().stovePopupObj.GetComponent<SpriteRenderer>().sortingOrder = Game.getSort(ObjectScript.AllObjectsinGame[i].GetComponent<objectsScript>().oldRow, ObjectScript.AllObjectsinGame[i].GetComponent<objectsScript>().oldCol);
						ObjectScript.AllObjectsinGame[i].GetComponent<objectsScript>().stoveObjectsObj.GetComponent<SpriteRenderer>().sortingOrder = Game.getSort(ObjectScript.AllObjectsinGame[i].GetComponent<objectsScript>().oldRow, ObjectScript.AllObjectsinGame[i].GetComponent<objectsScript>().oldCol);
						ObjectScript.AllObjectsinGame[i].GetComponent<objectsScript>().stoveItemObj.GetComponent<SpriteRenderer>().sortingOrder = Game.getSort(ObjectScript.AllObjectsinGame[i].GetComponent<objectsScript>().oldRow, ObjectScript.AllObjectsinGame[i].GetComponent<objectsScript>().oldCol);
						ObjectScript.AllObjectsinGame[i].GetComponent<objectsScript>().stovePopupObj.transform.position = new Vector2(ObjectScript.AllObjectsinGame[i].transform.position.x, ObjectScript.AllObjectsinGame[i].transform.position.y + 1.9f);
						ObjectScript.AllObjectsinGame[i].GetComponent<objectsScript>().stoveObjectsObj.transform.position = new Vector2(ObjectScript.AllObjectsinGame[i].transform.position.x, ObjectScript.AllObjectsinGame[i].transform.position.y + 1.9f);
						ObjectScript.AllObjectsinGame[i].GetComponent<objectsScript>().stoveItemObj.transform.position = new Vector2(ObjectScript.AllObjectsinGame[i].transform.position.x, ObjectScript.AllObjectsinGame[i].transform.position.y + 0.7f);
						ObjectScript.AllObjectsinGame[i].GetComponent<objectsScript>().recipe.GetComponent<SpriteRenderer>().sortingOrder = Game.getSort(ObjectScript.AllObjectsinGame[i].GetComponent<objectsScript>().oldRow, ObjectScript.AllObjectsinGame[i].GetComponent<objectsScript>().oldCol);
						ObjectScript.AllObjectsinGame[i].GetComponent<objectsScript>().recipe.transform.position = new Vector2(ObjectScript.AllObjectsinGame[i].transform.position.x, ObjectScript.AllObjectsinGame[i].transform.position.y + 1.7f);

						// The recipe appears only on a stove that is showing none of the three
						// other extras.
						if (!ObjectScript.AllObjectsinGame[i].GetComponent<objectsScript>().objectVisible && !ObjectScript.AllObjectsinGame[i].GetComponent<objectsScript>().itemVisible && !ObjectScript.AllObjectsinGame[i].GetComponent<objectsScript>().popVisible)
						{
							ObjectScript.AllObjectsinGame[i].GetComponent<objectsScript>().recipe.SetActive(true);
						}
					}
				}


				// AllObjectTable is emptied and rebuilt from the objects named "table", so tables
				// added or removed during the session are reflected. Each table's contents also
				// take the table's own sorting order.
				for (int i = ObjectScript.AllObjectTable.Count - 1; i >= 0; i--)
				{
					ObjectScript.AllObjectTable.RemoveAt(i);
				}
				for (int i = 0; i < ObjectScript.AllObjectsinGame.Count; i++)
				{
					if (ObjectScript.AllObjectsinGame[i].name == "table")
					{
						ObjectScript.AllObjectTable.Add(ObjectScript.AllObjectsinGame[i]);
						ObjectScript.AllObjectsinGame[i].GetComponent<objectsScript>().tableInItem.GetComponent<SpriteRenderer>().sortingOrder = ObjectScript.AllObjectsinGame[i].GetComponent<SpriteRenderer>().sortingOrder;
						ObjectScript.AllObjectsinGame[i].GetComponent<objectsScript>().tableInItem.transform.position = new Vector2((ObjectScript.AllObjectsinGame[i].transform.position.x) - 0.1f, ObjectScript.AllObjectsinGame[i].transform.position.y + 0.8f);
					}
					if (ObjectScript.AllObjectsinGame[i].name == "fktable" || ObjectScript.AllObjectsinGame[i].name == "bktable")
					{
						ObjectScript.AllObjectsinGame[i].GetComponent<objectsScript>().tableInItem.GetComponent<SpriteRenderer>().sortingOrder = ObjectScript.AllObjectsinGame[i].GetComponent<SpriteRenderer>().sortingOrder;
						ObjectScript.AllObjectsinGame[i].GetComponent<objectsScript>().tableInItem.transform.position = new Vector2((ObjectScript.AllObjectsinGame[i].transform.position.x) - 0.1f, ObjectScript.AllObjectsinGame[i].transform.position.y + 0.8f);
					}
				}
				// Start is called directly so the vacancy script runs its setup again on the
				// changed layout before customers and the hero return.
				ScriptVac.Start();
				CustScript.CustomerToinvoke();
				ObjectScript.HeroAdded();
			}
		}
	}

	/// <summary>
	/// Sets each entry's badges for category num. arr is that category's price array and its length
	/// gives the number of entries. The level, stock and lock texts are read with float.Parse, so a
	/// label that is not numeric throws a FormatException.
	/// </summary>
	private void CheckingForBoxVisible(int num, int[] arr)
	{
		for (int i = 0; i < arr.Length; i++)
		{
			GameObject val1 = DesignMainImages[num].transform.GetChild(i).gameObject;
			if (Windows == false && nr == 6)
			{
				// For category 6 with the alternate strip active, the entries come from
				// MainImgs[9] instead of the default strip.
				val1 = MainImgs[9].transform.GetChild(i).gameObject;
			}
			// Child 4 is the stock count and child 5 goes with it, child 3 is the required level
			// and child 6 goes with it, and child 2 is the lock overlay.
			GameObject Child1 = val1.transform.GetChild(4).gameObject;
			GameObject Child2 = val1.transform.GetChild(5).gameObject;
			GameObject Child3 = val1.transform.GetChild(3).gameObject;
			GameObject Child4 = val1.transform.GetChild(6).gameObject;
			GameObject Child5 = val1.transform.GetChild(2).gameObject;
			float requiredLevel = float.Parse(Child3.GetComponent<Text>().text);
			float numberShop = float.Parse(Child1.GetComponent<Text>().text);
			// A stock of 0 or 1 hides the count. Tiles and walls (num 0 and 1) never show it. For
			// example, a table with stock 3 shows its count, while a tile with stock 3 does not.
			if (numberShop == 0 || numberShop == 1)
			{
				Child1.SetActive(false);
				Child2.SetActive(false);
			}
			else
			{
				if (num == 0 || num == 1)
				{
					Child1.SetActive(false);
					Child2.SetActive(false);
				}
				else
				{
					Child1.SetActive(true);
					Child2.SetActive(true);
				}
			}
			// An entry unlocked by level hides its level badge, and the overlay then depends on
			// money. The entry stays locked only when there is no stock and the price is above the
			// balance.
			if (requiredLevel <= CustScript.LevelNum)
			{
				Child3.SetActive(false);
				Child4.SetActive(false);
				// The tag on the count child chooses the currency: "counts" compares with coins
				// (scoreNum) and "gem" compares with GemNum. For example, with price 500, 300
				// coins and stock 0, the overlay shows and GetItem refuses the pick. With stock 1
				// the overlay stays hidden.
				if (Child1.tag == "counts")
				{
					if (arr[i] <= CustScript.scoreNum || numberShop != 0)
					{
						Child5.SetActive(false);
					}
					else if (arr[i] > CustScript.scoreNum)
					{
						Child5.SetActive(true);
					}
				}
				else if (Child1.tag == "gem")
				{
					if (arr[i] <= CustScript.GemNum || numberShop != 0)
					{
						Child5.SetActive(false);
					}
					else if (arr[i] > CustScript.GemNum)
					{
						Child5.SetActive(true);
					}
				}
			}
			else
			{
				// Below the required level, the level badge, its companion and the overlay all
				// show, whatever the stock or the balance.
				Child3.SetActive(true);
				Child4.SetActive(true);
				Child5.SetActive(true);
			}
		}
		// For appliances, the fourth entry's first child gets a level message and is activated
		// once the number of placed stoves reaches stoveCount. A stoveCount outside 3, 5, 7 and so
		// on up to 15 leaves the text unchanged but still shows it.
		if (num == 7)
		{
			GameObject val1 = DesignMainImages[num].transform.GetChild(3).gameObject;
			GameObject Child5 = val1.transform.GetChild(0).gameObject;
			if (ObjectScript.AllObjectStove.Count >= CustScript.stoveCount)
			{
				if (CustScript.stoveCount == 3)
				{
					Child5.GetComponent<Text>().text = "Appliance Count Exceeded!.You can buy appliance only after Level 10";
				}
				else if (CustScript.stoveCount == 5)
				{
					Child5.GetComponent<Text>().text = "Appliance Count Exceeded!.You can buy appliance only after Level 20";
				}
				else if (CustScript.stoveCount == 7)
				{
					Child5.GetComponent<Text>().text = "Appliance Count Exceeded!.You can buy appliance only after Level 30";
				}
				else if (CustScript.stoveCount == 9)
				{
					Child5.GetComponent<Text>().text = "Appliance Count Exceeded!.You can buy appliance only after Level 40";
				}
				else if (CustScript.stoveCount == 11)
				{
					Child5.GetComponent<Text>().text = "Appliance Count Exceeded!.You can buy appliance only after Level 50";
				}
				else if (CustScript.stoveCount == 13)
				{
					Child5.GetComponent<Text>().text = "Appliance Count Exceeded!.You can buy appliance only after Level 60";
				}
				else if (CustScript.stoveCount == 15)
				{
					Child5.GetComponent<Text>().text = "Appliance Count Exceeded!.You can buy appliance only after Level 70";
				}
				val1.SetActive(true);
			}
		}
	}

	/// <summary>
	/// Opens catalogue category num (0 to 8). It resets the markers and selection state, reverts
	/// wall previews, marks each entry's badges through CheckingForBoxVisible and sets objectVal to
	/// num + 1 for GetItem.
	/// </summary>
	public void Hudbase(int num)
	{
		nr = num;
		// Tutorial step 5 allows only category 3 (chairs). From step 8 on, every category opens.
		if (CustScript.levelIndices >= 8 || (CustScript.levelIndices == 5 && num == 3))
		{
			if (CustScript.Paused == false)
			{
				if (CustScript.LostMessageBox.activeSelf == false && CustScript.KTableMessageBox.activeSelf == false && CustScript.MessageBox.activeSelf == false)
				{
					// The first chair-catalogue open in the tutorial moves it from step 5 to step
					// 6.
					if (CustScript.levelIndices == 5)
					{
						CustScript.HelpMsg[5].SetActive(false);
						CustScript.HelpMsg[6].SetActive(true);
						CustScript.levelIndices = 6;
					}
					CustScript.SellImage.SetActive(false);
					clicknum = 0;
					nextHeld = false;
					DragScript.dragOnly = false;
					ObjectScript.SellMsg.SetActive(false);
					ObjectScript.StoreMsg.SetActive(false);
					backHud2.SetActive(false);
					DragScript.Rotatebtns.SetActive(false);
					DragScript.Sellbtns.SetActive(false);
					DragScript.StoreBtns.SetActive(false);
					DragScript.ObjectScript.SellMsg.SetActive(false);
					DragScript.ObjectScript.StoreMsg.SetActive(false);
					DragScript.dragob.GetComponent<objectsScript>().message = "still";
					DragScript.dragob.GetComponent<SpriteRenderer>().sprite = null;
					DragScript.tapAgain.SetActive(false);
					DragScript.tapPlace.SetActive(false);
					ObjectScript.StoreMsg.SetActive(false);
					previousHeld = false;
					backHud.SetActive(true);
					HudClick = true;
					stripRect = DesignMainImages[num].GetComponent<RectTransform>();
					// Clears the green tint left on a wall's cell by the last decoration or wall
					// tap.
					if (tintedWall != null)
					{
						Game.Objects[tintedWall.GetComponent<WallProper>().oldRow, tintedWall.GetComponent<WallProper>().oldCol].GetComponent<SpriteRenderer>().material.color = Color.white;
						tintedWall = null;
					}
					// The first category opened after hud0 switches to hud1. hudPos then holds a
					// nonzero value, so later calls skip the switch until closeHud or GetItem sets
					// it back to 0.
					if (hudPos == 0)
					{
						hud1.SetActive(true);
						hud0.SetActive(false);
						hudPos = DesignHud.transform.position.y + 2.5f;
					}
					for (int i = 0; i < DesignAllImages.Length; i++)
					{
						DesignAllImages[i].SetActive(false);
					}

					DragScript.tapAgain.SetActive(false);
					// Unconfirmed wall and decoration previews go back to their committed sprites.
					// Any marker was already hidden above, so a pending two-tap purchase is
					// dropped.
					for (int i = 0; i < WallScript.WallObjects.Count; i++)
					{
						WallScript.WallObjects[i].GetComponent<SpriteRenderer>().sprite = WallScript.WallObjects[i].GetComponent<WallProper>().oldSprite;
						WallScript.WallObjects[i].GetComponent<WallProper>().ChildObj.GetComponent<SpriteRenderer>().sprite = WallScript.WallObjects[i].GetComponent<WallProper>().oldinnerSprite;
					}
					DragSprite = null;
					tileDone = false;
					itemName = string.Empty;
					DesignAllImages[num].SetActive(true);
					switch (num)
					{
						case 0:
							CheckingForBoxVisible(num, CustScript.TilePrice);
							break;
						case 1:
							CheckingForBoxVisible(num, CustScript.WallPrice);
							break;
						case 2:
							CheckingForBoxVisible(num, CustScript.TablePrice);
							break;
						case 3:
							CheckingForBoxVisible(num, CustScript.ChairPrice);
							break;
						case 4:
							CheckingForBoxVisible(num, CustScript.KTablePrice);
							break;
						case 5:
							CheckingForBoxVisible(num, CustScript.DoorPrice);
							break;
						case 6:
							CheckingForBoxVisible(num, CustScript.WallitemsPrice);
							break;
						case 7:
							CheckingForBoxVisible(num, CustScript.AppliPrice);
							break;
						case 8:
							CheckingForBoxVisible(num, CustScript.OtheritemsPrice);
							break;
					}
					// The 0-based category becomes the 1-based objectVal read by GetItem and by
					// tap routing in Update. For example, walls (num 1) give objectVal 2.
					objectVal = num + 1;
				}
			}
		}
	}

	/// <summary>
	/// Goes back from the open category panel to the main design HUD. Like CloseDesignScene, it
	/// works only from tutorial step 8 onward.
	/// </summary>
	public void closeHud()
	{
		if (CustScript.levelIndices >= 8)
		{
			hud0.SetActive(true);
			hud1.SetActive(false);
			CustScript.DesignButtons.SetActive(true);
			CustScript.PauseButtons.SetActive(true);
			HudClick = false;
			hudPos = 0;
			backHud.SetActive(false);
		}
	}

	public void GetObject(GameObject ob)
	{
		GameObject val1 = ob.transform.GetChild(3).gameObject;
	}

	/// <summary>
	/// Picks entry num of the category last opened by Hudbase, so Hudbase must run first to set
	/// objectVal. The panel closes, the world fades, and DragSprite holds the chosen sprite for the
	/// tap handlers in Update.
	/// </summary>
	public void GetItem(int num)
	{
		if (CustScript.Paused == false)
		{
			if (CustScript.levelIndices == 6)
			{
				CustScript.HelpMsg[6].SetActive(false);
			}
			DragScript.tapAgain.SetActive(false);
			CustScript.SellImage.SetActive(false);
			// The entry index is used later as the index into the shop stock arrays, for XP
			// amounts and for saved type values.
			arrayCountVal = num;
			backHud2.SetActive(false);
			DragScript.Rotatebtns.SetActive(false);
			DragScript.Sellbtns.SetActive(false);
			DragScript.StoreBtns.SetActive(false);
			// PictureVal keeps the picked entry so the placement methods can later parse its price
			// (child 0) and stock (child 4).
			GameObject val1 = DesignMainImages[objectVal - 1].transform.GetChild(num).gameObject;
			GameObject Child1 = val1.transform.GetChild(2).gameObject;
			GameObject Child2 = val1.transform.GetChild(4).gameObject;
			PictureVal = val1;
			// An active lock overlay (child 2) means locked by level or unaffordable, and then the
			// pick is ignored.
			if (Child1.activeSelf == false)
			{
				prevbtn1.SetActive(false);
				prevbtn2.SetActive(false);
				prevbtn[nr].SetActive(false);
				TapEmpty.SetActive(true);
				// TapEmpty tweens out to x = 3 over two seconds. Update sees that x and calls
				// onComplete to tween it back.
				iTween.MoveTo(TapEmpty, new Vector2(3f, TapEmpty.transform.position.y), 2.0f);
				inHand = true;
				// All objects first go back to full opacity, and then each category sets its own
				// fade below.
				for (int i = 0; i < ObjectScript.AllObjectsinGame.Count; i++)
				{
					iTween.FadeTo(ObjectScript.AllObjectsinGame[i], iTween.Hash("alpha",1));
				}
				DragSprite = null;
				HudClick = false;
				tileDone = false;
				itemName = string.Empty;
				hudPos = 0;
				hud0.SetActive(true);
				hud1.SetActive(false);
				backHud.SetActive(false);
				HudClick = false;
				// Tiles, walls, doors and decorations fade objects to 0.1 and set HudClick.
				// Furniture fades to 0.8, turns off object colliders and stops camera swiping.
				// Update routes taps only for objectVal 1, 2, 6 and 7, so for the other categories
				// this method only sets DragSprite and itemName.
				switch (objectVal)
				{
					// Index num must be in range for the sprite array of each category. For
					// example, tile entry 2 sets DragSprite to WallScript.NewTile[2].
					case 1:
						for (int i = 0; i < ObjectScript.AllObjectsinGame.Count; i++)
						{
							iTween.FadeTo(ObjectScript.AllObjectsinGame[i], iTween.Hash("alpha",0.1f));
						}
						DragSprite = WallScript.NewTile[num];
						itemName = DesignImageName[0];
						HudClick = true;
						break;
					case 2:
						for (int i = 0; i < ObjectScript.AllObjectsinGame.Count; i++)
						{
							iTween.FadeTo(ObjectScript.AllObjectsinGame[i], iTween.Hash("alpha",0.1f));
						}
						DragSprite = WallScript.Walls[num];
						itemName = DesignImageName[1];
						HudClick = true;
						break;
					case 3:

						for (int i = 0; i < ObjectScript.AllObjectsinGame.Count; i++)
						{
							iTween.FadeTo(ObjectScript.AllObjectsinGame[i], iTween.Hash("alpha",0.8f));
							ObjectScript.AllObjectsinGame[i].GetComponent<PolygonCollider2D>().enabled = false;
						}
						SwipeScript.CameraMove = false;
						DragSprite = ObjectScript.TableArr[num];
						itemName = DesignImageName[2];
						break;
					case 4:
						for (int i = 0; i < ObjectScript.AllObjectsinGame.Count; i++)
						{
							iTween.FadeTo(ObjectScript.AllObjectsinGame[i], iTween.Hash("alpha",0.8f));
							ObjectScript.AllObjectsinGame[i].GetComponent<PolygonCollider2D>().enabled = false;
						}
						SwipeScript.CameraMove = false;
						DragSprite = ObjectScript.FrontChairArr[num];
						itemName = DesignImageName[3];
						break;
					case 5:
						for (int i = 0; i < ObjectScript.AllObjectsinGame.Count; i++)
						{
							iTween.FadeTo(ObjectScript.AllObjectsinGame[i], iTween.Hash("alpha",0.8f));
							ObjectScript.AllObjectsinGame[i].GetComponent<PolygonCollider2D>().enabled = false;
						}
						SwipeScript.CameraMove = false;
						DragSprite = ObjectScript.KitchenTableFrontArr[num];
						itemName = DesignImageName[4];
						break;
					case 6:
						for (int i = 0; i < ObjectScript.AllObjectsinGame.Count; i++)
						{
							iTween.FadeTo(ObjectScript.AllObjectsinGame[i], iTween.Hash("alpha",0.1f));
						}
						DragSprite = WallScript.Doors[num];
						itemName = DesignImageName[5];
						HudClick = true;
						break;
					// Decorations also turn object colliders off, so a tap can reach the wall
					// behind a piece of furniture.
					case 7:
						for (int i = 0; i < ObjectScript.AllObjectsinGame.Count; i++)
						{
							iTween.FadeTo(ObjectScript.AllObjectsinGame[i], iTween.Hash("alpha",0.1f));
							ObjectScript.AllObjectsinGame[i].GetComponent<PolygonCollider2D>().enabled = false;
						}
						DragSprite = WallScript.OtherWalls[num];
						itemName = DesignImageName[6];
						HudClick = true;
						break;
					case 8:
						for (int i = 0; i < ObjectScript.AllObjectsinGame.Count; i++)
						{
							iTween.FadeTo(ObjectScript.AllObjectsinGame[i], iTween.Hash("alpha",0.8f));
							ObjectScript.AllObjectsinGame[i].GetComponent<PolygonCollider2D>().enabled = false;
						}
						SwipeScript.CameraMove = false;
						DragSprite = ObjectScript.StoveFrontArr[num];
						itemName = DesignImageName[7];
						break;
					case 9:
						for (int i = 0; i < ObjectScript.AllObjectsinGame.Count; i++)
						{
							iTween.FadeTo(ObjectScript.AllObjectsinGame[i], iTween.Hash("alpha",0.8f));
							ObjectScript.AllObjectsinGame[i].GetComponent<PolygonCollider2D>().enabled = false;
						}
						SwipeScript.CameraMove = false;
						DragSprite = ObjectScript.Obj1[num];
						itemName = DesignImageName[8];
						break;
				}
			}
		}
	}

	/// <summary>
	/// Moves to the next page of the open strip and sets nextHeld, which makes Update slide the
	/// strip. The page index is clamped to the last page and the next button hides on that page.
	/// MainItem is stored in stripRect and strip, but Update slides the rect from MainImgsRect.
	/// </summary>
	public void nextOnClick(GameObject MainItem)
	{
		stripRect = MainItem.GetComponent<RectTransform>();
		strip = MainItem;
		clicknum++;
		int lastPage;
		// Five entries per page. With 10 entries, 10 % 5 is 0 and the last page is 10 / 5 - 1 = 1.
		// With 12 entries it is 12 / 5 = 2. With 0 entries it is -1, and the index is clamped to
		// -1.
		if (nr_elemente[nr] % 5 == 0)
		{
			lastPage = (nr_elemente[nr] / 5) - 1;
		}
		else
		{
			lastPage = (nr_elemente[nr] / 5);
		}
		// Every category except 6 pages by myclicknum[nr], clamped to the last page. nextHeld makes
		// Update slide the strip left toward that page's target.
		if (nr < 6 || nr > 6)
		{
			myclicknum[nr]++;
			if (myclicknum[nr] > lastPage)
			{
				myclicknum[nr] = lastPage;
			}
			if (myclicknum[nr] < lastPage)
			{
				prevbtn[nr].SetActive(true);
				nextbtn[nr].SetActive(true);
				nextHeld = true;
				previousHeld = false;
			}
			else if (myclicknum[nr] == lastPage)
			{
				prevbtn[nr].SetActive(true);
				nextbtn[nr].SetActive(false);
				nextHeld = true;
				previousHeld = false;
			}
		}
		else if (nr == 6 && Windows == true)
		{
			// Category 6's default strip has a fixed cap of page 7 rather than one based on its
			// entry count.
			myclicknum[nr]++;
			if (myclicknum[nr] > 7)
			{
				myclicknum[nr] = 7;
			}
			if (myclicknum[nr] < 7)
			{
				prevbtn[nr].SetActive(true);
				nextbtn[nr].SetActive(true);
				nextHeld = true;
				previousHeld = false;
			}
			else if (myclicknum[nr] == 7)
			{
				prevbtn[nr].SetActive(true);
				nextbtn[nr].SetActive(false);
				nextHeld = true;
				previousHeld = false;
			}
		}

		// The alternate category 6 strip uses its own counter and its own buttons (prevbtn1 and
		// nextbtn1), also capped at page 7.
		if (nr == 6 && Windows == false)
		{
			WindowsNR++;
			if (WindowsNR > 7)
			{
				WindowsNR = 7;
			}
			Debug.Log(WindowsNR);
			if (WindowsNR < 7)
			{
				prevbtn1.SetActive(true);
				nextbtn1.SetActive(true);
				nextHeld = true;
				previousHeld = false;
			}
			else if (WindowsNR == 7)
			{
				prevbtn1.SetActive(true);
				nextbtn1.SetActive(false);
				nextHeld = true;
				previousHeld = false;
			}
		}

	}

	/// <summary>
	/// Releasing the button stops the slide where it is. The strip does not snap to the page target
	/// if released early.
	/// </summary>
	public void nextOnReleaseClick()
	{
		nextHeld = false;
		previousHeld = false;
	}

	/// <summary>
	/// Mirror of nextOnClick: the page index drops by one, floored at 0, and previousHeld makes Update
	/// slide the strip right. On page 0 the previous button hides.
	/// </summary>
	public void previousOnClick(GameObject MainItem)
	{
		stripRect = MainItem.GetComponent<RectTransform>();
		strip = MainItem;
		// The three branches exclude each other through nr and Windows, so each click changes
		// exactly one page counter.
		if (Windows == false && nr == 6)
		{
			WindowsNR--;
			Debug.Log(WindowsNR);
			if (WindowsNR < 0)
			{
				WindowsNR = 0;
			}
			if (WindowsNR == 0)
			{
				prevbtn1.SetActive(false);
				nextbtn1.SetActive(true);
				nextHeld = false;
				previousHeld = true;
			}
			else if (WindowsNR > 0)
			{
				prevbtn1.SetActive(true);
				nextbtn1.SetActive(true);
				nextHeld = false;
				previousHeld = true;
			}
		}
		if (nr < 6 || nr > 6)
		{
			myclicknum[nr] -= 1;
			if (myclicknum[nr] < 0)
			{
				myclicknum[nr] = 0;
			}
			if (myclicknum[nr] == 0)
			{
				prevbtn[nr].SetActive(false);
				nextbtn[nr].SetActive(true);
				nextHeld = false;
				previousHeld = true;
			}
			else if (myclicknum[nr] > 0)
			{
				prevbtn[nr].SetActive(true);
				nextbtn[nr].SetActive(true);
				nextHeld = false;
				previousHeld = true;
			}
		}
		if (nr == 6 && Windows == true)
		{
			myclicknum[nr] -= 1;
			if (myclicknum[nr] < 0)
			{
				myclicknum[nr] = 0;
			}
			if (myclicknum[nr] == 0)
			{
				prevbtn[nr].SetActive(false);
				nextbtn[nr].SetActive(true);
				nextHeld = false;
				previousHeld = true;
			}
			else if (myclicknum[nr] > 0)
			{
				prevbtn[nr].SetActive(true);
				nextbtn[nr].SetActive(true);
				nextHeld = false;
				previousHeld = true;
			}
		}
	}

	/// <summary>
	/// Stops the slide that previousOnClick started. The strip stays where it is when released.
	/// </summary>
	public void previousOnReleaseClick()
	{
		previousHeld = false;
		nextHeld = false;
	}

	/// <summary>
	/// Returns category 6 to its default strip. Update also hides AllImages10 every frame while
	/// this flag is true.
	/// </summary>
	public void WindowsTrue()
	{
		Windows = true;
		AllImages10.SetActive(false);
	}

	/// <summary>
	/// Switches category 6 to the alternate strip. The default strip is hidden so only one shows.
	/// </summary>
	public void WindowsFalse()
	{
		Windows = false;
		AllImages10.SetActive(true);
		DesignAllImages[6].SetActive(false);
	}

	void Update()
	{
		if (CustScript.Paused == false)
		{
			float push = 50f;
			float speed = 0.5f;
			float speed2 = 0.5f;
			// Checked every frame, so AllImages10 stays hidden while the default strip is in use,
			// even if something else activates it.
			if (Windows == true)
			{
				AllImages10.SetActive(false);
			}
			// While a category pick is active, the rotate, store and sell buttons are hidden every
			// frame.
			if (HudClick == true)
			{
				backHud2.SetActive(false);
				DragScript.Rotatebtns.SetActive(false);
				DragScript.StoreBtns.SetActive(false);
				DragScript.Sellbtns.SetActive(false);
				int nums;
				if (nr_elemente[nr] % 5 == 0)
				{
					nums = (nr_elemente[nr] / 5) - 1;
				}
				else
				{
					nums = (nr_elemente[nr] / 5);
				}
			}

			// Each frame, the strip moves left by speed in world units until its
			// anchoredPosition.x is no longer above the page target. Since x is set in world units
			// but compared in canvas units, the step in canvas units depends on the canvas scale.
			// Targets exist only for pages 1 to 20, and only up to 7 for category 6. The slide
			// runs until a release handler clears nextHeld.
			if (nextHeld == true)
			{
				if (nr == 6 && Windows == false)
				{
					if (WindowsNR == 1)
					{
						if (MainImgsRect[9].anchoredPosition.x > point_1)
						{
							MainImgsRect[9].transform.position = new Vector3(MainImgsRect[9].transform.position.x - speed, MainImgsRect[9].transform.position.y, MainImgsRect[9].transform.position.z);
						}
					}
					if (WindowsNR == 2)
					{
						if (MainImgsRect[9].anchoredPosition.x > point_2)
						{
							MainImgsRect[9].transform.position = new Vector3(MainImgsRect[9].transform.position.x - speed, MainImgsRect[9].transform.position.y, MainImgsRect[9].transform.position.z);
						}
					}
					if (WindowsNR == 3)
					{
						if (MainImgsRect[9].anchoredPosition.x > point_3)
						{
							MainImgsRect[9].transform.position = new Vector3(MainImgsRect[9].transform.position.x - speed, MainImgsRect[9].transform.position.y, MainImgsRect[9].transform.position.z);
						}
					}
					if (WindowsNR == 4)
					{
						if (MainImgsRect[9].anchoredPosition.x > point_4)
						{
							MainImgsRect[9].transform.position = new Vector3(MainImgsRect[9].transform.position.x - speed, MainImgsRect[9].transform.position.y, MainImgsRect[9].transform.position.z);
						}
					}
					if (WindowsNR == 5)
					{
						if (MainImgsRect[9].anchoredPosition.x > point_5)
						{
							MainImgsRect[9].transform.position = new Vector3(MainImgsRect[9].transform.position.x - speed, MainImgsRect[9].transform.position.y, MainImgsRect[9].transform.position.z);
						}
					}
					if (WindowsNR == 6)
					{
						if (MainImgsRect[9].anchoredPosition.x > point_6)
						{
							MainImgsRect[9].transform.position = new Vector3(MainImgsRect[9].transform.position.x - speed, MainImgsRect[9].transform.position.y, MainImgsRect[9].transform.position.z);
						}
					}
					if (WindowsNR == 7)
					{
						if (MainImgsRect[9].anchoredPosition.x > point_7)
						{
							MainImgsRect[9].transform.position = new Vector3(MainImgsRect[9].transform.position.x - speed, MainImgsRect[9].transform.position.y, MainImgsRect[9].transform.position.z);
						}
					}
				}
				if (Windows == true)
				{
					if (nr == 6)
					{
						if (myclicknum[nr] == 1)
						{
							if (MainImgsRect[nr].anchoredPosition.x > point_1)
							{
								MainImgsRect[nr].transform.position = new Vector3(MainImgsRect[nr].transform.position.x - speed, MainImgsRect[nr].transform.position.y, MainImgsRect[nr].transform.position.z);
							}
						}
						if (myclicknum[nr] == 2)
						{
							if (MainImgsRect[nr].anchoredPosition.x > point_2)
							{
								MainImgsRect[nr].transform.position = new Vector3(MainImgsRect[nr].transform.position.x - speed, MainImgsRect[nr].transform.position.y, MainImgsRect[nr].transform.position.z);
							}
						}
						if (myclicknum[nr] == 3)
						{
							if (MainImgsRect[nr].anchoredPosition.x > point_3)
							{
								MainImgsRect[nr].transform.position = new Vector3(MainImgsRect[nr].transform.position.x - speed, MainImgsRect[nr].transform.position.y, MainImgsRect[nr].transform.position.z);
							}
						}
						if (myclicknum[nr] == 4)
						{
							if (MainImgsRect[nr].anchoredPosition.x > point_4)
							{
								MainImgsRect[nr].transform.position = new Vector3(MainImgsRect[nr].transform.position.x - speed, MainImgsRect[nr].transform.position.y, MainImgsRect[nr].transform.position.z);
							}
						}
						if (myclicknum[nr] == 5)
						{
							if (MainImgsRect[nr].anchoredPosition.x > point_5)
							{
								MainImgsRect[nr].transform.position = new Vector3(MainImgsRect[nr].transform.position.x - speed, MainImgsRect[nr].transform.position.y, MainImgsRect[nr].transform.position.z);
							}
						}
						if (myclicknum[nr] == 6)
						{
							if (MainImgsRect[nr].anchoredPosition.x > point_6)
							{
								MainImgsRect[nr].transform.position = new Vector3(MainImgsRect[nr].transform.position.x - speed, MainImgsRect[nr].transform.position.y, MainImgsRect[nr].transform.position.z);
							}
						}
						if (myclicknum[nr] == 7)
						{
							if (MainImgsRect[nr].anchoredPosition.x > point_7)
							{
								MainImgsRect[nr].transform.position = new Vector3(MainImgsRect[nr].transform.position.x - speed, MainImgsRect[nr].transform.position.y, MainImgsRect[nr].transform.position.z);
							}
						}
					}
				}
				if (nr < 6 || nr > 6)
				{
					if (myclicknum[nr] == 1)
					{
						if (MainImgsRect[nr].anchoredPosition.x > point_1)
						{
							MainImgsRect[nr].transform.position = new Vector3(MainImgsRect[nr].transform.position.x - speed, MainImgsRect[nr].transform.position.y, MainImgsRect[nr].transform.position.z);
						}
					}
					if (myclicknum[nr] == 2)
					{
						if (MainImgsRect[nr].anchoredPosition.x > point_2)
						{
							MainImgsRect[nr].transform.position = new Vector3(MainImgsRect[nr].transform.position.x - speed, MainImgsRect[nr].transform.position.y, MainImgsRect[nr].transform.position.z);
						}
					}
					if (myclicknum[nr] == 3)
					{
						if (MainImgsRect[nr].anchoredPosition.x > point_3)
						{
							MainImgsRect[nr].transform.position = new Vector3(MainImgsRect[nr].transform.position.x - speed, MainImgsRect[nr].transform.position.y, MainImgsRect[nr].transform.position.z);
						}
					}
					if (myclicknum[nr] == 4)
					{
						if (MainImgsRect[nr].anchoredPosition.x > point_4)
						{
							MainImgsRect[nr].transform.position = new Vector3(MainImgsRect[nr].transform.position.x - speed, MainImgsRect[nr].transform.position.y, MainImgsRect[nr].transform.position.z);
						}
					}
					if (myclicknum[nr] == 5)
					{
						if (MainImgsRect[nr].anchoredPosition.x > point_5)
						{
							MainImgsRect[nr].transform.position = new Vector3(MainImgsRect[nr].transform.position.x - speed, MainImgsRect[nr].transform.position.y, MainImgsRect[nr].transform.position.z);
						}
					}
					if (myclicknum[nr] == 6)
					{
						if (MainImgsRect[nr].anchoredPosition.x > point_6)
						{
							MainImgsRect[nr].transform.position = new Vector3(MainImgsRect[nr].transform.position.x - speed, MainImgsRect[nr].transform.position.y, MainImgsRect[nr].transform.position.z);
						}
					}
					if (myclicknum[nr] == 7)
					{
						if (MainImgsRect[nr].anchoredPosition.x > point_7)
						{
							MainImgsRect[nr].transform.position = new Vector3(MainImgsRect[nr].transform.position.x - speed, MainImgsRect[nr].transform.position.y, MainImgsRect[nr].transform.position.z);
						}
					}
					if (myclicknum[nr] == 8)
					{
						if (MainImgsRect[nr].anchoredPosition.x > point_8)
						{
							MainImgsRect[nr].transform.position = new Vector3(MainImgsRect[nr].transform.position.x - speed, MainImgsRect[nr].transform.position.y, MainImgsRect[nr].transform.position.z);
						}
					}
					if (myclicknum[nr] == 9)
					{
						if (MainImgsRect[nr].anchoredPosition.x > point_9)
						{
							MainImgsRect[nr].transform.position = new Vector3(MainImgsRect[nr].transform.position.x - speed, MainImgsRect[nr].transform.position.y, MainImgsRect[nr].transform.position.z);
						}
					}
					if (myclicknum[nr] == 10)
					{
						if (MainImgsRect[nr].anchoredPosition.x > point_10)
						{
							MainImgsRect[nr].transform.position = new Vector3(MainImgsRect[nr].transform.position.x - speed, MainImgsRect[nr].transform.position.y, MainImgsRect[nr].transform.position.z);
						}
					}
					if (myclicknum[nr] == 11)
					{
						if (MainImgsRect[nr].anchoredPosition.x > point_11)
						{
							MainImgsRect[nr].transform.position = new Vector3(MainImgsRect[nr].transform.position.x - speed, MainImgsRect[nr].transform.position.y, MainImgsRect[nr].transform.position.z);
						}
					}
					if (myclicknum[nr] == 12)
					{
						if (MainImgsRect[nr].anchoredPosition.x > point_12)
						{
							MainImgsRect[nr].transform.position = new Vector3(MainImgsRect[nr].transform.position.x - speed, MainImgsRect[nr].transform.position.y, MainImgsRect[nr].transform.position.z);
						}
					}
					if (myclicknum[nr] == 13)
					{
						if (MainImgsRect[nr].anchoredPosition.x > point_13)
						{
							MainImgsRect[nr].transform.position = new Vector3(MainImgsRect[nr].transform.position.x - speed, MainImgsRect[nr].transform.position.y, MainImgsRect[nr].transform.position.z);
						}
					}
					if (myclicknum[nr] == 14)
					{
						if (MainImgsRect[nr].anchoredPosition.x > point_14)
						{
							MainImgsRect[nr].transform.position = new Vector3(MainImgsRect[nr].transform.position.x - speed, MainImgsRect[nr].transform.position.y, MainImgsRect[nr].transform.position.z);
						}
					}
					if (myclicknum[nr] == 15)
					{
						if (MainImgsRect[nr].anchoredPosition.x > point_15)
						{
							MainImgsRect[nr].transform.position = new Vector3(MainImgsRect[nr].transform.position.x - speed, MainImgsRect[nr].transform.position.y, MainImgsRect[nr].transform.position.z);
						}
					}
					if (myclicknum[nr] == 16)
					{
						if (MainImgsRect[nr].anchoredPosition.x > point_16)
						{
							MainImgsRect[nr].transform.position = new Vector3(MainImgsRect[nr].transform.position.x - speed, MainImgsRect[nr].transform.position.y, MainImgsRect[nr].transform.position.z);
						}
					}
					if (myclicknum[nr] == 17)
					{
						if (MainImgsRect[nr].anchoredPosition.x > point_17)
						{
							MainImgsRect[nr].transform.position = new Vector3(MainImgsRect[nr].transform.position.x - speed, MainImgsRect[nr].transform.position.y, MainImgsRect[nr].transform.position.z);
						}
					}
					if (myclicknum[nr] == 18)
					{
						if (MainImgsRect[nr].anchoredPosition.x > point_18)
						{
							MainImgsRect[nr].transform.position = new Vector3(MainImgsRect[nr].transform.position.x - speed, MainImgsRect[nr].transform.position.y, MainImgsRect[nr].transform.position.z);
						}
					}
					if (myclicknum[nr] == 19)
					{
						if (MainImgsRect[nr].anchoredPosition.x > point_19)
						{
							MainImgsRect[nr].transform.position = new Vector3(MainImgsRect[nr].transform.position.x - speed, MainImgsRect[nr].transform.position.y, MainImgsRect[nr].transform.position.z);
						}
					}
					if (myclicknum[nr] == 20)
					{
						if (MainImgsRect[nr].anchoredPosition.x > point_20)
						{
							MainImgsRect[nr].transform.position = new Vector3(MainImgsRect[nr].transform.position.x - speed, MainImgsRect[nr].transform.position.y, MainImgsRect[nr].transform.position.z);
						}
					}
				}
			}

			// Mirror of the leftward slide: the strip moves right by speed2 while
			// anchoredPosition.x is below the page target. Targets here run from page 0 to 19, and
			// to page 6 for category 6. A press always lowers the index, so from the top page 7
			// the strip heads for page 6's target.
			if (previousHeld == true)
			{
				if (nr == 6 && Windows == false)
				{
					if (WindowsNR == 0)
					{
						if (MainImgsRect[9].anchoredPosition.x < point_0)
						{
							MainImgsRect[9].transform.position = new Vector3(MainImgsRect[9].transform.position.x + speed2, MainImgsRect[9].transform.position.y, MainImgsRect[9].transform.position.z);
						}
					}
					if (WindowsNR == 1)
					{
						if (MainImgsRect[9].anchoredPosition.x < point_1)
						{
							MainImgsRect[9].transform.position = new Vector3(MainImgsRect[9].transform.position.x + speed2, MainImgsRect[9].transform.position.y, MainImgsRect[9].transform.position.z);
						}
					}
					if (WindowsNR == 2)
					{
						if (MainImgsRect[9].anchoredPosition.x < point_2)
						{
							MainImgsRect[9].transform.position = new Vector3(MainImgsRect[9].transform.position.x + speed2, MainImgsRect[9].transform.position.y, MainImgsRect[9].transform.position.z);
						}
					}
					if (WindowsNR == 3)
					{
						if (MainImgsRect[9].anchoredPosition.x < point_3)
						{
							MainImgsRect[9].transform.position = new Vector3(MainImgsRect[9].transform.position.x + speed2, MainImgsRect[9].transform.position.y, MainImgsRect[9].transform.position.z);
						}
					}
					if (WindowsNR == 4)
					{
						if (MainImgsRect[9].anchoredPosition.x < point_4)
						{
							MainImgsRect[9].transform.position = new Vector3(MainImgsRect[9].transform.position.x + speed2, MainImgsRect[9].transform.position.y, MainImgsRect[9].transform.position.z);
						}
					}
					if (WindowsNR == 5)
					{
						if (MainImgsRect[9].anchoredPosition.x < point_5)
						{
							MainImgsRect[9].transform.position = new Vector3(MainImgsRect[9].transform.position.x + speed2, MainImgsRect[9].transform.position.y, MainImgsRect[9].transform.position.z);
						}
					}
					if (WindowsNR == 6)
					{
						if (MainImgsRect[9].anchoredPosition.x < point_6)
						{
							MainImgsRect[9].transform.position = new Vector3(MainImgsRect[9].transform.position.x + speed2, MainImgsRect[9].transform.position.y, MainImgsRect[9].transform.position.z);
						}
					}
				}
				if (Windows == true)
				{
					if (nr == 6)
					{
						if (myclicknum[nr] == 0)
						{
							if (MainImgsRect[nr].anchoredPosition.x < point_0)
							{
								MainImgsRect[nr].transform.position = new Vector3(MainImgsRect[nr].transform.position.x + speed2, MainImgsRect[nr].transform.position.y, MainImgsRect[nr].transform.position.z);
							}
						}
						if (myclicknum[nr] == 1)
						{
							if (MainImgsRect[nr].anchoredPosition.x < point_1)
							{
								MainImgsRect[nr].transform.position = new Vector3(MainImgsRect[nr].transform.position.x + speed2, MainImgsRect[nr].transform.position.y, MainImgsRect[nr].transform.position.z);
							}
						}
						if (myclicknum[nr] == 2)
						{
							if (MainImgsRect[nr].anchoredPosition.x < point_2)
							{
								MainImgsRect[nr].transform.position = new Vector3(MainImgsRect[nr].transform.position.x + speed2, MainImgsRect[nr].transform.position.y, MainImgsRect[nr].transform.position.z);
							}
						}
						if (myclicknum[nr] == 3)
						{
							if (MainImgsRect[nr].anchoredPosition.x < point_3)
							{
								MainImgsRect[nr].transform.position = new Vector3(MainImgsRect[nr].transform.position.x + speed2, MainImgsRect[nr].transform.position.y, MainImgsRect[nr].transform.position.z);
							}
						}
						if (myclicknum[nr] == 4)
						{
							if (MainImgsRect[nr].anchoredPosition.x < point_4)
							{
								MainImgsRect[nr].transform.position = new Vector3(MainImgsRect[nr].transform.position.x + speed2, MainImgsRect[nr].transform.position.y, MainImgsRect[nr].transform.position.z);
							}
						}
						if (myclicknum[nr] == 5)
						{
							if (MainImgsRect[nr].anchoredPosition.x < point_5)
							{
								MainImgsRect[nr].transform.position = new Vector3(MainImgsRect[nr].transform.position.x + speed2, MainImgsRect[nr].transform.position.y, MainImgsRect[nr].transform.position.z);
							}
						}
						if (myclicknum[nr] == 6)
						{
							if (MainImgsRect[nr].anchoredPosition.x < point_6)
							{
								MainImgsRect[nr].transform.position = new Vector3(MainImgsRect[nr].transform.position.x + speed2, MainImgsRect[nr].transform.position.y, MainImgsRect[nr].transform.position.z);
							}
						}
					}
				}
				if (nr < 6 || nr > 6)
				{
					if (myclicknum[nr] == 0)
					{
						if (MainImgsRect[nr].anchoredPosition.x < point_0)
						{
							MainImgsRect[nr].transform.position = new Vector3(MainImgsRect[nr].transform.position.x + speed2, MainImgsRect[nr].transform.position.y, MainImgsRect[nr].transform.position.z);
						}
					}
					if (myclicknum[nr] == 1)
					{
						if (MainImgsRect[nr].anchoredPosition.x < point_1)
						{
							MainImgsRect[nr].transform.position = new Vector3(MainImgsRect[nr].transform.position.x + speed2, MainImgsRect[nr].transform.position.y, MainImgsRect[nr].transform.position.z);
						}
					}
					if (myclicknum[nr] == 2)
					{
						if (MainImgsRect[nr].anchoredPosition.x < point_2)
						{
							MainImgsRect[nr].transform.position = new Vector3(MainImgsRect[nr].transform.position.x + speed2, MainImgsRect[nr].transform.position.y, MainImgsRect[nr].transform.position.z);
						}
					}
					if (myclicknum[nr] == 3)
					{
						if (MainImgsRect[nr].anchoredPosition.x < point_3)
						{
							MainImgsRect[nr].transform.position = new Vector3(MainImgsRect[nr].transform.position.x + speed2, MainImgsRect[nr].transform.position.y, MainImgsRect[nr].transform.position.z);
						}
					}
					if (myclicknum[nr] == 4)
					{
						if (MainImgsRect[nr].anchoredPosition.x < point_4)
						{
							MainImgsRect[nr].transform.position = new Vector3(MainImgsRect[nr].transform.position.x + speed2, MainImgsRect[nr].transform.position.y, MainImgsRect[nr].transform.position.z);
						}
					}
					if (myclicknum[nr] == 5)
					{
						if (MainImgsRect[nr].anchoredPosition.x < point_5)
						{
							MainImgsRect[nr].transform.position = new Vector3(MainImgsRect[nr].transform.position.x + speed2, MainImgsRect[nr].transform.position.y, MainImgsRect[nr].transform.position.z);
						}
					}
					if (myclicknum[nr] == 6)
					{
						if (MainImgsRect[nr].anchoredPosition.x < point_6)
						{
							MainImgsRect[nr].transform.position = new Vector3(MainImgsRect[nr].transform.position.x + speed2, MainImgsRect[nr].transform.position.y, MainImgsRect[nr].transform.position.z);
						}
					}
					if (myclicknum[nr] == 7)
					{
						if (MainImgsRect[nr].anchoredPosition.x < point_7)
						{
							MainImgsRect[nr].transform.position = new Vector3(MainImgsRect[nr].transform.position.x + speed2, MainImgsRect[nr].transform.position.y, MainImgsRect[nr].transform.position.z);
						}
					}
					if (myclicknum[nr] == 8)
					{
						if (MainImgsRect[nr].anchoredPosition.x < point_8)
						{
							MainImgsRect[nr].transform.position = new Vector3(MainImgsRect[nr].transform.position.x + speed2, MainImgsRect[nr].transform.position.y, MainImgsRect[nr].transform.position.z);
						}
					}
					if (myclicknum[nr] == 9)
					{
						if (MainImgsRect[nr].anchoredPosition.x < point_9)
						{
							MainImgsRect[nr].transform.position = new Vector3(MainImgsRect[nr].transform.position.x + speed2, MainImgsRect[nr].transform.position.y, MainImgsRect[nr].transform.position.z);
						}
					}
					if (myclicknum[nr] == 10)
					{
						if (MainImgsRect[nr].anchoredPosition.x < point_10)
						{
							MainImgsRect[nr].transform.position = new Vector3(MainImgsRect[nr].transform.position.x + speed2, MainImgsRect[nr].transform.position.y, MainImgsRect[nr].transform.position.z);
						}
					}
					if (myclicknum[nr] == 11)
					{
						if (MainImgsRect[nr].anchoredPosition.x < point_11)
						{
							MainImgsRect[nr].transform.position = new Vector3(MainImgsRect[nr].transform.position.x + speed2, MainImgsRect[nr].transform.position.y, MainImgsRect[nr].transform.position.z);
						}
					}
					if (myclicknum[nr] == 12)
					{
						if (MainImgsRect[nr].anchoredPosition.x < point_12)
						{
							MainImgsRect[nr].transform.position = new Vector3(MainImgsRect[nr].transform.position.x + speed2, MainImgsRect[nr].transform.position.y, MainImgsRect[nr].transform.position.z);
						}
					}
					if (myclicknum[nr] == 13)
					{
						if (MainImgsRect[nr].anchoredPosition.x < point_13)
						{
							MainImgsRect[nr].transform.position = new Vector3(MainImgsRect[nr].transform.position.x + speed2, MainImgsRect[nr].transform.position.y, MainImgsRect[nr].transform.position.z);
						}
					}
					if (myclicknum[nr] == 14)
					{
						if (MainImgsRect[nr].anchoredPosition.x < point_14)
						{
							MainImgsRect[nr].transform.position = new Vector3(MainImgsRect[nr].transform.position.x + speed2, MainImgsRect[nr].transform.position.y, MainImgsRect[nr].transform.position.z);
						}
					}
					if (myclicknum[nr] == 15)
					{
						if (MainImgsRect[nr].anchoredPosition.x < point_15)
						{
							MainImgsRect[nr].transform.position = new Vector3(MainImgsRect[nr].transform.position.x + speed2, MainImgsRect[nr].transform.position.y, MainImgsRect[nr].transform.position.z);
						}
					}
					if (myclicknum[nr] == 16)
					{
						if (MainImgsRect[nr].anchoredPosition.x < point_16)
						{
							MainImgsRect[nr].transform.position = new Vector3(MainImgsRect[nr].transform.position.x + speed2, MainImgsRect[nr].transform.position.y, MainImgsRect[nr].transform.position.z);
						}
					}
					if (myclicknum[nr] == 17)
					{
						if (MainImgsRect[nr].anchoredPosition.x < point_17)
						{
							MainImgsRect[nr].transform.position = new Vector3(MainImgsRect[nr].transform.position.x + speed2, MainImgsRect[nr].transform.position.y, MainImgsRect[nr].transform.position.z);
						}
					}
					if (myclicknum[nr] == 18)
					{
						if (MainImgsRect[nr].anchoredPosition.x < point_18)
						{
							MainImgsRect[nr].transform.position = new Vector3(MainImgsRect[nr].transform.position.x + speed2, MainImgsRect[nr].transform.position.y, MainImgsRect[nr].transform.position.z);
						}
					}
					if (myclicknum[nr] == 19)
					{
						if (MainImgsRect[nr].anchoredPosition.x < point_19)
						{
							MainImgsRect[nr].transform.position = new Vector3(MainImgsRect[nr].transform.position.x + speed2, MainImgsRect[nr].transform.position.y, MainImgsRect[nr].transform.position.z);
						}
					}
				}
			}
			// Exact equality with 3 holds at the end of GetItem's tween. onComplete then sends
			// TapEmpty back to tapx.
			if (TapEmpty.transform.position.x == 3)
			{
				onComplete();
			}

			// Taps are routed only in design mode and only while an item is picked. Releasing
			// after a confirmed tile, wall or decoration purchase clears DragSprite, and this
			// stops routing until the next GetItem.
			if (Game.Design == true)
			{
				if (DragSprite != null)
				{
					// Android reads every touch. All other platforms read the left mouse button.
					// The two paths otherwise do the same steps.
					if (platform == RuntimePlatform.Android)
					{
						for (int i = 0; i < Input.touchCount; i++)
						{
							// Every touch start restores the TapEmpty marker and clears all cell
							// tints before routing. A door's green highlight therefore goes away
							// and is set again by placingDoor.
							if (Input.GetTouch(i).phase == TouchPhase.Began)
							{
								// A zero direction, as on the mouse path, finds only the collider
								// under the touch point.
								hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.GetTouch(i).position), Vector2.zero);
								TapEmpty.SetActive(false);
								TapEmpty.transform.position = new Vector2(tapx, TapEmpty.transform.position.y);

								for (int k = 0; k < Game.gridWidth; k++)
								{
									for (int j1 = 0; j1 < Game.gridHeight; j1++)
									{
										Game.Objects[k, j1].GetComponent<SpriteRenderer>().material.color = Color.white;
									}
								}
								// A miss does nothing, so previews and markers stay as they were.
								if (hit.collider != null && hit.transform != null)
								{
									if (objectVal == 2 || objectVal == 7)
									{
										WallChecking(hit.transform.gameObject);
									}
									else if (objectVal == 1)
									{
										// A tap on a placed object (tag "objects") is redirected
										// to the grid cell under it, found by the name "row,col"
										// built from the object's oldRow and oldCol. For example,
										// oldRow 3 and oldCol 7 give "3,7".
										if (hit.transform.gameObject.tag == "objects")
										{
											TileChecking(GameObject.Find(hit.transform.gameObject.GetComponent<objectsScript>().oldRow + "," + hit.transform.gameObject.GetComponent<objectsScript>().oldCol));
										}
										else
										{
											TileChecking(hit.transform.gameObject);
										}
									}
									else if (objectVal == 6)
									{
										CheckingWithDoor(hit.transform.gameObject);
									}
								}

							}
							// The release after a confirmed tile purchase (tileDone) brings
							// objects back to full opacity with colliders on and ends the pick, so
							// each tile bought needs a fresh GetItem.
							if (Input.GetTouch(i).phase == TouchPhase.Ended)
							{
								if (tileDone == true)
								{
									for (int k = 0; k < ObjectScript.AllObjectsinGame.Count; k++)
									{
										iTween.FadeTo(ObjectScript.AllObjectsinGame[k], iTween.Hash("alpha",1));
										ObjectScript.AllObjectsinGame[k].GetComponent<PolygonCollider2D>().enabled = true;
									}
									DragSprite = null;
									HudClick = false;
									tileDone = false;
								}
								// Release after a confirmed wall or decoration purchase: the
								// colliders a decoration pick turned off come back. Door
								// purchases end inside DoorBuying.
								if (otherwallFinish == true)
								{
									for (int k = 0; k < ObjectScript.AllObjectsinGame.Count; k++)
									{
										ObjectScript.AllObjectsinGame[k].GetComponent<PolygonCollider2D>().enabled = true;
									}
									DragSprite = null;
									HudClick = false;
									otherwallFinish = false;
								}
							}
						}
					}
					else
					{
						// Same routing as the touch path: walls and decorations go to
						// WallChecking, tiles to TileChecking (placed objects redirect to their
						// cell) and doors to CheckingWithDoor.
						if (Input.GetMouseButtonDown(0))
						{
							TapEmpty.SetActive(false);
							TapEmpty.transform.position = new Vector2(tapx, TapEmpty.transform.position.y);

							Vector2 touchPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
							hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(touchPos), Vector2.zero);
							for (int i = 0; i < Game.gridWidth; i++)
							{
								for (int j = 0; j < Game.gridHeight; j++)
								{
									Game.Objects[i, j].GetComponent<SpriteRenderer>().material.color = Color.white;
								}
							}

							if (hit.collider != null && hit.transform != null)
							{
								if (objectVal == 2 || objectVal == 7)
								{
									WallChecking(hit.transform.gameObject);
								}
								else if (objectVal == 1)
								{
									if (hit.transform.gameObject.tag == "objects")
									{
										TileChecking(GameObject.Find(hit.transform.gameObject.GetComponent<objectsScript>().oldRow + "," + hit.transform.gameObject.GetComponent<objectsScript>().oldCol));
									}
									else
									{
										TileChecking(hit.transform.gameObject);
									}
								}
								else if (objectVal == 6)
								{
									CheckingWithDoor(hit.transform.gameObject);
								}
							}
						}
						// Mouse release does the same cleanup as the touch end above.
						if (Input.GetMouseButtonUp(0))
						{
							if (tileDone == true)
							{
								for (int j = 0; j < ObjectScript.AllObjectsinGame.Count; j++)
								{
									iTween.FadeTo(ObjectScript.AllObjectsinGame[j], iTween.Hash("alpha", 1));
									ObjectScript.AllObjectsinGame[j].GetComponent<PolygonCollider2D>().enabled = true;
								}
								DragSprite = null;
								HudClick = false;
								tileDone = false;
							}
							if (otherwallFinish == true)
							{
								for (int j = 0; j < ObjectScript.AllObjectsinGame.Count; j++)
								{
									ObjectScript.AllObjectsinGame[j].GetComponent<PolygonCollider2D>().enabled = true;
								}
								DragSprite = null;
								HudClick = false;
								otherwallFinish = false;
							}
						}
					}
				}
			}

		}
	}

	/// <summary>
	/// Finds the grid position of ob and hands it to TilePlacing. Anything that is not a grid cell
	/// is ignored.
	/// </summary>
	void TileChecking(GameObject ob)
	{
		bool cellFound = false;
		for (int i = 0; i < Game.gridWidth; i++)
		{
			for (int j = 0; j < Game.gridHeight; j++)
			{
				// break leaves only the inner loop, so the scan goes on through the later rows. A
				// cell found once keeps r1 and r2 unless the same object appears again.
				if (Game.Objects[i, j] == ob)
				{
					r1 = i;
					r2 = j;
					cellFound = true;
					break;
				}
			}
		}
		if (cellFound == true)
		{
			TilePlacing(ob);
			cellFound = false;
		}
	}

	/// <summary>
	/// Tile purchase in two taps. The first tap on a cell previews DragSprite and shows a marker at
	/// that cell's sort value. A tap with a marker up at the same sort value confirms the purchase.
	/// </summary>
	void TilePlacing(GameObject tileob)
	{
		// Tapping a different cell first undoes the pending preview on the old one, so at most one
		// tile preview exists.
		if (tileSprite != null && oldtile != tileob)
		{
			oldtile.GetComponent<SpriteRenderer>().sprite = tileSprite;
			tileSprite = null;
			oldtile = null;
		}
		// Cells that getVisibility rejects are ignored, but a preview on another cell was already
		// undone above.
		if (Game.getVisibility(r1, r2) == true)
		{
			GameObject PictureVal3 = PictureVal.transform.GetChild(2).gameObject;
			GameObject ChildNum1 = PictureVal.transform.GetChild(4).gameObject;
			GameObject ChildPrice = PictureVal.transform.GetChild(0).gameObject;
			// Stock and price come from the labels of the entry GetItem stored in PictureVal, so
			// they match what the catalogue shows.
			float stockCount = float.Parse(ChildNum1.GetComponent<Text>().text);
			float prices = float.Parse(ChildPrice.GetComponent<Text>().text);
			// The confirm test uses sortingOrder, not the cell itself: a tap counts as the second
			// tap when an active marker's order equals this cell's tileSortVal.
			if ((DragScript.tapPlace.activeSelf && DragScript.tapPlace.GetComponent<SpriteRenderer>().sortingOrder == Game.tileSortVal[r1, r2]) || (DragScript.tapAgain.activeSelf && DragScript.tapAgain.GetComponent<SpriteRenderer>().sortingOrder == Game.tileSortVal[r1, r2]))
			{
				DragScript.tapAgain.SetActive(false);
				DragScript.tapPlace.SetActive(false);
				DragScript.tapPlace.GetComponent<SpriteRenderer>().sortingOrder = 0;
				DragScript.tapAgain.GetComponent<SpriteRenderer>().sortingOrder = 0;
				// The tile being replaced goes back into stock: the NewTile entry whose sprite
				// matches the saved tileSprite gets its count raised by one and shown. This must
				// run before tileSprite is cleared below.
				for (int i = 0; i < WallScript.NewTile.Length; i++)
				{
					if (WallScript.NewTile[i] == tileSprite)
					{
						GameObject val1 = DesignMainImages[0].transform.GetChild(i).gameObject;
						GameObject Child1 = val1.transform.GetChild(4).gameObject;
						GameObject Child2 = val1.transform.GetChild(5).gameObject;
						float numberShop = float.Parse(Child1.GetComponent<Text>().text);
						numberShop += 1;
						Child1.GetComponent<Text>().text = string.Empty + numberShop;
						Child1.SetActive(true);
						Child2.SetActive(true);
						break;
					}
				}
				// Stock is spent before coins. A nonzero count drops by one in the label and in
				// tileShpNum; only at zero is the price taken from scoreNum.
				if (stockCount != 0)
				{
					stockCount -= 1;
					ChildNum1.GetComponent<Text>().text = string.Empty + stockCount;
					CustScript.tileShpNum[arrayCountVal] = stockCount;
				}
				else
				{
					CustScript.scoreNum -= prices;
				}
				// XP is entry index times 2 plus 3. For example, tile entry 4 gives 11 XP.
				CustScript.XpPoints += (arrayCountVal * 2 + 3);
				// The cell's sprite and its number in the grid are both set before SaveTile, so
				// the saved layout includes the new tile.
				Game.Objects[r1, r2].gameObject.GetComponent<SpriteRenderer>().sprite = DragSprite;
				Game.setNum(r1, r2, arrayCountVal);
				CustScript.SaveTile();
				tileSprite = null;
				// Clearing tileSprite keeps the bought tile from being restored as a pending
				// preview. tileDone lets the next release end the pick.
				tileDone = true;
			}
			else
			{
				// Tapping a cell that already shows the picked tile previews nothing and shows no
				// marker.
				if (DragSprite != tileob.GetComponent<SpriteRenderer>().sprite)
				{
					tileSprite = tileob.GetComponent<SpriteRenderer>().sprite;
					tileob.GetComponent<SpriteRenderer>().sprite = DragSprite;
					oldtile = Game.Objects[r1, r2];
					// The marker shows the way of paying: tapPlace when stock is left, tapAgain
					// when the price will be charged. Both are placed 1.5 units above the cell at
					// its sort value.
					if (stockCount != 0)
					{
						DragScript.tapPlace.SetActive(true);
						DragScript.tapPlace.GetComponent<SpriteRenderer>().sortingLayerName = "DragItems";
						DragScript.tapPlace.GetComponent<SpriteRenderer>().sortingOrder = Game.tileSortVal[r1, r2];
						DragScript.tapPlace.transform.position = new Vector2(tileob.transform.position.x, tileob.transform.position.y + 1.5f);
					}
					else
					{
						DragScript.tapAgain.SetActive(true);
						DragScript.tapAgain.GetComponent<SpriteRenderer>().sortingLayerName = "DragItems";
						DragScript.tapAgain.GetComponent<SpriteRenderer>().sortingOrder = Game.tileSortVal[r1, r2];
						DragScript.tapAgain.transform.position = new Vector2(tileob.transform.position.x, tileob.transform.position.y + 1.5f);
					}
				}
			}
		}
	}

	/// <summary>
	/// Doors go only into the slot at grid cells (24,19) and (24,20). A tap on the wall object or
	/// the grid cell at either one goes to placingDoor. Any other tap reverts all wall and
	/// decoration previews, clears the door cells' tint and hides tapAgain.
	/// </summary>
	void CheckingWithDoor(GameObject ob)
	{
		if (ob.tag == "WallObj")
		{
			// The wall object's own stored row and column are checked, so no grid search is
			// needed.
			if ((ob.GetComponent<WallProper>().oldRow == 24 && ob.GetComponent<WallProper>().oldCol == 19) || (ob.GetComponent<WallProper>().oldRow == 24 && ob.GetComponent<WallProper>().oldCol == 20))
			{
				placingDoor();
			}
			else
			{
				for (int i = 0; i < WallScript.WallObjects.Count; i++)
				{
					WallScript.WallObjects[i].GetComponent<SpriteRenderer>().sprite = WallScript.WallObjects[i].GetComponent<WallProper>().oldSprite;
					WallScript.WallObjects[i].GetComponent<WallProper>().ChildObj.GetComponent<SpriteRenderer>().sprite = WallScript.WallObjects[i].GetComponent<WallProper>().oldinnerSprite;
				}
				Game.Objects[24, 19].GetComponent<SpriteRenderer>().material.color = Color.white;
				Game.Objects[24, 20].GetComponent<SpriteRenderer>().material.color = Color.white;
				DragScript.tapAgain.SetActive(false);
			}
		}
		else
		{
			// A grid cell is searched for just as in TileChecking and then matched against the two
			// door cells.
			bool cellFound = false;
			for (int i = 0; i < Game.gridWidth; i++)
			{
				for (int j = 0; j < Game.gridHeight; j++)
				{
					if (Game.Objects[i, j] == ob)
					{
						r1 = i;
						r2 = j;
						cellFound = true;
						break;
					}
				}
			}

			if (cellFound == true)
			{
				if ((r1 == 24 && r2 == 19) || (r1 == 24 && r2 == 20))
				{
					placingDoor();
				}
				else
				{
					for (int i = 0; i < WallScript.WallObjects.Count; i++)
					{
						WallScript.WallObjects[i].GetComponent<SpriteRenderer>().sprite = WallScript.WallObjects[i].GetComponent<WallProper>().oldSprite;
						WallScript.WallObjects[i].GetComponent<WallProper>().ChildObj.GetComponent<SpriteRenderer>().sprite = WallScript.WallObjects[i].GetComponent<WallProper>().oldinnerSprite;
					}
					DragScript.tapAgain.SetActive(false);
					Game.Objects[24, 19].GetComponent<SpriteRenderer>().material.color = Color.white;
					Game.Objects[24, 20].GetComponent<SpriteRenderer>().material.color = Color.white;
				}
			}
			else
			{
				// A hit that is neither a wall object nor a grid cell also cancels the door
				// preview.
				for (int i = 0; i < WallScript.WallObjects.Count; i++)
				{
					WallScript.WallObjects[i].GetComponent<SpriteRenderer>().sprite = WallScript.WallObjects[i].GetComponent<WallProper>().oldSprite;
					WallScript.WallObjects[i].GetComponent<WallProper>().ChildObj.GetComponent<SpriteRenderer>().sprite = WallScript.WallObjects[i].GetComponent<WallProper>().oldinnerSprite;
				}
				DragScript.tapAgain.SetActive(false);
				Game.Objects[24, 19].GetComponent<SpriteRenderer>().material.color = Color.white;
				Game.Objects[24, 20].GetComponent<SpriteRenderer>().material.color = Color.white;
			}
		}
	}

	/// <summary>
	/// A door tap with tapAgain up buys the door straight away. Any door cell counts and no sort
	/// order is checked. Otherwise the first tap previews the door on the wall at (24,19).
	/// </summary>
	void placingDoor()
	{
		if (DragScript.tapAgain.activeSelf)
		{
			DoorBuying();
		}
		else
		{
			// If the wall at (24,19) already has the picked door as its committed sprite, nothing
			// is previewed.
			bool doorInPlace = false;
			for (int i = 0; i < WallScript.WallObjects.Count; i++)
			{
				if (WallScript.WallObjects[i].GetComponent<WallProper>().oldRow == 24 && WallScript.WallObjects[i].GetComponent<WallProper>().oldCol == 19 && WallScript.WallObjects[i].GetComponent<WallProper>().oldinnerSprite == DragSprite)
				{
					doorInPlace = true;
				}
			}
			// The preview saves the current door sprite in oldinnerSprite, so a later revert
			// brings it back, and marks newinnerSprite for WallObjectplacingUsingWall and
			// WallObjectPlacing to revert.
			if (doorInPlace == false)
			{
				for (int i = 0; i < WallScript.WallObjects.Count; i++)
				{
					if (WallScript.WallObjects[i].GetComponent<WallProper>().oldRow == 24 && WallScript.WallObjects[i].GetComponent<WallProper>().oldCol == 19)
					{
						WallScript.WallObjects[i].GetComponent<WallProper>().oldinnerSprite = WallScript.WallObjects[i].GetComponent<WallProper>().ChildObj.GetComponent<SpriteRenderer>().sprite;
						WallScript.WallObjects[i].GetComponent<WallProper>().ChildObj.GetComponent<SpriteRenderer>().sprite = DragSprite;
						WallScript.WallObjects[i].GetComponent<WallProper>().newinnerSprite = DragSprite;
						// A door always shows tapAgain, whatever the stock, and DoorBuying always
						// charges gems. Both door cells turn green until the next tap clears the
						// tints.
						DragScript.tapAgain.SetActive(true);
						DragScript.tapAgain.GetComponent<SpriteRenderer>().sortingLayerName = "DragItems";
						DragScript.tapAgain.GetComponent<SpriteRenderer>().sortingOrder = WallScript.WallObjects[i].GetComponent<SpriteRenderer>().sortingOrder;
						DragScript.tapAgain.transform.position = new Vector2(WallScript.WallObjects[i].transform.position.x, WallScript.WallObjects[i].transform.position.y + 1.5f);
						Game.Objects[24, 19].GetComponent<SpriteRenderer>().material.color = Color.green;
						Game.Objects[24, 20].GetComponent<SpriteRenderer>().material.color = Color.green;
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// Commits the previewed door on the wall at (24,19), saves it, shows the star, charges the
	/// price in gems and ends the pick.
	/// </summary>
	void DoorBuying()
	{
		DragScript.tapAgain.SetActive(false);
		DragScript.tapAgain.GetComponent<SpriteRenderer>().sortingOrder = 0;
		for (int i = 0; i < WallScript.WallObjects.Count; i++)
		{
			if (WallScript.WallObjects[i].GetComponent<WallProper>().oldRow == 24 && WallScript.WallObjects[i].GetComponent<WallProper>().oldCol == 19)
			{
				// Setting oldinnerSprite to the new door keeps it when later reverts restore
				// committed sprites. Clearing newinnerSprite stops it from counting as a preview.
				WallScript.WallObjects[i].GetComponent<WallProper>().oldinnerSprite = DragSprite;
				WallScript.WallObjects[i].GetComponent<WallProper>().ChildObj.GetComponent<SpriteRenderer>().sprite = DragSprite;
				WallScript.WallObjects[i].GetComponent<WallProper>().newinnerSprite = null;
				// The door index is kept in WallScript.DoorVal and as innerarrayval (index + 1)
				// before SaveWallObjects runs, so the save holds the new door.
				WallScript.DoorVal = arrayCountVal;
				WallScript.WallObjects[i].GetComponent<WallProper>().innerarrayval = arrayCountVal + 1;
				LoadDataScript.SaveWallObjects();
				MoneyVisiForBuy(WallScript.WallObjects[i]);
				break;
			}
		}
		// Objects faded by GetItem come back to full opacity. Door picks did not turn colliders
		// off, so none are turned back on here.
		for (int i = 0; i < ObjectScript.AllObjectsinGame.Count; i++)
		{
			iTween.FadeTo(ObjectScript.AllObjectsinGame[i], iTween.Hash("alpha",1));
		}
		// XP is entry index times 2 plus 5. For example, door entry 3 gives 11 XP.
		CustScript.XpPoints += (arrayCountVal * 2 + 5);
		GameObject ChildPrice = PictureVal.transform.GetChild(0).gameObject;
		float prices = float.Parse(ChildPrice.GetComponent<Text>().text);
		// The price is charged in gems even when the stock is nonzero, and stock is not reduced.
		// Clearing DragSprite then stops Update from routing more door taps.
		CustScript.GemNum -= prices;
		DragSprite = null;
		HudClick = false;
	}

	/// <summary>
	/// Routes wall and decoration taps. A tapped wall object is tinted green at its cell and kept
	/// in tintedWall. A tapped grid cell counts only on the last row or column (index gridWidth - 1
	/// or gridHeight - 1), and only where getWall and getVisibility both hold. Any other cell drops
	/// the wall previews and both markers.
	/// </summary>
	void WallChecking(GameObject ob)
	{
		// Each tap first clears the previous wall tint, so only the latest tapped wall stays
		// green.
		if (tintedWall != null)
		{
			Game.Objects[tintedWall.GetComponent<WallProper>().oldRow, tintedWall.GetComponent<WallProper>().oldCol].GetComponent<SpriteRenderer>().material.color = Color.white;
			tintedWall = null;
		}
		bool cellFound = false;
		// A tapped wall object is used directly. Decorations go to WallObjectplacingUsingWall and
		// walls to WallplacingUsingWall.
		if (ob.tag == "WallObj")
		{
			if (objectVal == 7)
			{
				tintedWall = ob;
				Game.Objects[ob.GetComponent<WallProper>().oldRow, ob.GetComponent<WallProper>().oldCol].GetComponent<SpriteRenderer>().material.color = Color.green;
				WallObjectplacingUsingWall(ob);
			}
			else
			{
				tintedWall = ob;
				Game.Objects[ob.GetComponent<WallProper>().oldRow, ob.GetComponent<WallProper>().oldCol].GetComponent<SpriteRenderer>().material.color = Color.green;
				WallplacingUsingWall(ob);
			}
		}
		else
		{
			for (int i = 0; i < Game.gridWidth; i++)
			{
				for (int j = 0; j < Game.gridHeight; j++)
				{
					if (Game.Objects[i, j] == ob)
					{
						r1 = i;
						r2 = j;
						cellFound = true;
						break;
					}
				}
			}
			if (cellFound == true)
			{
				if ((r1 == Game.gridWidth - 1 && (r2 >= 0 && r2 < Game.gridHeight)) || (r2 == Game.gridHeight - 1 && (r1 >= 0 && r1 < Game.gridWidth)))
				{
					// An edge cell that fails getWall or getVisibility does nothing at all, and
					// earlier previews and markers stay.
					if (Game.getWall(r1, r2) == true && Game.getVisibility(r1, r2) == true)
					{
						if (objectVal == 7)
						{
							WallObjectPlacing();
						}
						else if (objectVal == 2)
						{
							Wallplacing();
						}
					}
				}
				else
				{
					for (int i = 0; i < WallScript.WallObjects.Count; i++)
					{
						WallScript.WallObjects[i].GetComponent<SpriteRenderer>().sprite = WallScript.WallObjects[i].GetComponent<WallProper>().oldSprite;
						WallScript.WallObjects[i].GetComponent<WallProper>().ChildObj.GetComponent<SpriteRenderer>().sprite = WallScript.WallObjects[i].GetComponent<WallProper>().oldinnerSprite;
					}
					DragScript.tapAgain.SetActive(false);
					DragScript.tapPlace.SetActive(false);
				}
			}
			else
			{
				for (int i = 0; i < WallScript.WallObjects.Count; i++)
				{
					WallScript.WallObjects[i].GetComponent<SpriteRenderer>().sprite = WallScript.WallObjects[i].GetComponent<WallProper>().oldSprite;
					WallScript.WallObjects[i].GetComponent<WallProper>().ChildObj.GetComponent<SpriteRenderer>().sprite = WallScript.WallObjects[i].GetComponent<WallProper>().oldinnerSprite;
				}
				DragScript.tapAgain.SetActive(false);
				DragScript.tapPlace.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Wall-object route for decorations. Every pending decoration preview on any wall is reverted
	/// first, so only one exists. A second tap on a previewed wall reverts it back to its empty
	/// slot, so the null check passes and PlaceObjects can confirm.
	/// </summary>
	void WallObjectplacingUsingWall(GameObject Wall)
	{
		for (int i = 0; i < WallScript.WallObjects.Count; i++)
		{
			if (WallScript.WallObjects[i].GetComponent<WallProper>().newinnerSprite != null)
			{
				WallScript.WallObjects[i].GetComponent<WallProper>().ChildObj.GetComponent<SpriteRenderer>().sprite = WallScript.WallObjects[i].GetComponent<WallProper>().oldinnerSprite;
				WallScript.WallObjects[i].GetComponent<WallProper>().newinnerSprite = null;
			}
		}
		// A wall that already holds a committed decoration is skipped. Its markers are not
		// touched.
		if (Wall.GetComponent<WallProper>().ChildObj.GetComponent<SpriteRenderer>().sprite == null)
		{
			PlaceObjects(Wall);
		}
	}

	/// <summary>
	/// Wall-object route for wall types. Every pending wall preview is reverted first, and then
	/// placingWall previews or confirms on the tapped wall.
	/// </summary>
	void WallplacingUsingWall(GameObject Wall)
	{
		for (int i = 0; i < WallScript.WallObjects.Count; i++)
		{
			if (WallScript.WallObjects[i].GetComponent<WallProper>().newSprite != null)
			{
				WallScript.WallObjects[i].GetComponent<SpriteRenderer>().sprite = WallScript.WallObjects[i].GetComponent<WallProper>().oldSprite;
				WallScript.WallObjects[i].GetComponent<WallProper>().newSprite = null;
			}
		}
		placingWall(Wall);
	}

	/// <summary>
	/// Cell route for wall types. Previews are reverted, and then the wall object whose stored row
	/// and column match r1 and r2 is found.
	/// </summary>
	void Wallplacing()
	{
		for (int i = 0; i < WallScript.WallObjects.Count; i++)
		{
			if (WallScript.WallObjects[i].GetComponent<WallProper>().newSprite != null)
			{
				WallScript.WallObjects[i].GetComponent<SpriteRenderer>().sprite = WallScript.WallObjects[i].GetComponent<WallProper>().oldSprite;
				WallScript.WallObjects[i].GetComponent<WallProper>().newSprite = null;
			}
		}
		// Only the first wall object at the cell with a different type is handled, and break stops
		// the search after it.
		for (int i = 0; i < WallScript.WallObjects.Count; i++)
		{
			if (WallScript.WallObjects[i].GetComponent<WallProper>().oldRow == r1 && WallScript.WallObjects[i].GetComponent<WallProper>().oldCol == r2)
			{
				// A wall object at the cell that already is the picked wall type is skipped and
				// the search goes on.
				if (WallScript.WallObjects[i].GetComponent<WallProper>().arrayValue == arrayCountVal)
				{
					continue;
				}
				else
				{
					placingWall(WallScript.WallObjects[i]);
					break;
				}
			}
		}
	}

	/// <summary>
	/// Wall-type purchase in two taps, keyed like TilePlacing on sortingOrder: with a marker up at
	/// this wall's order the purchase is committed, otherwise the wall gets a preview.
	/// </summary>
	void placingWall(GameObject Wall)
	{
		int confirmed = 0;
		GameObject PictureVal3 = PictureVal.transform.GetChild(2).gameObject;
		GameObject ChildNum2 = PictureVal.transform.GetChild(4).gameObject;
		GameObject ChildPrice = PictureVal.transform.GetChild(0).gameObject;
		float stockCount = float.Parse(ChildNum2.GetComponent<Text>().text);
		float prices1 = float.Parse(ChildPrice.GetComponent<Text>().text);
		// confirmed stays 0 unless the commit block runs. The preview block below runs only in
		// that case.
		if ((DragScript.tapAgain.activeSelf || DragScript.tapPlace.activeSelf))
		{
			if ((DragScript.tapAgain.activeSelf && DragScript.tapAgain.GetComponent<SpriteRenderer>().sortingOrder == Wall.GetComponent<SpriteRenderer>().sortingOrder) || (DragScript.tapPlace.activeSelf && DragScript.tapPlace.GetComponent<SpriteRenderer>().sortingOrder == Wall.GetComponent<SpriteRenderer>().sortingOrder))
			{
				// The wall type being replaced goes back into stock: its catalogue count rises by
				// one, and the count and child 5 are shown.
				for (int i = 0; i < WallScript.Walls.Length; i++)
				{
					if (WallScript.Walls[i] == Wall.GetComponent<WallProper>().oldSprite)
					{
						GameObject val1 = DesignMainImages[1].transform.GetChild(i).gameObject;
						GameObject Child1 = val1.transform.GetChild(4).gameObject;
						GameObject Child2 = val1.transform.GetChild(5).gameObject;
						float numberShop = float.Parse(Child1.GetComponent<Text>().text);
						numberShop += 1;
						Child1.GetComponent<Text>().text = string.Empty + numberShop;

						Child1.SetActive(true);
						Child2.SetActive(true);
						break;
					}
				}
				// XP is entry index times 2 plus 2. For example, wall entry 5 gives 12 XP.
				CustScript.XpPoints += (arrayCountVal * 2 + 2);

				// The type index is stored before SaveWallObjects and compared by Wallplacing,
				// which skips walls that already have this type.
				Wall.GetComponent<WallProper>().arrayValue = arrayCountVal;
				LoadDataScript.SaveWallObjects();
				MoneyVisiForBuy(Wall);
				if (DragScript.tapAgain.activeSelf == true)
				{
					DragScript.tapAgain.SetActive(false);
					DragScript.tapAgain.GetComponent<SpriteRenderer>().sortingOrder = 0;
				}
				if (DragScript.tapPlace.activeSelf == true)
				{
					DragScript.tapPlace.SetActive(false);
					DragScript.tapPlace.GetComponent<SpriteRenderer>().sortingOrder = 0;
				}
				// Writing the new sprite into oldSprite commits it, so later reverts (Hudbase,
				// CloseDesignScene, the next preview) keep it.
				Wall.GetComponent<SpriteRenderer>().sprite = DragSprite;
				Wall.GetComponent<WallProper>().oldSprite = DragSprite;
				Wall.GetComponent<WallProper>().newSprite = null;
				for (int i = 0; i < ObjectScript.AllObjectsinGame.Count; i++)
				{
					iTween.FadeTo(ObjectScript.AllObjectsinGame[i], iTween.Hash("alpha", 1));
				}
				Game.Objects[Wall.GetComponent<WallProper>().oldRow, Wall.GetComponent<WallProper>().oldCol].GetComponent<SpriteRenderer>().material.color = Color.white;
				// Stock comes first. A nonzero count drops by one in the label and in WallShpNum;
				// at zero, the price comes out of scoreNum.
				if (stockCount != 0)
				{
					stockCount -= 1;
					ChildNum2.GetComponent<Text>().text = string.Empty + stockCount;
					CustScript.WallShpNum[arrayCountVal] = stockCount;
				}
				else
				{
					CustScript.scoreNum -= prices1;
				}
				// otherwallFinish makes the next release turn colliders back on and end the pick.
				otherwallFinish = true;
				confirmed = 1;
			}
		}

		// The preview runs only when the wall's committed sprite differs from the pick. The
		// current sprite is saved in oldSprite so a revert can restore it. For example, a wall
		// showing A with B picked gets oldSprite A, shows B and gets newSprite B.
		if (confirmed == 0)
		{
			if (DragSprite != Wall.GetComponent<WallProper>().oldSprite)
			{
				// When a preview is already showing, this overwrites oldSprite with the previewed
				// sprite. The callers avoid that by reverting every preview before calling here.
				Wall.GetComponent<WallProper>().oldSprite = Wall.GetComponent<SpriteRenderer>().sprite;
				Wall.GetComponent<SpriteRenderer>().sprite = DragSprite;
				Wall.GetComponent<WallProper>().newSprite = DragSprite;
				if (stockCount != 0)
				{
					DragScript.tapPlace.SetActive(true);
					DragScript.tapPlace.GetComponent<SpriteRenderer>().sortingLayerName = "DragItems";
					DragScript.tapPlace.GetComponent<SpriteRenderer>().sortingOrder = Wall.GetComponent<SpriteRenderer>().sortingOrder;
					DragScript.tapPlace.transform.position = new Vector2(Wall.transform.position.x, Wall.transform.position.y + 1.5f);
				}
				else
				{
					DragScript.tapAgain.SetActive(true);
					DragScript.tapAgain.GetComponent<SpriteRenderer>().sortingLayerName = "DragItems";
					DragScript.tapAgain.GetComponent<SpriteRenderer>().sortingOrder = Wall.GetComponent<SpriteRenderer>().sortingOrder;
					DragScript.tapAgain.transform.position = new Vector2(Wall.transform.position.x, Wall.transform.position.y + 1.5f);
				}
			}
		}
	}

	/// <summary>
	/// Cell route for decorations, with the same skip rule as Wallplacing: a wall object that
	/// already holds the picked decoration (innerarrayval is its index + 1) is passed over.
	/// </summary>
	void WallObjectPlacing()
	{
		// Every pending decoration preview, on any wall, goes back to its committed inner sprite
		// before the cell's wall is handled.
		for (int i = 0; i < WallScript.WallObjects.Count; i++)
		{
			if (WallScript.WallObjects[i].GetComponent<WallProper>().newinnerSprite != null)
			{
				WallScript.WallObjects[i].GetComponent<WallProper>().ChildObj.GetComponent<SpriteRenderer>().sprite = WallScript.WallObjects[i].GetComponent<WallProper>().oldinnerSprite;
				WallScript.WallObjects[i].GetComponent<WallProper>().newinnerSprite = null;
			}
		}
		for (int i = 0; i < WallScript.WallObjects.Count; i++)
		{
			if (WallScript.WallObjects[i].GetComponent<WallProper>().oldRow == r1 && WallScript.WallObjects[i].GetComponent<WallProper>().oldCol == r2)
			{
				if (WallScript.WallObjects[i].GetComponent<WallProper>().innerarrayval == arrayCountVal + 1)
				{
					continue;
				}
				else
				{
					PlaceObjects(WallScript.WallObjects[i]);
					break;
				}
			}
		}
	}

	/// <summary>
	/// Two-tap decoration purchase on a wall whose decoration slot is empty, except the wall at
	/// (24,20). tintedWall is set so that the next tap or Hudbase clears its tint. A filled slot, or
	/// that wall, only hides the markers.
	/// </summary>
	void PlaceObjects(GameObject Wall)
	{
		tintedWall = Wall;
		if (Wall.GetComponent<WallProper>().ChildObj.GetComponent<SpriteRenderer>().sprite == null)
		{
			if(!((Wall.GetComponent<WallProper>().oldRow == 24 && Wall.GetComponent<WallProper>().oldCol ==20)))
			{
				int confirmed = 0;
				GameObject PictureVal3 = PictureVal.transform.GetChild(2).gameObject;
				GameObject ChildPrice = PictureVal.transform.GetChild(0).gameObject;
				GameObject ChildNum = PictureVal.transform.GetChild(4).gameObject;
				float stockCount = float.Parse(ChildNum.GetComponent<Text>().text);
				float prices2 = float.Parse(ChildPrice.GetComponent<Text>().text);
				// The commit test is the same as in placingWall: an active marker whose
				// sortingOrder equals this wall's order.
				if (DragScript.tapAgain.activeSelf || DragScript.tapPlace.activeSelf)
				{
					if ((DragScript.tapAgain.activeSelf && DragScript.tapAgain.GetComponent<SpriteRenderer>().sortingOrder == Wall.GetComponent<SpriteRenderer>().sortingOrder) || (DragScript.tapPlace.activeSelf && DragScript.tapPlace.GetComponent<SpriteRenderer>().sortingOrder == Wall.GetComponent<SpriteRenderer>().sortingOrder))
					{
						if (DragScript.tapAgain.activeSelf == true)
						{
							DragScript.tapAgain.SetActive(false);
							DragScript.tapAgain.GetComponent<SpriteRenderer>().sortingOrder = 0;
						}
						if (DragScript.tapPlace.activeSelf == true)
						{
							DragScript.tapPlace.SetActive(false);
							DragScript.tapPlace.GetComponent<SpriteRenderer>().sortingOrder = 0;
						}
						// The decoration is committed through oldinnerSprite, and the slot is no
						// longer empty, so later taps on this wall skip it.
						Wall.GetComponent<WallProper>().ChildObj.GetComponent<SpriteRenderer>().sprite = DragSprite;
						Wall.GetComponent<WallProper>().oldinnerSprite = DragSprite;
						Wall.GetComponent<WallProper>().newinnerSprite = null;
						// Entries 8 and up sit 1 unit above the wall, and lower entries sit 4
						// units above. The same offset is set at preview time, so the committed
						// position matches the preview.
						if (arrayCountVal >= 8)
						{
							Wall.GetComponent<WallProper>().ChildObj.transform.position = new Vector2(Wall.GetComponent<WallProper>().ChildObj.transform.position.x, Wall.transform.position.y + 1f);
						}
						else
						{
							Wall.GetComponent<WallProper>().ChildObj.transform.position = new Vector2(Wall.GetComponent<WallProper>().ChildObj.transform.position.x, Wall.transform.position.y + 4f);
						}
						for (int i = 0; i < ObjectScript.AllObjectsinGame.Count; i++)
						{
							iTween.FadeTo(ObjectScript.AllObjectsinGame[i], iTween.Hash("alpha",1));
						}
						MoneyVisiForBuy(Wall);
						Game.Objects[Wall.GetComponent<WallProper>().oldRow, Wall.GetComponent<WallProper>().oldCol].GetComponent<SpriteRenderer>().material.color = Color.white;
						// Stock comes first and is kept in lightShpNum. At zero the price comes
						// out of GemNum, not coins.
						if (stockCount != 0)
						{
							stockCount -= 1;
							ChildNum.GetComponent<Text>().text = string.Empty + stockCount;
							CustScript.lightShpNum[arrayCountVal] = stockCount;
						}
						else
						{
							CustScript.GemNum -= prices2;
						}
						// innerarrayval keeps the index plus one, so 0 can stand for no
						// decoration. The wall objects and the shop stock are both saved.
						Wall.GetComponent<WallProper>().innerarrayval = arrayCountVal + 1;
						LoadDataScript.SaveWallObjects();
						CustScript.XpPoints += (arrayCountVal + 2);
						otherwallFinish = true;
						LoadDataScript.SaveShopItem();
						confirmed = 1;
					}
				}
				// The preview keeps the slot's current sprite (empty here) in oldinnerSprite, so a
				// revert clears it again, and marks newinnerSprite for the next revert pass.
				if (confirmed == 0)
				{
					Wall.GetComponent<WallProper>().oldinnerSprite = Wall.GetComponent<WallProper>().ChildObj.GetComponent<SpriteRenderer>().sprite;
					Wall.GetComponent<WallProper>().ChildObj.GetComponent<SpriteRenderer>().sprite = DragSprite;
					Wall.GetComponent<WallProper>().newinnerSprite = DragSprite;

					if (stockCount != 0)
					{
						DragScript.tapPlace.SetActive(true);
						DragScript.tapPlace.GetComponent<SpriteRenderer>().sortingLayerName = "DragItems";
						DragScript.tapPlace.GetComponent<SpriteRenderer>().sortingOrder = Wall.GetComponent<SpriteRenderer>().sortingOrder;
						DragScript.tapPlace.transform.position = new Vector2(Wall.transform.position.x, Wall.transform.position.y + 1.5f);
					}
					else
					{
						DragScript.tapAgain.SetActive(true);
						DragScript.tapAgain.GetComponent<SpriteRenderer>().sortingLayerName = "DragItems";
						DragScript.tapAgain.GetComponent<SpriteRenderer>().sortingOrder = Wall.GetComponent<SpriteRenderer>().sortingOrder;
						DragScript.tapAgain.transform.position = new Vector2(Wall.transform.position.x, Wall.transform.position.y + 1.5f);
					}
					if (arrayCountVal >= 8)
					{
						Wall.GetComponent<WallProper>().ChildObj.transform.position = new Vector2(Wall.GetComponent<WallProper>().ChildObj.transform.position.x, Wall.transform.position.y + 1f);
					}
					else
					{
						Wall.GetComponent<WallProper>().ChildObj.transform.position = new Vector2(Wall.GetComponent<WallProper>().ChildObj.transform.position.x, Wall.transform.position.y + 4f);
					}
				}
			}
			else
			{
				DragScript.tapPlace.SetActive(false);
				DragScript.tapAgain.SetActive(false);
			}
		}
		else
		{
			DragScript.tapPlace.SetActive(false);
			DragScript.tapAgain.SetActive(false);
		}
	}

	/// <summary>
	/// Shows the purchase star at the bought object, on its sorting order in the DragItems layer,
	/// and removes it one second later. FinishedAnimBuy destroys whatever MoneyObject refers to at
	/// the moment it fires, so a star still up from an earlier purchase goes first.
	/// </summary>
	public void MoneyVisiForBuy(GameObject MainObject)
	{
		if (MoneyObject != null)
		{
			Destroy(MoneyObject);
		}
		MoneyObject = Instantiate(CustScript.Star);
		MoneyObject.GetComponent<SpriteRenderer>().sortingOrder = MainObject.GetComponent<SpriteRenderer>().sortingOrder;
		MoneyObject.transform.position = new Vector2(MainObject.transform.position.x, MainObject.transform.position.y);
		MoneyObject.GetComponent<SpriteRenderer>().sortingLayerName = "DragItems";
		Invoke("FinishedAnimBuy", 1f);
	}

	/// <summary>
	/// Destroys whatever MoneyObject refers to when the one-second Invoke fires.
	/// </summary>
	void FinishedAnimBuy()
	{
		Destroy(MoneyObject);
	}

	/// <summary>
	/// Tweens TapEmpty back from x = 3 to its starting x over two seconds.
	/// </summary>
	void onComplete()
	{
		iTween.MoveTo(TapEmpty, new Vector2(tapx, TapEmpty.transform.position.y), 2.0f);
	}
}
