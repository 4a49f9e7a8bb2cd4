/*
 * Sells a placed object in two steps. SellFunc decides whether the object may be sold; if it may,
 * it fills the confirmation popup with half its listed price and remembers the object in SellObj.
 * SellingItems then credits that half price to GameScript.scoreNum, removes the object from the
 * ObjectsAdding lists, clears its grid cell through TileManager, saves, takes 2 XP and destroys
 * it. SellingItems reads the component references that SellFunc assigns, so SellFunc must run
 * first. Walls are not destroyed; only the item hung on them is removed.
 */
using UnityEngine;
using UnityEngine.UI;

public class SellItems : MonoBehaviour {


	ObjectsAdding ObjectScript;
	Dragobjects DragScript;
	LoadData LoadDataScript;
	AddingWallsItems WallScript;
	TileManager Game;
	GameScript GameScripts;
	/// <summary>
	/// Set true by SellFunc when the object must not be sold.
	/// </summary>
	bool check;
	GameObject SellObj;
	public void SellFunc(GameObject obj)
	{
		// Resolved on every call by scene object name; SellingItems later uses these same
		// references.
		ObjectScript = GameObject.Find ("otherObjects").GetComponent<ObjectsAdding> ();
		DragScript = GameObject.Find ("otherObjects").GetComponent<Dragobjects> ();
		WallScript = GameObject.Find ("WallsItems").GetComponent<AddingWallsItems> ();
		GameScripts = GameObject.Find ("World").GetComponent<GameScript> ();
		Game = GameObject.Find ("World").GetComponent<TileManager> ();
		LoadDataScript = GameObject.Find ("World").GetComponent<LoadData> ();
		check = false;
		// Counters can never be sold, and neither can the last serving table or the last stove;
		// with only one stove in AllObjectStove, for example, the sale is refused.
		if (obj.name == "fcounter" || obj.name == "bcounter") {
			check = true;
		} 
		if (obj.name == "fktable" || obj.name == "bktable") {
			if (ObjectScript.AllServingTable.Count == 1) {
				check = true;
			}
		}
		if (obj.name == "fstove" || obj.name == "bstove") {
			if (ObjectScript.AllObjectStove.Count == 1) {
				check = true;
			}
		}

		// Hides the action buttons and shows SellImage, whose first child holds the Text that
		// shows the offer.
		if (!check) {
			DragScript.Sellbtns.SetActive (false);
			DragScript.StoreBtns.SetActive (false);
			DragScript.Rotatebtns.SetActive(false);
			GameScripts.SellImage.SetActive (true);
			GameObject SellPopUP = GameScripts.SellImage.transform.GetChild (0).gameObject;
			if (obj.name == "fktable" || obj.name == "bktable") {
				for (int i = 0; i < ObjectScript.AllServingTable.Count; i++) {
					if (ObjectScript.AllServingTable [i] == obj) {
						// The object's arrayValue indexes the price list and half the entry is
						// offered, so a KTablePrice entry of 100 reads as 50.
						SellPopUP.GetComponent<Text> ().text = "Are you sure you want to sell this item for " + GameScripts.KTablePrice [ObjectScript.AllServingTable [i].GetComponent<objectsScript> ().arrayValue]/2;
						break;
					}
				}
			} else if (obj.name == "fstove" || obj.name == "bstove") {

				for (int i = 0; i < ObjectScript.AllObjectStove.Count; i++) {
					if (ObjectScript.AllObjectStove [i] == obj) {
						SellPopUP.GetComponent<Text> ().text = "Are you sure you want to sell this item for " + GameScripts.AppliPrice [ObjectScript.AllObjectStove[i].GetComponent<objectsScript> ().arrayValue]/2;
						break;
					}
				}
			}
			else if (obj.name == "bchair" || obj.name == "fchair") {

				for (int i = 0; i < ObjectScript.AllObjectChair.Count; i++) {
					if (ObjectScript.AllObjectChair [i] == obj) {
						SellPopUP.GetComponent<Text> ().text = "Are you sure you want to sell this item for " + GameScripts.ChairPrice [ObjectScript.AllObjectChair[i].GetComponent<objectsScript> ().arrayValue]/2;
						break;
					}
				}
			}
			else if (obj.name == "table") {
				// Tables are looked up in AllObjectsinGame, not AllObjectTable, to read their
				// arrayValue.
				for (int i = 0; i < ObjectScript.AllObjectsinGame.Count; i++) {
					if (ObjectScript.AllObjectsinGame [i] == obj) {
						SellPopUP.GetComponent<Text> ().text = "Are you sure you want to sell this item for " + GameScripts.TablePrice [ObjectScript.AllObjectsinGame [i].GetComponent<objectsScript> ().arrayValue]/2;
						break;
					}
				}
			}
			else if (obj.name == "Wall") {
				// Only a wall holding an item (oldinnerSprite set) gets an offer; innerarrayval
				// counts from 1 here, so a value of 3 reads WallitemsPrice[2].
				if (obj.GetComponent<WallProper> ().oldinnerSprite != null) {
					SellPopUP.GetComponent<Text> ().text = "Are you sure you want to sell this item for " + GameScripts.WallitemsPrice [obj.GetComponent<WallProper> ().innerarrayval - 1]/2;
				}
			} else {
				// There is no break here, so the scan continues past a match; the text set for the
				// matching entry is the one left showing.
				for (int i = 0; i < ObjectScript.AllObjectsinGame.Count; i++) {
					if (ObjectScript.AllObjectsinGame [i] == obj) {
						SellPopUP.GetComponent<Text> ().text = "Are you sure you want to sell this item for " + GameScripts.OtheritemsPrice [ObjectScript.AllObjectsinGame [i].GetComponent<objectsScript> ().arrayValue]/2;
					}
				}
			}
			// Stored for SellingItems, which acts on this object when the sale is confirmed.
			SellObj = obj;
		} else {
			if (obj.name != "Wall") {
				// A refused sale shows SellMsg instead of the confirmation popup.
				ObjectScript.SellMsg.SetActive (true);
			}
		}
	}
	/// <summary>
	/// Completes the sale of SellObj. Each branch credits half the price from the same list
	/// SellFunc quoted, so the credited amount matches the offer.
	/// </summary>
	public void SellingItems()
	{
		if (SellObj.name == "fktable" || SellObj.name == "bktable") {
			for (int i = 0; i < ObjectScript.AllServingTable.Count; i++) {
				if (ObjectScript.AllServingTable [i] == SellObj) {
					// The credit is added before the object is found in AllObjectsinGame, and
					// AllServingTable drops it even if that inner search finds nothing.
					GameScripts.scoreNum += GameScripts.KTablePrice [ObjectScript.AllServingTable [i].GetComponent<objectsScript> ().arrayValue]/2;
					for (int j = 0; j < ObjectScript.AllObjectsinGame.Count; j++) {
						if (ObjectScript.AllObjectsinGame [j] == ObjectScript.AllServingTable [i]) {
							Game.removeWall (ObjectScript.AllObjectsinGame [j].GetComponent<objectsScript> ().oldRow, ObjectScript.AllObjectsinGame [j].GetComponent<objectsScript> ().oldCol);
							// Removing while iterating holds up only because the loop breaks right
							// after.
							ObjectScript.AllObjectsinGame.Remove (SellObj);
							LoadDataScript.SaveObjects ();
							LoadDataScript.SaveKTableFood ();
							break;
						}
					}
					ObjectScript.AllServingTable.Remove (SellObj);
					break;
				}
			}
		} else if (SellObj.name == "fstove" || SellObj.name == "bstove") {
			// Re-checks the last-stove rule; with a single stove, this branch neither credits the
			// player nor removes anything from the lists.
			if (ObjectScript.AllObjectStove.Count == 1) {
				check = true;
			} else {
				for (int i = 0; i < ObjectScript.AllObjectStove.Count; i++) {
					if (ObjectScript.AllObjectStove [i] == SellObj) {
						for (int j = 0; j < ObjectScript.AllObjectsinGame.Count; j++) {
							if (ObjectScript.AllObjectsinGame [j] == ObjectScript.AllObjectStove [i]) {
								Game.removeWall (ObjectScript.AllObjectsinGame [j].GetComponent<objectsScript> ().oldRow, ObjectScript.AllObjectsinGame [j].GetComponent<objectsScript> ().oldCol);
								ObjectScript.AllObjectsinGame.Remove (SellObj);
								LoadDataScript.SaveObjects ();
								LoadDataScript.SaveKichenFood ();
								break;
							}
						}
						GameScripts.scoreNum += GameScripts.AppliPrice [ObjectScript.AllObjectStove [i].GetComponent<objectsScript> ().arrayValue]/2;
						ObjectScript.AllObjectStove.Remove (SellObj);
						break;
					}
				}
			}
		} else if (SellObj.name == "bchair" || SellObj.name == "fchair") {
			for (int i = 0; i < ObjectScript.AllObjectChair.Count; i++) {
				if (ObjectScript.AllObjectChair [i] == SellObj) {
					GameScripts.scoreNum += GameScripts.ChairPrice [ObjectScript.AllObjectChair [i].GetComponent<objectsScript> ().arrayValue]/2;
					for (int j = 0; j < ObjectScript.AllObjectsinGame.Count; j++) {
						if (ObjectScript.AllObjectsinGame [j] == ObjectScript.AllObjectChair [i]) {
							Game.removeWall (ObjectScript.AllObjectsinGame [j].GetComponent<objectsScript> ().oldRow, ObjectScript.AllObjectsinGame [j].GetComponent<objectsScript> ().oldCol);
							ObjectScript.AllObjectsinGame.Remove (SellObj);
							LoadDataScript.SaveObjects ();
							break;

						}
					}
					ObjectScript.AllObjectChair.Remove (SellObj);
					break;
				}
			}
		}
		else if (SellObj.name == "table") {
			// Tables live in both AllObjectTable and AllObjectsinGame, so both are cleaned, and
			// the price comes from the AllObjectsinGame entry.
			for (int i = 0; i < ObjectScript.AllObjectTable.Count; i++) {
				if (ObjectScript.AllObjectTable [i] == SellObj) {
					ObjectScript.AllObjectTable.Remove (SellObj);
					break;
				}
			}

			for (int i = 0; i < ObjectScript.AllObjectsinGame.Count; i++) {
				if (ObjectScript.AllObjectsinGame [i] == SellObj) {
					GameScripts.scoreNum += GameScripts.TablePrice [ObjectScript.AllObjectsinGame [i].GetComponent<objectsScript> ().arrayValue]/2;
					Game.removeWall (ObjectScript.AllObjectsinGame [i].GetComponent<objectsScript> ().oldRow, ObjectScript.AllObjectsinGame [i].GetComponent<objectsScript> ().oldCol);
					ObjectScript.AllObjectsinGame.Remove(SellObj);
					LoadDataScript.SaveObjects ();
					break;
				}
			}
		}
		else if (SellObj.name == "Wall") {
			// A wall keeps its GameObject. Only the hung item's sprite and reference are cleared,
			// its grid entry is tinted back to white and innerarrayval drops to 0, so a later
			// SellFunc finds no item to offer.
			if (SellObj.GetComponent<WallProper> ().oldinnerSprite != null) {
				SellObj.GetComponent<WallProper> ().ChildObj.GetComponent<SpriteRenderer> ().sprite = null;
				SellObj.GetComponent<WallProper> ().oldinnerSprite = null;
				Game.Objects [SellObj.GetComponent<WallProper> ().oldRow, SellObj.GetComponent<WallProper> ().oldCol].GetComponent<SpriteRenderer> ().material.color = Color.white;
				GameScripts.scoreNum += GameScripts.WallitemsPrice [SellObj.GetComponent<WallProper> ().innerarrayval - 1]/2;
				SellObj.GetComponent<WallProper> ().innerarrayval = 0;
				DragScript.Sellbtns.SetActive (false);
				DragScript.StoreBtns.SetActive (false);
				LoadDataScript.SaveWallObjects ();
			}
		}
		else
		{
			// All remaining names use OtheritemsPrice and are looked up only in AllObjectsinGame.
			for (int i = 0; i < ObjectScript.AllObjectsinGame.Count; i++) {
				if (ObjectScript.AllObjectsinGame [i] == SellObj) {
					GameScripts.scoreNum += GameScripts.OtheritemsPrice [ObjectScript.AllObjectsinGame [i].GetComponent<objectsScript> ().arrayValue]/2;
					Game.removeWall (ObjectScript.AllObjectsinGame [i].GetComponent<objectsScript> ().oldRow, ObjectScript.AllObjectsinGame [i].GetComponent<objectsScript> ().oldCol);
					ObjectScript.AllObjectsinGame.Remove (SellObj);
					LoadDataScript.SaveObjects ();
					break;
				}
			}
		}
		GameScripts.SellImage.SetActive (false);
		DragScript.Rotatebtns.SetActive(false);
		DragScript.Sellbtns.SetActive (false);
		DragScript.StoreBtns.SetActive (false);
		// Every confirmed sale costs 2 XP whichever branch ran, walls included.
		GameScripts.XpPoints = GameScripts.XpPoints - 2;
		// Non-wall objects have their tiles saved and are then destroyed; the list removals above
		// come first so no list keeps a destroyed object.
		if (SellObj.name != "Wall") {
			DragScript.Rotatebtns.SetActive(false);
			DragScript.StoreBtns.SetActive(false);
			DragScript.Sellbtns.SetActive(false);
			GameScripts.SaveTile ();
			Destroy (SellObj);
		}
	}
}
