/*
 * Handles design-mode furniture: picking up placed objects and moving them across the tile grid,
 * and previewing and buying a shop item on a tile. Update reads presses (touch on Android, left
 * mouse elsewhere) and raycasts each one. A press either selects a placed object (clickOnly) or,
 * while a shop sprite is in hand, shows the reused dragob preview through AddedGameObjects
 * (dragOnly). While held, checkingTiles tints the tile under the pointer and snaps the object onto
 * it. On release, toplaceObj commits a move, or toplaceObjfromDrag re-shows the tap prompt or,
 * after a second undragged tap on the same tile, calls BuyItems. The fields obj, hit, row, column,
 * r1, r2, cnt and the preview's message string carry this state between frames.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.Advertisements;

//This class is used for buying objects
public class Dragobjects : MonoBehaviour {

	/// <summary>
	/// Refetched from the World object before each save on release, so the value found in Start is
	/// overwritten there.
	/// </summary>
	LoadData LoadDataScript;
	private Vector2 screenPoint;
	/// <summary>
	/// Grid source: Objects holds the tile GameObjects indexed [row, column], and getWall,
	/// getVisibility, getSort and getNames answer per-tile questions used for every placement
	/// decision.
	/// </summary>
	public TileManager Game;
	/// <summary>
	/// True from the press that picks up a placed object until the matching release; while set,
	/// Update calls checkingTiles each frame and the release calls toplaceObj.
	/// </summary>
	public bool clickOnly;
	private RuntimePlatform platform = Application.platform;
	private Vector2 offset;
	public Swipe SwipeScript;
	/// <summary>
	/// World-space pointer position, refreshed every frame only while clickOnly or dragOnly is set;
	/// placement methods choose the tile whose centre lies within 0.5 of it.
	/// </summary>
	private Vector2 currentPoint;
	/// <summary>
	/// World pointer position at the press; compared with currentPoint to decide whether the
	/// pointer moved (exact inequality for clickOnly, more than 0.5 for dragOnly).
	/// </summary>
	private Vector2 pressPoint;
	public ObjectsAdding ObjectScript;
	DesignbuttonProcess DesignScript;
	AddingWallsItems WallScript;
	GameScript GameScripts;
	private Vector2 originalPoint;
	/// <summary>
	/// Position of the tile last matched by the nearest-tile search; the moved object is placed 0.7
	/// above tileY.
	/// </summary>
	float tileX, tileY;
	/// <summary>
	/// Written only when a tile lies within 0.5 of currentPoint, so a release away from every tile
	/// reuses the tile found on an earlier search.
	/// </summary>
	int row, column;
	/// <summary>
	/// Object currently being moved: a placed object, a selected wall, or dragob itself during the
	/// buy preview.
	/// </summary>
	public GameObject obj;
	/// <summary>
	/// Single preview object created in Start and reused for every purchase; its objectsScript
	/// message and oldRow/oldCol drive the two-tap buy.
	/// </summary>
	public GameObject dragob;
	/// <summary>
	/// True while the buy preview is shown after a tap; the release then goes to toplaceObjfromDrag
	/// instead of toplaceObj.
	/// </summary>
	public bool dragOnly;
	/// <summary>
	/// Prompt shown 1.5 above the preview when the item has no packs left; tapPlace is used instead
	/// when packs remain.
	/// </summary>
	public GameObject tapAgain;
	public GameObject tapPlace;
	public GameObject Rotatebtns;
	public GameObject StoreBtns;
	/// <summary>
	/// Update does nothing while this is true; within this class it is only ever set to false.
	/// </summary>
	public bool clickCheckButtons;
	public GameObject Sellbtns;
	public bool clickrotate;
	/// <summary>
	/// Last raycast result, kept across frames; toplaceObj and checkingTiles read its tag after the
	/// press that set it.
	/// </summary>
	RaycastHit2D hit;

	/// <summary>
	/// r1 and r2 hold the grid tile found by the last press; cnt counts preview-drag frames since
	/// the last preview tap and must be 0 for a buy.
	/// </summary>
	int r1, r2,cnt;

	/// <summary>
	/// Needs scene objects named Main Camera, otherObjects, World and WallsItems carrying the
	/// listed components, plus tapAgain and tapPlace assigned in the inspector.
	/// </summary>
	void Start () {
		clickCheckButtons = false;
		dragOnly = false;
		cnt = 0;
		SwipeScript = GameObject.Find("Main Camera").GetComponent<Swipe>();
		ObjectScript = GameObject.Find("otherObjects").GetComponent<ObjectsAdding>();
		DesignScript = GameObject.Find("World").GetComponent<DesignbuttonProcess>();
		WallScript = GameObject.Find("WallsItems").GetComponent<AddingWallsItems>();
		GameScripts = GameObject.Find("World").GetComponent<GameScript>();
		LoadDataScript = GameObject.Find("World").GetComponent<LoadData>();
		clickOnly = false;
		r1 = 0; r2 = 0;
		//prepared objects
		dragob = new GameObject();
		// dragob gets a SpriteRenderer and objectsScript here because the buy flow reads and
		// writes both on it.
		dragob.AddComponent<SpriteRenderer>();
		dragob.AddComponent<objectsScript> ();
		dragob.GetComponent<SpriteRenderer> ().sprite = null;
		// Preview state: "still" means no preview, "firstclick" means a preview was placed or
		// dragged, and "secondclick" means a second tap on the same tile, which buys on release.
		dragob.GetComponent<objectsScript> ().message = "still";
		dragob.SetActive (false);
		tapAgain.SetActive (false);
		tapPlace.SetActive (false);
		Game = GameObject.Find("World").GetComponent<TileManager>();

	}
	
	// Update is called once per frame
	void Update () 
	{
		//for click and drag the objects
		//showing down the objects for objects.
		if (GameScripts.Paused==false && GameScripts.levelIndices >= 6 && Game.Design==true && clickCheckButtons==false && DesignScript.HudClick==false && GameScripts.SellImage.activeSelf==false) {
		//for mobile inputs
		if (platform == RuntimePlatform.Android) {
				// Update acts only when the game is not paused, levelIndices is at least 6,
				// Game.Design is set, no HUD click is pending and the sell image is hidden; on
				// Android each touch of the frame is handled in turn.
				for (int positioncount = 0; positioncount < Input.touchCount; positioncount++) {
					Touch touch = Input.GetTouch (positioncount);
					if (touch.phase == TouchPhase.Began) {
						// The touch position is converted to world space so the ray tests the
						// collider lying under the finger.
						hit = Physics2D.Raycast (Camera.main.ScreenToWorldPoint (Input.GetTouch(positioncount).position), Vector2.zero);
						// Presses that hit no collider, or hit an object tagged pularii, skip all
						// selection and preview handling.
						if (hit != null && hit.transform != null)
						if (hit.transform.gameObject.tag != "pularii") {
							// Highlights are cleared on every press except one on the rotate,
							// store or sell button, so those buttons act on the tile still lit.
							if (hit.transform.gameObject != Rotatebtns && hit.transform.gameObject != StoreBtns && hit.transform.gameObject != Sellbtns) {
							
								for(int i=0;i<Game.gridWidth;i++) 
								{
									for (int j=0;j<Game.gridHeight;j++)
									{
										Game.Objects[i,j].GetComponent<SpriteRenderer>().material.color = Color.white;
									}
								}
							}
							// On the touch path, a placed object can be picked up only from level
							// 7 on; objects named fcounter are never selected.
							if (GameScripts.levelIndices >= 7 && hit.transform.gameObject.tag == "objects" &&hit.transform.gameObject.name!="fcounter") {
								pressPoint = Camera.main.ScreenToWorldPoint (Input.mousePosition);
								obj = hit.transform.gameObject;
								dragob.SetActive (false);
								clickOnly = true;
								ObjectScript.SellMsg.SetActive (false);
								ObjectScript.StoreMsg.SetActive (false);
								if (hit.transform.gameObject.name != "fcounter") {
									// Rotate, store and sell buttons appear only while no shop
									// item is in hand.
									if (DesignScript.DragSprite == null) {
										DesignScript.backHud2.SetActive (true);
										Rotatebtns.SetActive (true);
										StoreBtns.SetActive (true);
										Sellbtns.SetActive (true);
									}
								}
								tapAgain.SetActive (false);
								tapPlace.SetActive (false);
								dragob.GetComponent<objectsScript> ().message = "still";
								// The picked object's current tile is tinted red while a shop item
								// is in hand and green otherwise.
								if (DesignScript.DragSprite != null) {
									Game.Objects [obj.GetComponent<objectsScript> ().oldRow, obj.GetComponent<objectsScript> ().oldCol].GetComponent<SpriteRenderer> ().material.color = Color.red;
								} else {
									Game.Objects [obj.GetComponent<objectsScript> ().oldRow, obj.GetComponent<objectsScript> ().oldCol].GetComponent<SpriteRenderer> ().material.color = Color.green;
								}
							} else {
								// Searches the grid for the pressed GameObject; a match sets r1
								// and r2 to its row and column.
								bool check = false;
								for (int i = 0; i < Game.gridWidth; i++) {
									for (int j = 0; j < Game.gridHeight; j++) {
										if (Game.Objects [i, j] == hit.transform.gameObject) {
											r1 = i;
											r2 = j;
											check = true;
											break;
										}
									}
								}
								// A collider that is not a grid tile is handled only when it is
								// tagged WallObj.
								if (!check) {
									if (GameScripts.levelIndices >= 7) {
										if (hit.transform.gameObject.tag == "WallObj") {
											DesignScript.backHud2.SetActive (false);
											Rotatebtns.SetActive (false);
											Sellbtns.SetActive (false);
											StoreBtns.SetActive (false);
											ObjectScript.SellMsg.SetActive (false);
											ObjectScript.StoreMsg.SetActive (false);
											// With a shop item in hand and nothing picked up,
											// tapping a wall clears the preview sprite and both
											// prompts.
											if (clickOnly == false && DesignScript.inHand == true && DesignScript.DragSprite != null) {
												dragob.GetComponent<SpriteRenderer> ().sprite = null;
												tapAgain.SetActive (false);
												tapPlace.SetActive (false);
											} else {
												// Walls stored at row 24, column 19 or 20 never
												// offer sell or store.
												if (((hit.transform.gameObject.GetComponent<WallProper> ().oldRow == 24) && (hit.transform.gameObject.GetComponent<WallProper> ().oldCol == 19)) || ((hit.transform.gameObject.GetComponent<WallProper> ().oldRow == 24) && (hit.transform.gameObject.GetComponent<WallProper> ().oldCol == 20))) {
												} else {
													// Only walls holding an inner sprite become obj;
													// clickOnly stays false, so the release does not run
													// toplaceObj for them.
													if (hit.transform.gameObject.GetComponent<WallProper> ().oldinnerSprite != null) {
														Sellbtns.SetActive (true);
														StoreBtns.SetActive (true);
														Game.Objects [hit.transform.gameObject.GetComponent<WallProper> ().oldRow, hit.transform.gameObject.GetComponent<WallProper> ().oldCol].GetComponent<SpriteRenderer> ().material.color = Color.green;
														obj = hit.transform.gameObject;
													}
												}
											}
										}
									}
								}
								// A tile was pressed: find the placed object whose stored tile
								// matches it, so pressing the floor under an object picks that
								// object up.
								if (check) {
									for (int k = 0; k < ObjectScript.AllObjectsinGame.Count; k++) {
										if (GameScripts.levelIndices >= 7) {
											if (ObjectScript.AllObjectsinGame [k].GetComponent<objectsScript> ().oldRow == r1 && ObjectScript.AllObjectsinGame [k].GetComponent<objectsScript> ().oldCol == r2 && ObjectScript.AllObjectsinGame [k].name != "fcounter") {
												pressPoint = Camera.main.ScreenToWorldPoint (Input.mousePosition);
												obj = ObjectScript.AllObjectsinGame [k];
												clickOnly = true;
												dragob.SetActive (false);
												ObjectScript.SellMsg.SetActive (false);
												ObjectScript.StoreMsg.SetActive (false);
												tapAgain.SetActive (false);
												tapPlace.SetActive (false);
												if (ObjectScript.AllObjectsinGame [k].name != "fcounter") {
													if (DesignScript.DragSprite == null) {
														DesignScript.backHud2.SetActive (true);
														StoreBtns.SetActive (true);
														Rotatebtns.SetActive (true);
														Sellbtns.SetActive (true);
													}
												}
												dragob.GetComponent<objectsScript> ().message = "still";
												// Tile (23,22) is tinted red even when no shop item
												// is in hand.
												if (DesignScript.DragSprite != null || ((r1==23)&&(r2==22))) {
                                                     Game.Objects[obj.GetComponent<objectsScript>().oldRow, obj.GetComponent<objectsScript>().oldCol].GetComponent<SpriteRenderer>().material.color = Color.red;
                                            } else {
												Game.Objects [obj.GetComponent<objectsScript> ().oldRow, obj.GetComponent<objectsScript> ().oldCol].GetComponent<SpriteRenderer> ().material.color = Color.green;
												}
												// Stops at the first matching object.
												break;
											}
										}
										}
									// Nothing was picked up and a shop item is in hand, so the tap
									// drives the preview and buy flow.
									if (clickOnly == false && DesignScript.inHand == true && DesignScript.DragSprite != null) {
										// Any tile in row 24 or column 25, for example (24,3) or
										// (7,25), cancels the preview.
										if (((r1 == 24) || (r2 == 25))) {
											DesignScript.backHud2.SetActive (false);
											Rotatebtns.SetActive (false);
											Sellbtns.SetActive (false);
											StoreBtns.SetActive (false);
											ObjectScript.SellMsg.SetActive (false);
											ObjectScript.StoreMsg.SetActive (false);
											dragob.GetComponent<objectsScript> ().message = "still";
											dragob.GetComponent<SpriteRenderer> ().sprite = null;
											tapAgain.SetActive (false);
											tapPlace.SetActive (false);
										} else {
											// The preview can be shown only on a tile the grid
											// reports as visible.
											if (Game.getVisibility(r1,r2)) {
												DesignScript.backHud2.SetActive (false);
												Rotatebtns.SetActive (false);
												Sellbtns.SetActive (false);
												StoreBtns.SetActive (false);
												ObjectScript.SellMsg.SetActive (false);
												ObjectScript.StoreMsg.SetActive (false);
												// Resetting cnt lets this tap buy on release unless
												// the finger then drags more than 0.5.
												cnt = 0;
												pressPoint = Camera.main.ScreenToWorldPoint (Input.mousePosition);
												// Example: a first tap on (5,6) sets firstclick, and
												// AddedGameObjects stores 5 and 6 in dragob; another
												// tap on (5,6) gives secondclick, while a tap on
												// (5,7) gives firstclick again and moves the
												// preview.
												if (dragob.GetComponent<objectsScript> ().message == "firstclick" && dragob.GetComponent<objectsScript> ().oldRow == r1 && dragob.GetComponent<objectsScript> ().oldCol == r2) {
													dragob.GetComponent<objectsScript> ().message = "secondclick";
												} else {
													dragob.GetComponent<objectsScript> ().message = "firstclick";
												}
												Game.Objects [r1, r2].GetComponent<SpriteRenderer> ().material.color = Color.green;
												// AddedGameObjects sets dragOnly, so this touch's
												// release goes to toplaceObjfromDrag.
												AddedGameObjects (r1, r2);
											} else {
												DesignScript.backHud2.SetActive (false);
												Rotatebtns.SetActive (false);
												Sellbtns.SetActive (false);
												StoreBtns.SetActive (false);
												ObjectScript.SellMsg.SetActive (false);
												ObjectScript.StoreMsg.SetActive (false);
												dragob.GetComponent<objectsScript> ().message = "still";
												dragob.GetComponent<SpriteRenderer> ().sprite = null;
												tapAgain.SetActive (false);
												tapPlace.SetActive (false);
												// An invisible tile cancels the preview; (23,22) is
												// additionally tinted red.
												if ((r1==23)&&(r2==22)) {
													Game.Objects [r1, r2].GetComponent<SpriteRenderer> ().material.color = Color.red;
												}
											}
										}
									}
									check = false;
								}
							}
						}
					}
					// The same touch is read again so a touch that began and ended in one frame is
					// handled by both branches.
					Touch TouchUp = Input.GetTouch (positioncount);
					if (TouchUp.phase == TouchPhase.Ended) {
						// Release: the buy preview is placed or bought, or a picked-up object is
						// dropped.
						if (dragOnly) {
							toplaceObjfromDrag ();
						} else {
							
							// The buttons are shown again after the drop so the object just placed
							// can be rotated, stored or sold.
							if (obj != null && clickOnly) {
								toplaceObj ();
								if (obj.name != "fcounter") {
									if (DesignScript.DragSprite == null) {
										DesignScript.backHud2.SetActive (true);
										Rotatebtns.SetActive (true);
										Sellbtns.SetActive (true);
										StoreBtns.SetActive (true);
									}
								}
							}
							// LoadData is looked up again on each release.
							LoadDataScript = GameObject.Find ("World").GetComponent<LoadData> ();
							// Objects are saved on every release outside the preview flow, even if
							// nothing moved.
							LoadDataScript.SaveObjects ();
						}
						// Release ends any hold, so the next frame's hold handling stops.
						clickOnly = false;
						dragOnly = false;
						SwipeScript.isitemDrag = false;
					}
				}
				} else {
				// Mirrors the touch path, but here picking up objects and walls does not require
				// levelIndices of 7; the outer gate's 6 is enough.
				if (Input.GetMouseButtonDown (0)) {
						
						Vector2 Pos1=new Vector2(Input.mousePosition.x,Input.mousePosition.y);

						// A zero direction, as on the touch path, finds only the collider under the
						// pointer.
						hit = Physics2D.Raycast (Camera.main.ScreenToWorldPoint (Pos1), UnityEngine.Vector2.zero);
						if (hit != null && hit.transform != null)
						if (hit.transform.gameObject.tag != "pularii") {
						if (hit.transform.gameObject != Rotatebtns && hit.transform.gameObject != StoreBtns && hit.transform.gameObject != Sellbtns) {
								
								for (int i = 0; i < Game.gridWidth; i++) {
									for (int j = 0; j < Game.gridHeight; j++) {
										Game.Objects [i, j].GetComponent<SpriteRenderer> ().material.color = Color.white;
									}
								}
							}
						
					
					
							if (hit.transform.gameObject.tag == "objects"&&hit.transform.gameObject.name!="fcounter") {
								pressPoint = Camera.main.ScreenToWorldPoint (Input.mousePosition);
								obj = hit.transform.gameObject;
								dragob.SetActive (false);
								clickOnly = true;
								ObjectScript.SellMsg.SetActive (false);
								ObjectScript.StoreMsg.SetActive (false);
								if (hit.transform.gameObject.name != "fcounter") {
									if (DesignScript.DragSprite == null) {
										DesignScript.backHud2.SetActive (true);
										Rotatebtns.SetActive (true);
										StoreBtns.SetActive (true);
										Sellbtns.SetActive (true);
									}
								}
								tapAgain.SetActive (false);
								tapPlace.SetActive (false);
								dragob.GetComponent<objectsScript> ().message = "still";
								if (DesignScript.DragSprite != null) {
									Game.Objects [obj.GetComponent<objectsScript> ().oldRow, obj.GetComponent<objectsScript> ().oldCol].GetComponent<SpriteRenderer> ().material.color = Color.red;
								} else {
									Game.Objects [obj.GetComponent<objectsScript> ().oldRow, obj.GetComponent<objectsScript> ().oldCol].GetComponent<SpriteRenderer> ().material.color = Color.green;
								}
							} else {
								// Same tile search as the touch path; r1 and r2 receive the
								// pressed tile.
								bool check = false;
								for (int i = 0; i < Game.gridWidth; i++) {
									for (int j = 0; j < Game.gridHeight; j++) {
										if (Game.Objects [i, j] == hit.transform.gameObject) {
											r1 = i;
											r2 = j;
											check = true;
											break;
										}
									}
								}
								if (!check) {
									if (hit.transform.gameObject.tag == "WallObj") {
										DesignScript.backHud2.SetActive (false);
										Rotatebtns.SetActive (false);
										Sellbtns.SetActive (false);
										StoreBtns.SetActive (false);
										ObjectScript.SellMsg.SetActive (false);
										ObjectScript.StoreMsg.SetActive (false);
										if (clickOnly == false && DesignScript.inHand == true && DesignScript.DragSprite != null) {
											dragob.GetComponent<SpriteRenderer> ().sprite = null;
											tapAgain.SetActive (false);
											tapPlace.SetActive (false);
										} else {
											if (((hit.transform.gameObject.GetComponent<WallProper> ().oldRow == 24) && (hit.transform.gameObject.GetComponent<WallProper> ().oldCol == 19)) || ((hit.transform.gameObject.GetComponent<WallProper> ().oldRow == 24) && (hit.transform.gameObject.GetComponent<WallProper> ().oldCol == 20))) {
											} else {
												if (hit.transform.gameObject.GetComponent<WallProper> ().oldinnerSprite != null) {
													Sellbtns.SetActive (true);
													StoreBtns.SetActive (true);
													Game.Objects [hit.transform.gameObject.GetComponent<WallProper> ().oldRow, hit.transform.gameObject.GetComponent<WallProper> ().oldCol].GetComponent<SpriteRenderer> ().material.color = Color.green;
													obj = hit.transform.gameObject;
												}
											}
										}
									}
								}
								if (check) {
									for (int k = 0; k < ObjectScript.AllObjectsinGame.Count; k++) {
										// Same selection as the touch path: first placed object
										// stored on the pressed tile.
										if (ObjectScript.AllObjectsinGame [k].GetComponent<objectsScript> ().oldRow == r1 && ObjectScript.AllObjectsinGame [k].GetComponent<objectsScript> ().oldCol == r2 && ObjectScript.AllObjectsinGame [k].name != "fcounter") {
											pressPoint = Camera.main.ScreenToWorldPoint (Input.mousePosition);
											obj = ObjectScript.AllObjectsinGame [k];
											clickOnly = true;
											dragob.SetActive (false);
											ObjectScript.SellMsg.SetActive (false);
											ObjectScript.StoreMsg.SetActive (false);
											tapAgain.SetActive (false);
											tapPlace.SetActive (false);
											if (ObjectScript.AllObjectsinGame [k].name != "fcounter") {
												if (DesignScript.DragSprite == null) {
													DesignScript.backHud2.SetActive (true);
													StoreBtns.SetActive (true);
													Rotatebtns.SetActive (true);
													Sellbtns.SetActive (true);
												}
											}
											dragob.GetComponent<objectsScript> ().message = "still";
											if (DesignScript.DragSprite != null||((r1==23)&&(r2==22))) {
                                                   Game.Objects[obj.GetComponent<objectsScript>().oldRow, obj.GetComponent<objectsScript>().oldCol].GetComponent<SpriteRenderer>().material.color = Color.red;
											} else {
												Game.Objects [obj.GetComponent<objectsScript> ().oldRow, obj.GetComponent<objectsScript> ().oldCol].GetComponent<SpriteRenderer> ().material.color = Color.green;

											}
											break;
										}
									}
									if (clickOnly == false && DesignScript.inHand == true && DesignScript.DragSprite != null) {
										// Same rejection of row 24 or column 25 as the touch path.
										if (((r1 == 24) || (r2 == 25))) {
											DesignScript.backHud2.SetActive (false);
											Rotatebtns.SetActive (false);
											Sellbtns.SetActive (false);
											StoreBtns.SetActive (false);
											ObjectScript.SellMsg.SetActive (false);
											ObjectScript.StoreMsg.SetActive (false);
											dragob.GetComponent<objectsScript> ().message = "still";
											dragob.GetComponent<SpriteRenderer> ().sprite = null;
											tapAgain.SetActive (false);
											tapPlace.SetActive (false);
										} else {
											if (Game.getVisibility(r1,r2)) {
												DesignScript.backHud2.SetActive (false);
												Rotatebtns.SetActive (false);
												Sellbtns.SetActive (false);
												StoreBtns.SetActive (false);
												ObjectScript.SellMsg.SetActive (false);
												ObjectScript.StoreMsg.SetActive (false);
												cnt = 0;
												pressPoint = Camera.main.ScreenToWorldPoint (Input.mousePosition);
												// Same two-tap rule as the touch path: secondclick
												// only when the preview already sits on this tile.
												if (dragob.GetComponent<objectsScript> ().message == "firstclick" && dragob.GetComponent<objectsScript> ().oldRow == r1 && dragob.GetComponent<objectsScript> ().oldCol == r2) {
													dragob.GetComponent<objectsScript> ().message = "secondclick";
												} else {
													dragob.GetComponent<objectsScript> ().message = "firstclick";
												}
												Game.Objects [r1, r2].GetComponent<SpriteRenderer> ().material.color = Color.green;
												AddedGameObjects (r1, r2);
											} else {
												DesignScript.backHud2.SetActive (false);
												Rotatebtns.SetActive (false);
												Sellbtns.SetActive (false);
												StoreBtns.SetActive (false);
												ObjectScript.SellMsg.SetActive (false);
												ObjectScript.StoreMsg.SetActive (false);
												dragob.GetComponent<objectsScript> ().message = "still";
												dragob.GetComponent<SpriteRenderer> ().sprite = null;
												tapAgain.SetActive (false);
												tapPlace.SetActive (false);
												if ((r1==23)&&(r2==22)) {
													Game.Objects [r1, r2].GetComponent<SpriteRenderer> ().material.color = Color.red;
												}
											}
										}
									}
									check = false;
								}
							}
						}
					}
				if (Input.GetMouseButtonUp (0)) {
					if (dragOnly) {
						toplaceObjfromDrag ();
					} else {
						if (obj != null && clickOnly) {
							// On mouse release, a picked-up object is scaled back to 1 over one
							// second before it is placed.
							iTween.ScaleTo(obj,new Vector2(1.0f,1.0f),1.0f);
							toplaceObj ();
							if (obj.name != "fcounter") {
								if (DesignScript.DragSprite == null) {
									DesignScript.backHud2.SetActive (true);
									Rotatebtns.SetActive (true);
									Sellbtns.SetActive (true);
									StoreBtns.SetActive (true);
								}
							}
						}
						LoadDataScript = GameObject.Find ("World").GetComponent<LoadData> ();
						LoadDataScript.SaveObjects ();
					}
					clickOnly = false;
					dragOnly = false;
					SwipeScript.isitemDrag = false;
				}
				}
		// While an object is held, isitemDrag is kept true every frame; the tile search runs once
		// the pointer differs from pressPoint at all.
		if (clickOnly) {
			SwipeScript.isitemDrag = true;
			currentPoint = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			if (pressPoint != currentPoint) {

				SwipeScript.isitemDrag = true;
				currentPoint = Camera.main.ScreenToWorldPoint (Input.mousePosition);

				checkingTiles ();
			}			

		} else {
			// Clearing the flag here also undoes the true set by a release in the same frame.
			SwipeScript.isitemDrag = false;
		}

		// Prompts stay hidden while the preview is held and reappear on release.
		if (dragOnly) 
		{
				SwipeScript.isitemDrag = true;
				currentPoint = Camera.main.ScreenToWorldPoint (Input.mousePosition);
				tapAgain.SetActive (false);
				tapPlace.SetActive (false);
				// Moving more than 0.5 from the press raises cnt and resets the message, so this
				// release cannot buy; checkingTiles returns at its guard while DragSprite is set,
				// so the preview itself stays put.
				if (Vector2.Distance (pressPoint, currentPoint) > 0.5) {
					SwipeScript.isitemDrag = true;
					cnt = cnt + 1;
					dragob.GetComponent<objectsScript> ().message = "firstclick";
					currentPoint = Camera.main.ScreenToWorldPoint (Input.mousePosition);

					checkingTiles ();
				}
				
			}			
	}

	}
	//used for showing down the objects on the game scene after buying
	void AddedGameObjects(int rows,int cols)
	{
		// The tile is found by its name, for example "5,6"; GameObject.Find returns null when no
		// object has that name, and the next line then throws.
		GameObject tile=GameObject.Find(rows+","+cols);	
		float xs=tile.transform.position.x;
		float ys=tile.transform.position.y;
		// The preview takes the in-hand sprite and the tile's sort order, so it overlaps
		// neighbours like a placed object.
		dragob.GetComponent<SpriteRenderer>().sprite = DesignScript.DragSprite;
		dragob.GetComponent<SpriteRenderer>().sortingLayerName = "InsideObjs";
		dragob.GetComponent<SpriteRenderer>().sortingOrder = Game.getSort(rows,cols);
		
		// Of PictureVal's children, child 0's text is parsed as the price and child 4's as the
		// pack count.
		GameObject moneyBGImage = DesignScript.PictureVal.transform.GetChild(2).gameObject;
		GameObject PacksBGImage = DesignScript.PictureVal.transform.GetChild(4).gameObject;
		GameObject textObj = DesignScript.PictureVal.transform.GetChild(0).gameObject;
		Text textValue= textObj.GetComponent<Text>();
		
		// float.Parse throws FormatException when a label does not hold a number.
		float moneyInt=float.Parse(textValue.text);
		Text PacksValue=PacksBGImage.GetComponent<Text>();
		float PacksInt=float.Parse(PacksValue.text);

		// Remaining packs choose the tapPlace prompt; zero packs choose tapAgain. Either prompt
		// sits 1.5 above the tile centre and the preview 0.7 above.
		if (PacksInt!=0) {
			tapPlace.SetActive (true);
			tapPlace.GetComponent<SpriteRenderer> ().sortingLayerName = "DragItems";
			tapPlace.GetComponent<SpriteRenderer> ().sortingOrder = Game.getSort (rows, cols);
			tapPlace.transform.position = new Vector2 (xs, ys + 1.5f);
				} else {
			tapAgain.SetActive (true);
			tapAgain.GetComponent<SpriteRenderer> ().sortingLayerName = "DragItems";
			tapAgain.GetComponent<SpriteRenderer> ().sortingOrder = Game.getSort (rows, cols);
			tapAgain.transform.position = new Vector2 (xs, ys + 1.5f);
				}
		dragob.transform.position = new Vector2 (xs, ys + 0.7f);
		// The preview grows to 1.1 scale over one second.
		iTween.ScaleTo(dragob,new Vector2(1.1f,1.1f),1.0f);
		// The stored tile lets the next tap detect secondclick and lets toplaceObjfromDrag confirm
		// the buy targets the same tile.
		dragob.GetComponent<objectsScript>().oldRow = rows;
		dragob.GetComponent<objectsScript>().oldCol = cols;
		dragob.GetComponent<objectsScript>().originalPoint = dragob.transform.position;
		// obj now points at the preview, so later hold handling acts on dragob.
		obj = dragob;
		dragob.SetActive(true);
		dragOnly = true;

	}
	//for buying the objects and showing down to the game scene.
	void BuyItems(int rows,int cols)
	{
	
		// Creates the placed object on the tap tile from the in-hand sprite, name and index, in
		// the front position.
		ObjectScript.AddtoGamePlace (rows, cols,DesignScript.DragSprite,DesignScript.itemName,DesignScript.arrayCountVal,false,"front");
		dragob.GetComponent<SpriteRenderer> ().sprite = null;
		dragob.GetComponent<objectsScript> ().message = "still";
		GameObject moneyBGImage = DesignScript.PictureVal.transform.GetChild (2).gameObject;
		GameObject PacksBGImage = DesignScript.PictureVal.transform.GetChild (4).gameObject;
		GameObject textObj = DesignScript.PictureVal.transform.GetChild (0).gameObject;
		Text textValue = textObj.GetComponent<Text> ();

		float moneyInt = float.Parse (textValue.text);
		Text PacksValue = PacksBGImage.GetComponent<Text> ();
		float PacksInt = float.Parse (PacksValue.text);
		// Every placed object is faded back to full alpha and has its PolygonCollider2D enabled
		// again.
		for (int i = 0; i < ObjectScript.AllObjectsinGame.Count; i++) {
			iTween.FadeTo (ObjectScript.AllObjectsinGame [i], iTween.Hash ("alpha", 1));
			ObjectScript.AllObjectsinGame [i].GetComponent<PolygonCollider2D> ().enabled = true;
		}
		// Example: with a pack label of "3" the label becomes "2" and no money is spent; with "0"
		// packs and a price label of "150", scoreNum drops by 150.
		if (PacksInt != 0) {
			PacksInt = PacksInt - 1;
			PacksValue.text = "" + PacksInt;
			//for Play life time 
			if (DesignScript.itemName == "table") {
				GameScripts.tableShpNum [DesignScript.arrayCountVal] = PacksInt;
			}
			if (DesignScript.itemName == "fchair") {
				GameScripts.chairShpNum [DesignScript.arrayCountVal] = PacksInt;
			}
			if (DesignScript.itemName == "fktable") {
				GameScripts.KtableShpNum [DesignScript.arrayCountVal] = PacksInt;
			}
			if (DesignScript.itemName == "fstove") {
				GameScripts.AppShpNum [DesignScript.arrayCountVal] = PacksInt;
			}
			if (DesignScript.itemName == "Obj") {
				GameScripts.OtherItemShpNum [DesignScript.arrayCountVal] = PacksInt;
			}
			LoadDataScript.SaveShopItem ();
				} else {
			GameScripts.scoreNum = GameScripts.scoreNum - moneyInt;
				}
		SwipeScript.CameraMove = true;
		// Experience rises by the item index plus 4, for example 6 for index 2.
		GameScripts.XpPoints = GameScripts.XpPoints + (DesignScript.arrayCountVal + 4);
		//fading out the list of objects.
		DesignScript.MoneyVisiForBuy (dragob);
		// Prompts and preview are hidden and sort orders reset, so the next preview starts clean.
		tapAgain.SetActive (false);
		tapPlace.SetActive (false);
		tapAgain.GetComponent<SpriteRenderer> ().sortingOrder = 0;
		tapPlace.GetComponent<SpriteRenderer> ().sortingOrder = 0;
		dragob.SetActive (false);

		// Clearing inHand and DragSprite ends the buy flow, so later presses select objects
		// instead of placing previews.
		dragOnly = false;
		DesignScript.inHand = false;
		DesignScript.DragSprite = null;


		// At tutorial step 6, a purchase hides help message 6, shows 7 and advances to step 7.
		if (GameScripts.levelIndices == 6) {
			GameScripts.HelpMsg [6].SetActive (false);
			GameScripts.HelpMsg [7].SetActive (true);
			GameScripts.levelIndices = 7;
		}
		// The purchase is saved straight away, after the pack count was saved above, with the
		// kitchen tables' food and the stoves' progress, which the next start loads for every table
		// and stove.
		LoadDataScript.SaveObjects ();
		LoadDataScript.SaveKTableFood ();
		LoadDataScript.SaveKichenFood ();
	}
	//used for toplace the objects on the game scene after drag and click few times.
	void toplaceObjfromDrag() {
		
		// The tile nearest the last pointer position decides whether the preview's tile is still
		// free and visible.
		GameObject tile;
		GameObject[,] Objs =Game.Objects;
        int rowCount = Objs.GetLength(0);
        int columnCount = Objs.GetLength(1);
		for (int i = 0; i < rowCount; i++)
			{
				for (int j = 0; j < columnCount; j++)
				{  
					tile = Objs[i, j];
					if(Vector2.Distance(currentPoint,tile.transform.position)<0.5)
					{
						// Tile names read "row,column", so "12,3" gives row 12 and column 3;
						// int.Parse throws if either part is not a number.
						string[] rowCol = tile.name.Split(new string[]{","},StringSplitOptions.None);
						row =int.Parse(rowCol[0]);
						column =int.Parse(rowCol[1]);
						// tileX and tileY come from the object named like the matched tile.
						tileX=GameObject.Find(row+","+column).transform.position.x;
						tileY=GameObject.Find(row+","+column).transform.position.y;

					}
				}
		}
		//checking the position of the objects are going to placed on that position are empty.
		if (Game.getWall(row, column) == false && Game.getVisibility(row,column)==true) {
			// Free, visible tile: highlights are cleared and the preview takes that tile's sort
			// order.
			for(int i=0;i<Game.gridWidth;i++)
			{
				for (int j=0;j<Game.gridHeight;j++)
				{
					Game.Objects[i,j].GetComponent<SpriteRenderer>().material.color = Color.white;
				}
			}
			dragob.GetComponent<SpriteRenderer>().sortingLayerName = "InsideObjs";
			dragob.GetComponent<SpriteRenderer>().sortingOrder = Game.getSort(row,column);
		// A buy needs all of: a second tap, no drag since it, a sprite on the preview, and the
		// preview's stored tile equal to the last tap tile r1, r2.
		if (dragob.GetComponent<objectsScript> ().message == "secondclick" && cnt == 0 && dragob.GetComponent<SpriteRenderer> ().sprite != null && dragob.GetComponent<objectsScript> ().oldCol == r2 && dragob.GetComponent<objectsScript> ().oldRow == r1) {
				
				// The purchase uses r1 and r2 from the tap, not row and column from the pointer
				// search.
				BuyItems (r1, r2);

			} else {
				//updating the count values
				GameObject moneyBGImage = DesignScript.PictureVal.transform.GetChild(2).gameObject;
				GameObject PacksBGImage = DesignScript.PictureVal.transform.GetChild(4).gameObject;
				GameObject textObj = DesignScript.PictureVal.transform.GetChild(0).gameObject;
				Text textValue= textObj.GetComponent<Text>();
			
				float moneyInt=float.Parse(textValue.text);
				Text PacksValue=PacksBGImage.GetComponent<Text>();
				float PacksInt=float.Parse(PacksValue.text);
				// Without a buy, the matching prompt is shown again 1.5 above the preview.
				if (PacksInt!=0) {
					tapPlace.transform.position = new Vector2 (dragob.transform.position.x, dragob.transform.position.y + 1.5f);
					tapPlace.SetActive (true);
						} else {
					tapAgain.transform.position = new Vector2 (dragob.transform.position.x, dragob.transform.position.y + 1.5f);
					tapAgain.SetActive (true);
						}
			}
			
		} else {
			// Occupied or hidden tile: the preview and prompts are hidden, but DragSprite and
			// inHand are left set, so the next tap starts a new preview.
			for(int i=0;i<Game.gridWidth;i++)
				{
					for (int j=0;j<Game.gridHeight;j++)
					{
						Game.Objects[i,j].GetComponent<SpriteRenderer>().material.color = Color.white;
					}
			}
			tapPlace.SetActive (false);
			tapAgain.SetActive (false);
			dragob.SetActive(false);
		}
	}
	//used for place ths  click objects on the scene directly.
	void toplaceObj()
	{
		GameObject tile;

		// Runs only while no shop item is in hand; hit is the raycast from the press that started
		// the hold.
		if (DesignScript.DragSprite == null && hit.transform.gameObject.tag != "pularii") {
			GameObject[,] Objs =Game.Objects;
            int rowCount = Objs.GetLength(0);
            int columnCount = Objs.GetLength(1);
			for (int i =0; i < rowCount; i++)
			{
				for (int j = 0; j < columnCount; j++)
				{  
					tile = Objs[i, j];
					// Same nearest-tile search as the other placement methods; row and column keep
					// earlier values if nothing is within 0.5.
					if(Vector2.Distance(currentPoint,tile.transform.position)<0.5)
					{
						string[] rowCol = tile.name.Split(new string[]{","},StringSplitOptions.None);
						row =int.Parse(rowCol[0]);
						column =int.Parse(rowCol[1]);
						tileX=GameObject.Find(row+","+column).transform.position.x;
						tileY=GameObject.Find(row+","+column).transform.position.y;
					}
				}
			}
			
			for(int i=0;i<Game.gridWidth;i++)
			{
				for (int j=0;j<Game.gridHeight;j++)
				{
					Game.Objects[i,j].GetComponent<SpriteRenderer>().material.color = Color.white;
				}
			}
			//checking the position of the objects are going to placed on that position are empty.
				if (Game.getWall(row, column) == false && Game.getVisibility(row,column)==true) {
					
					// The chair check runs before the names are written, because
					// CheckingChair_Table reads neighbour names and may rename obj, and setNames
					// then records the new name.
					if (obj.name == "fchair" || obj.name == "bchair") {
						CheckingChair_Table (obj);
					}

			for(int i=0;i<Game.gridWidth;i++)
			{
				for (int j=0;j<Game.gridHeight;j++)
				{
					Game.Objects[i,j].GetComponent<SpriteRenderer>().material.color = Color.white;
				}
			}
			

					// The object is placed 0.7 above the tile centre with that tile's sort order.
					Game.Objects [row, column].GetComponent<SpriteRenderer> ().material.color = Color.green;
					obj.transform.position = new Vector2(tileX, tileY+0.7f);
					obj.GetComponent<SpriteRenderer> ().sortingOrder = Game.getSort (row, column);
					// Occupancy and names move with the object: the new tile is marked first, then
					// the old tile is cleared and renamed tiles.
					ObjectScript.Wall.setWall (row, column, true);
					ObjectScript.Wall.setWall (obj.GetComponent<objectsScript> ().oldRow, obj.GetComponent<objectsScript> ().oldCol, false);
					ObjectScript.Wall.setNames (row, column, obj.name);
					ObjectScript.Wall.setNames (obj.GetComponent<objectsScript> ().oldRow, obj.GetComponent<objectsScript> ().oldCol, "tiles");
					obj.GetComponent<SpriteRenderer> ().sortingLayerName = "InsideObjs";
					// The stored tile and originalPoint are updated, so a later failed drop snaps
					// back here.
					obj.GetComponent<objectsScript> ().oldRow = row;
					obj.GetComponent<objectsScript> ().oldCol = column;
					obj.GetComponent<objectsScript> ().originalPoint = obj.transform.position;
			
					// At tutorial step 7, a successful move hides help message 7 and advances to
					// step 8.
					if (GameScripts.levelIndices == 7) {
						GameScripts.HelpMsg [7].SetActive (false);
						GameScripts.levelIndices = 8;
					}
						// The tile layout is saved after every successful move.
						GameScripts.SaveTile ();
					
				} else {
					// Dropped on an occupied or hidden tile: the object returns to originalPoint
					// and its old tile is tinted green.
					obj.GetComponent<SpriteRenderer> ().sortingLayerName = "InsideObjs";
					obj.transform.position = obj.GetComponent<objectsScript> ().originalPoint;
					Game.Objects [obj.GetComponent<objectsScript> ().oldRow, obj.GetComponent<objectsScript> ().oldCol].GetComponent<SpriteRenderer> ().material.color = Color.green;
				}
		
		}
	}
//checking the tile positions before placing the objects on that particular positions are occupied or not.
	void checkingTiles() {
		// Runs only while no shop item is in hand and the press did not hit a pularii object.
		if (DesignScript.DragSprite == null && hit.transform.gameObject.tag != "pularii") {
			GameObject tile;
			GameObject[,] Objs =Game.Objects;
            int rowCount = Objs.GetLength(0);
            int columnCount = Objs.GetLength(1);
			for (int i =0; i < rowCount; i++)
			{
				for (int j = 0; j < columnCount; j++)
				{  
					tile = Objs[i, j];
					if(Vector2.Distance(currentPoint,tile.transform.position)<0.5)
					{
						string[] rowCol = tile.name.Split(new string[]{","},StringSplitOptions.None);
						row =int.Parse(rowCol[0]);
						column =int.Parse(rowCol[1]);
						tileX=GameObject.Find(row+","+column).transform.position.x;
						tileY=GameObject.Find(row+","+column).transform.position.y;
					}
				}
			}
		
		
			// On a hidden tile, the object and highlights stay as the previous frame left them.
			if(Game.getVisibility(row,column)==true)
			{
				for(int i=0;i<Game.gridWidth;i++)
				{
					for (int j=0;j<Game.gridHeight;j++)
					{
						Game.Objects[i,j].GetComponent<SpriteRenderer>().material.color = Color.white;
					}
				}
				// Green for a free tile or the object's own tile, red for any other occupied tile.
				if (Game.getWall (row, column)==false && Game.getVisibility(row,column)==true) {
					Game.Objects [row, column].GetComponent<SpriteRenderer> ().material.color = Color.green;
				} else if (obj.GetComponent<objectsScript> ().oldRow == row && obj.GetComponent<objectsScript> ().oldCol == column) {
					Game.Objects [row, column].GetComponent<SpriteRenderer> ().material.color = Color.green;
				} else {
					Game.Objects [row, column].GetComponent<SpriteRenderer> ().material.color = Color.red;
				}

				// The object snaps over the tile even when it is red, and uses the DragItems layer
				// while held; toplaceObj restores InsideObjs on release.
				obj.transform.position = new Vector2(tileX, tileY+0.7f);
				obj.GetComponent<SpriteRenderer> ().sortingLayerName = "DragItems";
			}
		}
	}
	//used to rotate the chairs based on the table position.
	void CheckingChair_Table(GameObject obj)
	{
		// Off-grid neighbours keep the text "null", so they never compare equal to "table".
		string frontTile="null",backTile="null",rightTile="null",leftTile="null";
		// Front is row - 1, back is column - 1, right is row + 1 and left is column + 1, each read
		// only when inside the grid.
		if (row > 0) {
			frontTile = Game.getNames (row - 1, column);
		}
		if (column > 0) {
			backTile=Game.getNames(row,column-1);
		}
		if (row != Game.gridWidth - 1) {
				rightTile = Game.getNames (row + 1, column);
		}
		if (column != Game.gridHeight-1) {
			leftTile =Game.getNames(row,column+1);
		}
		// Four cases by name and flipX. Within a case, the first neighbour holding a table wins in
		// a fixed order, and a table the chair already faces leaves it unchanged. Example: an
		// unflipped fchair with a table only at row - 1 gets flipX set.
		if (obj.name == "fchair" && obj.GetComponent<SpriteRenderer> ().flipX == false) {
			if (backTile == "table") {
			}
			else if (frontTile == "table") {
				obj.GetComponent<SpriteRenderer> ().flipX = true;
			}
			
			else if (leftTile == "table") {
				// Switching sides replaces the sprite with BackChairArr at the chair's arrayValue
				// and renames it bchair with Pos back.
				obj.GetComponent<SpriteRenderer> ().sprite = ObjectScript.BackChairArr [obj.GetComponent<objectsScript> ().arrayValue];
				obj.name = "bchair";
				obj.GetComponent<objectsScript> ().Pos = "back";
			}
			
			else if (rightTile == "table") {
				obj.GetComponent<SpriteRenderer> ().sprite = ObjectScript.BackChairArr [ obj.GetComponent<objectsScript> ().arrayValue ];
				obj.GetComponent<SpriteRenderer> ().flipX = true;
				obj.GetComponent<objectsScript> ().Pos = "back";
				obj.name = "bchair";
			}
		} else if (obj.name == "fchair" && obj.GetComponent<SpriteRenderer> ().flipX == true) {
			
			// A flipped fchair keeps its look when the front neighbour is a table.
			if (frontTile == "table") {
			}
			
			else if (backTile == "table") {
				obj.GetComponent<SpriteRenderer> ().flipX = false;
			}
			
			else if (leftTile == "table") {
				obj.GetComponent<SpriteRenderer> ().sprite = ObjectScript.BackChairArr [obj.GetComponent<objectsScript> ().arrayValue];
				obj.name = "bchair";
				obj.GetComponent<objectsScript> ().Pos = "back";
				obj.GetComponent<SpriteRenderer>().flipX = false;
			}
			
			else if (rightTile == "table") {
				obj.GetComponent<SpriteRenderer> ().sprite = ObjectScript.BackChairArr [ obj.GetComponent<objectsScript> ().arrayValue ];
				obj.GetComponent<SpriteRenderer> ().flipX = true;
				obj.GetComponent<objectsScript> ().Pos = "back";
				obj.name = "bchair";
			}
		} else if (obj.name == "bchair" && obj.GetComponent<SpriteRenderer> ().flipX == false) {
			
			if (leftTile == "table") {
			}
			
			else if (rightTile == "table") {
				obj.GetComponent<SpriteRenderer> ().flipX = true;
			}
			
			else if (backTile == "table") {
				obj.GetComponent<SpriteRenderer> ().sprite = ObjectScript.FrontChairArr [obj.GetComponent<objectsScript> ().arrayValue];
				obj.name = "fchair";
				obj.GetComponent<objectsScript> ().Pos = "front";
			}
			
			else if (frontTile == "table") {			
				obj.GetComponent<SpriteRenderer> ().sprite = ObjectScript.FrontChairArr [ obj.GetComponent<objectsScript> ().arrayValue ];
				obj.GetComponent<SpriteRenderer> ().flipX = true;
				obj.GetComponent<objectsScript> ().Pos = "front";
				obj.name ="fchair";
			}
		} else if (obj.name == "bchair" && obj.GetComponent<SpriteRenderer> ().flipX == true) {
			
			// A flipped bchair keeps its look when the right neighbour is a table.
			if (rightTile == "table") {
			}
			
			else if (leftTile == "table") {
				obj.GetComponent<SpriteRenderer> ().flipX = false;
			}
			
			else if (backTile == "table") {
				obj.GetComponent<SpriteRenderer> ().sprite = ObjectScript.FrontChairArr [obj.GetComponent<objectsScript> ().arrayValue];
				obj.GetComponent<SpriteRenderer> ().flipX = false;
				obj.GetComponent<objectsScript> ().Pos = "front";
				obj.name = "fchair";
			}
			
			else if (frontTile == "table") {			
				obj.GetComponent<SpriteRenderer> ().sprite = ObjectScript.FrontChairArr [ obj.GetComponent<objectsScript> ().arrayValue ];
				obj.GetComponent<SpriteRenderer> ().flipX = true;
				obj.GetComponent<objectsScript> ().Pos = "front";
				obj.name ="fchair";
			}
		}
		 
	}
}
