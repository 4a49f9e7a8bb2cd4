/*
 * Drives the cookbook popup: it opens the right appliance panel, scrolls its recipe strip, closes
 * it, and starts cooking when a recipe is picked. bookVisible turns the clicked product into
 * typeOfProduct (value mod 3 gives stove, oven or grill), shows that panel, has AllCook fill it
 * and blocks other clicks through ObjectsAdding. The next and previous buttons set held flags,
 * which Update turns into a scroll of 100 units per frame between fixed bounds. CheckBox records
 * whether the pressed recipe is uncovered and unlocked; clickFood uses that to write the choice
 * into the pending cook item, attach CookingProcess and hide the panel. The tutorial counter
 * levelIndices moves from 1 to 2 on opening and from 2 to 3 on a pick.
 */
using UnityEngine;
using UnityEngine.UI;

public class CookBook : MonoBehaviour {

	
	GameScript MaingameScript;
	ObjectsAdding ObjectScript;
	AllCook AllCookScript;
	GameScript Gamescripts;
	GameObject MainItem;
	bool nextHeld;
	bool boxVisibility;
	bool levelVisibility;
	bool previousHeld;
	RectTransform stripRect;

	/// <summary>
	/// Set to 0-20 by bookVisible, where value mod 3 gives 0 stove, 1 oven, 2 grill; clickFood
	/// overwrites it with 0, 1 or 2.
	/// </summary>
	int typeOfProduct;
	int numfProduct;
	public void bookVisible(int typeProd)
	{
		MaingameScript = GameObject.Find ("World").GetComponent<GameScript> ();
		AllCookScript = GameObject.Find ("CookingProcessItems").GetComponent<AllCook> ();
		ObjectScript = GameObject.Find ("otherObjects").GetComponent<ObjectsAdding> ();
		Gamescripts = GameObject.Find ("World").GetComponent<GameScript> ();
		Gamescripts.CookBookOpen = true;
		// Tutorial step 1 swaps to the second help message and moves to step 2; at any other step
		// all help messages are hidden.
		if(Gamescripts.levelIndices == 1)
		{
			Gamescripts.HelpMsg[0].SetActive(false);
			Gamescripts.HelpMsg[1].SetActive(true);
			Gamescripts.levelIndices = 2;
		}
		else
		{
			for(int i =0; i < Gamescripts.HelpMsg.Length; i++)
			{
				Gamescripts.HelpMsg[i].SetActive(false);
			}
		}
		typeOfProduct = typeProd;
		ObjectScript.RestrictClick1 = true;
		// AllCook numbers the same three appliances 1-3, so each branch passes typeOfProduct's
		// remainder plus one.
		if(typeOfProduct == 0 || typeOfProduct == 3 || typeOfProduct == 6 || typeOfProduct == 9 || typeOfProduct == 12 || typeOfProduct == 15 || typeOfProduct == 18)
		{
			MaingameScript.MainStove.SetActive (true);
			MaingameScript.stoveImage.SetActive (true);
			AllCookScript.AllSelected (1);
			// Records which box closeClick must hide later.
			MaingameScript.CookItemBoxMain = MaingameScript.CookItembox [0];
		}		
		else if(typeOfProduct == 1 || typeOfProduct == 4 || typeOfProduct == 7 || typeOfProduct == 10 || typeOfProduct == 13 || typeOfProduct == 16 || typeOfProduct == 19)
		{
			MaingameScript.MainOven.SetActive (true);
			MaingameScript.ovenImage.SetActive (true);
			AllCookScript.AllSelected (2);
			MaingameScript.CookItemBoxMain = MaingameScript.CookItembox [1];
		}
		else if(typeOfProduct == 2 || typeOfProduct == 5 || typeOfProduct == 8 || typeOfProduct == 11 || typeOfProduct == 14 || typeOfProduct == 17 || typeOfProduct == 20)
		{
			MaingameScript.MainGrill.SetActive (true);
			MaingameScript.grillImage.SetActive (true);
			AllCookScript.AllSelected (3);
			MaingameScript.CookItemBoxMain = MaingameScript.CookItembox [2];
		}
	}
	public void closeClick(GameObject MainItem)
	{
		Gamescripts = GameObject.Find ("World").GetComponent<GameScript> ();
		// Closing is refused while paused, and during tutorial step 2, which only clickFood
		// advances.
		if(!Gamescripts.Paused &&  Gamescripts.levelIndices!= 2)
		{
			ObjectScript = GameObject.Find ("otherObjects").GetComponent<ObjectsAdding> ();
			ObjectScript.RestrictClick1 = false;
			// selectedObj must be set, or reading its name throws.
			if (ObjectScript.selectedObj.name == "bstove" || ObjectScript.selectedObj.name == "fstove") {
			
				ObjectScript.selectedObj.GetComponent<objectsScript> ().recipe.SetActive (true);
				ObjectScript.selectedObj.GetComponent<objectsScript> ().selected = false;
			}
			Debug.Log (MaingameScript.CookItemBoxMain + "MainItem");
			Gamescripts.CookBookOpen = false;
			ObjectScript.clickstove = false;

			// MaingameScript here is the value an earlier call stored, from bookVisible or Update,
			// and CookItemBoxMain is the box bookVisible chose.
			MaingameScript.CookItemBoxMain.SetActive(false);
			ObjectScript.CookItem = null;

		}
	}

	public void nextOnClick(GameObject MainItem)
	{
		MaingameScript = GameObject.Find("World").GetComponent<GameScript> ();
		if(!MaingameScript.Paused)
		{
			// All three branches read the same RectTransform. If typeOfProduct matches none of
			// them, stripRect keeps its previous value, which is null before the first match.
			if (typeOfProduct == 0 || typeOfProduct == 3 || typeOfProduct == 6 || typeOfProduct == 9 || typeOfProduct == 12 || typeOfProduct == 15 || typeOfProduct == 18) {
			
				stripRect = MainItem.GetComponent<RectTransform> ();
			} else if (typeOfProduct == 1 || typeOfProduct == 4 || typeOfProduct == 7 || typeOfProduct == 10 || typeOfProduct == 13 || typeOfProduct == 16 || typeOfProduct == 19) {
			
				stripRect = MainItem.GetComponent<RectTransform> ();
			} else if (typeOfProduct == 2 || typeOfProduct == 5 || typeOfProduct == 8 || typeOfProduct == 11 || typeOfProduct == 14 || typeOfProduct == 17 || typeOfProduct == 20) {
			
				stripRect = MainItem.GetComponent<RectTransform> ();
			}
			// Scrolling starts only if the strip has not already reached its left bound; setting
			// one held flag clears the other.
			if (stripRect.anchoredPosition.x > -953) {
				nextHeld = true;
				previousHeld = false;
			}
		}
	}
	public void nextOnReleaseClick()
	{
		nextHeld = false;
		previousHeld = false;
	}
	public void previousOnClick(GameObject MainItem)
	{
		MaingameScript = GameObject.Find ("World").GetComponent<GameScript> ();
		if(!MaingameScript.Paused)
		{
			if (typeOfProduct == 0 || typeOfProduct == 3 || typeOfProduct == 6 || typeOfProduct == 9 || typeOfProduct == 12 || typeOfProduct == 15 || typeOfProduct == 18) {
			
				stripRect = MainItem.GetComponent<RectTransform> ();
			} else if (typeOfProduct == 1 || typeOfProduct == 4 || typeOfProduct == 7 || typeOfProduct == 10 || typeOfProduct == 13 || typeOfProduct == 16 || typeOfProduct == 19) {
			
				stripRect = MainItem.GetComponent<RectTransform> ();
			} else if (typeOfProduct == 2 || typeOfProduct == 5 || typeOfProduct == 8 || typeOfProduct == 11 || typeOfProduct == 14 || typeOfProduct == 17 || typeOfProduct == 20) {
			
				stripRect = MainItem.GetComponent<RectTransform> ();
			}
			if (stripRect.anchoredPosition.x < -95) {
				previousHeld = true;
				nextHeld = false;
			}
		}
	}

	
	public void previousOnReleaseClick()
	{
		previousHeld = false;
		nextHeld = false;
	}
	public void Update()
	{
		MaingameScript = GameObject.Find ("World").GetComponent<GameScript> ();
		if(!MaingameScript.Paused)
		{
			// Moves the strip 100 units per frame while a button is held. Starting from -95, next
			// reaches -995 after 9 frames, where x > -953 fails; previous from -995 climbs back to
			// -95 in 9 frames and stops there.
			if (nextHeld) {
			
				if (stripRect.anchoredPosition.x > -953) {
					stripRect.anchoredPosition = new Vector2 (stripRect.anchoredPosition.x - 100, stripRect.anchoredPosition.y);
				}
			}
			if (previousHeld) {
			
				if (stripRect.anchoredPosition.x < -95) {
					stripRect.anchoredPosition = new Vector2 (stripRect.anchoredPosition.x + 100, stripRect.anchoredPosition.y);
				}
			}
		}
	}
	/// <summary>
	/// Must run on the pressed recipe entry before clickFood, because the flags stay as set until
	/// the next call. Both become true only when SettingText has hidden the box (child 5) and the
	/// level label (child 6).
	/// </summary>
	public void CheckBox(GameObject ob)
	{
		boxVisibility = false;
		levelVisibility = false;
		GameObject	box =	ob.transform.GetChild(5).gameObject;
		GameObject	levels =	ob.transform.GetChild(6).gameObject;
		
		if(box.activeSelf == false)
		{
			boxVisibility = true;
		}
		
		if(levels.activeSelf == false)
		{
			levelVisibility = true;
		}
	}
	public void clickFood(int num)
	{
		MaingameScript = GameObject.Find("World").GetComponent<GameScript> ();
		if(!MaingameScript.Paused)
		{
			// A pick goes through only for an entry that CheckBox found both uncovered and
			// unlocked.
			if(boxVisibility && levelVisibility)
			{
				ObjectScript = GameObject.Find ("otherObjects").GetComponent<ObjectsAdding> ();
				MaingameScript = GameObject.Find("World").GetComponent<GameScript> ();
				ObjectScript.RestrictClick1 = false;
				ObjectScript.clickstove = false;
				ObjectScript.tookItem = true;
				
				// Finds the appliance from the active panel, checking the stove first, so
				// typeOfProduct is 0, 1 or 2 here and only the first value of each test below can
				// match. If no panel is active, the old value stays.
				if (MaingameScript.MainStove.activeSelf) {
					typeOfProduct = 0;
				} else if (MaingameScript.MainOven.activeSelf) {
					typeOfProduct = 1;
				} else if (MaingameScript.MainGrill.activeSelf) {
					typeOfProduct = 2;
				}
				Gamescripts = GameObject.Find ("World").GetComponent<GameScript> ();
				// Tutorial step 2 advances to step 3 and shows the third help message.
				if (Gamescripts.levelIndices == 2) {
					Gamescripts.HelpMsg [1].SetActive (false);
					Gamescripts.HelpMsg [2].SetActive (true);
					Gamescripts.levelIndices = 3;
				}
				// ObjectScript.CookItem must already be set. Its fields are filled before
				// CookingProcess is added, and CookItem is then cleared, so another pick needs a
				// new item.
				ObjectScript.CookItem.GetComponent<objectsScript>().whichproduct = typeOfProduct;
				ObjectScript.CookItem.GetComponent<objectsScript>().cookItemNum = num;
				ObjectScript.CookItem.GetComponent<objectsScript>().message = "CookingStarted";
				ObjectScript.CookItem.GetComponent<objectsScript>().steps = 0;
				ObjectScript.CookItem.AddComponent<CookingProcess>();
				ObjectScript.CookItem = null;
				Gamescripts.CookBookOpen = false;
				if (typeOfProduct == 0 || typeOfProduct == 3 || typeOfProduct == 6 || typeOfProduct == 9 || typeOfProduct == 12 || typeOfProduct == 15 || typeOfProduct == 18) {
					
					MaingameScript.MainStove.SetActive (false);
					MaingameScript.stoveImage.SetActive (false);
				}
				if (typeOfProduct == 1 || typeOfProduct == 4 || typeOfProduct == 7 || typeOfProduct == 10 || typeOfProduct == 13 || typeOfProduct == 16 || typeOfProduct == 19) {
					
					MaingameScript.MainOven.SetActive (false);
					MaingameScript.ovenImage.SetActive (false);
				}
				if (typeOfProduct == 2 || typeOfProduct == 5 || typeOfProduct == 8 || typeOfProduct == 11 || typeOfProduct == 14 || typeOfProduct == 17 || typeOfProduct == 20) {
					
					MaingameScript.MainGrill.SetActive (false);
					MaingameScript.grillImage.SetActive (false);
				}
			}

		}

	}

	
}
