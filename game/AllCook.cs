/*
 * Fills the cooking-menu panels with recipe figures for the stove, oven or grill, and shows which
 * recipes are locked or unaffordable. Each public method takes a slot number from 1 to 21 whose
 * remainder mod 3 picks the appliance: 1 for stove, 2 for oven, 0 for grill. It then picks a panel
 * object and an entry count and passes both to SettingText. SettingText walks that many entries
 * and writes cost, XP, earnings, time and serving values from StoveFoodItems, OvenFoodItems or
 * GrillFoodItems. It also shows or hides each entry's lock, level label and cover box by comparing
 * against the level and score held in GameScript.
 */
using UnityEngine;
using UnityEngine.UI;

public class AllCook : MonoBehaviour {
	GameScript MaingameScript; 
	ObjectsAdding ObjectScript;
	StoveFoodItems StoveItemScript;
	OvenFoodItems OvenItemScript;
	GrillFoodItems GrillItemScript;
	GameScript CustScript;

	/// <summary>
	/// Fills the full lists on the panels held by GameScript: 6 stove, 5 oven and 6 grill entries.
	/// A number outside 1-21 matches no branch and changes nothing.
	/// </summary>
	public void AllSelected(int num)
	{
		MaingameScript = GameObject.Find ("World").GetComponent<GameScript> ();
		if(num == 1 || num == 4 || num == 7|| num == 10|| num == 13|| num == 16|| num == 19)
		{
			int lastpoint = 6;
			SettingText(lastpoint,MaingameScript.stoveImage, num);
		}
		else if(num == 2 || num == 5 || num == 8 || num == 11|| num == 14|| num == 17|| num == 20)
		{
			int lastpoint = 5;
			SettingText(lastpoint,MaingameScript.ovenImage, num);
		}
		else if(num == 3 || num == 6 || num == 9 || num == 12|| num == 15|| num == 18|| num == 21)
		{
			int lastpoint = 6;
			SettingText(lastpoint,MaingameScript.grillImage, num);
		}
	}

	
	/// <summary>
	/// Uses child 8 of the stove or grill root as the panel, with 2 stove or 1 grill entries; the
	/// oven branch calls nothing, so that panel is left unchanged.
	/// </summary>
	public void BreakFastlSelected(int num)
	{
		MaingameScript = GameObject.Find ("World").GetComponent<GameScript> ();
		if(num == 1 || num == 4 || num == 7|| num == 10|| num == 13|| num == 16|| num == 19)
		{
			
			int lastpoint = 2;
			GameObject AppliImage =	MaingameScript.MainStove.transform.GetChild(8).gameObject;
			SettingText(lastpoint,AppliImage, num);
		}
		else if(num == 2 || num == 5 || num == 8 || num == 11|| num == 14|| num == 17|| num == 20)
		{
			int lastpoint = 0;
		}
		else if(num == 3 || num == 6 || num == 9 || num == 12|| num == 15|| num == 18|| num == 21)
		{
			int lastpoint = 1;
			GameObject AppliImage =	MaingameScript.MainGrill.transform.GetChild(8).gameObject;
			SettingText(lastpoint,AppliImage, num);

		}
		
	}
	/// <summary>
	/// Same as BreakFastlSelected but on child 9, with 2 entries for both stove and grill.
	/// </summary>
	public void LunchSelected(int num)
	{
		MaingameScript = GameObject.Find ("World").GetComponent<GameScript> ();
		if(num == 1 || num == 4 || num == 7|| num == 10|| num == 13|| num == 16|| num == 19)
		{
			
			int lastpoint = 2;
			GameObject AppliImage =	MaingameScript.MainStove.transform.GetChild(9).gameObject;
			SettingText(lastpoint,AppliImage, num);
		}
		else if(num == 2 || num == 5 || num == 8 || num == 11|| num == 14|| num == 17|| num == 20)
		{
			int lastpoint = 0;
		}
		else if(num == 3 || num == 6 || num == 9 || num == 12|| num == 15|| num == 18|| num == 21)
		{
			int lastpoint = 2;
			GameObject AppliImage =	MaingameScript.MainGrill.transform.GetChild(9).gameObject;
			SettingText(lastpoint,AppliImage, num);

		}
		
	}
	/// <summary>
	/// Uses child 10, with 2 stove and 3 grill entries; the oven branch calls nothing.
	/// </summary>
	public void DinnerSelected(int num)
	{
		MaingameScript = GameObject.Find ("World").GetComponent<GameScript> ();
		if(num == 1 || num == 4 || num == 7|| num == 10|| num == 13|| num == 16|| num == 19)
		{
			
			int lastpoint = 2;
			GameObject AppliImage =	MaingameScript.MainStove.transform.GetChild(10).gameObject;
			SettingText(lastpoint,AppliImage, num);
		}
		else if(num == 2 || num == 5 || num == 8 || num == 11|| num == 14|| num == 17|| num == 20)
		{
			int lastpoint = 0;
		}
		else if(num == 3 || num == 6 || num == 9 || num == 12|| num == 15|| num == 18|| num == 21)
		{
			int lastpoint = 3;
			GameObject AppliImage =	MaingameScript.MainGrill.transform.GetChild(10).gameObject;
			SettingText(lastpoint,AppliImage, num);

		}
		
	}
	/// <summary>
	/// Only the oven branch fills anything: 5 entries on ovenImage.
	/// </summary>
	public void DesertSelected(int num)
	{
		MaingameScript = GameObject.Find ("World").GetComponent<GameScript> ();
		if(num == 1 || num == 4 || num == 7|| num == 10|| num == 13|| num == 16|| num == 19)
		{
			int lastpoint = 0;
		}
		else if(num == 2 || num == 5 || num == 8 || num == 11|| num == 14|| num == 17|| num == 20)
		{
			int lastpoint = 5;
			SettingText(lastpoint,MaingameScript.ovenImage, num);

		}
		else if(num == 3 || num == 6 || num == 9 || num == 12|| num == 15|| num == 18|| num == 21)
		{
			int lastpoint = 0;
		}
		
	}

	/// <summary>
	/// lastpoint must not exceed the entries under the panel's first child or the lengths of the
	/// item arrays, or GetChild or the array reads throw.
	/// </summary>
	void SettingText(int lastpoint,GameObject AppliImage, int num)
	{
		StoveItemScript = GameObject.Find("CookingProcessItems").GetComponent<StoveFoodItems>();
		OvenItemScript = GameObject.Find("CookingProcessItems").GetComponent<OvenFoodItems>();
		GrillItemScript = GameObject.Find("CookingProcessItems").GetComponent<GrillFoodItems>();
		CustScript = GameObject.Find ("World").GetComponent<GameScript> ();
		for(int i = 0; i < lastpoint; i++)
		{
			// Entry children are read by position: 0 cost, 1 XP, 2 coins, 3 time, 4 serves, 5 box,
			// 6 level, 7 lock. Reordering them in the scene changes which Text receives which
			// value.
			GameObject pointPanel =	AppliImage.transform.GetChild(0).gameObject;
			GameObject	pointImage = pointPanel.transform.GetChild(i).gameObject;
			GameObject	pointCost = pointImage.transform.GetChild(0).gameObject;
			GameObject	pointXp = pointImage.transform.GetChild(1).gameObject;
			GameObject	pointCoin = pointImage.transform.GetChild(2).gameObject;
			GameObject	pointTime = pointImage.transform.GetChild(3).gameObject;
			GameObject	pointServe = pointImage.transform.GetChild(4).gameObject;
			GameObject	box = pointImage.transform.GetChild(5).gameObject;
			GameObject	levels = pointImage.transform.GetChild(6).gameObject;
			GameObject	lock1 = pointImage.transform.GetChild(7).gameObject;
			// The required level is read back from the label's own text, so that text must be
			// numeric or float.Parse throws. Hiding the label keeps its text, so later calls can
			// still read it.
			float levelVal = float.Parse(levels.GetComponent<Text>().text);
			// At or below the player's level the lock and level label are hidden; level text 3
			// with LevelNum 5 unlocks the entry.
			if(levelVal <= CustScript.LevelNum)
			{
				lock1.SetActive(false);
				levels.SetActive(false);
			}
			else
			{
				lock1.SetActive(true);
				levels.SetActive(true);
			}
			if(num == 1 || num == 4 || num == 7|| num == 10|| num == 13|| num == 16|| num == 19)
			{
			
				pointCost.GetComponent<Text>().text = "" + StoveItemScript.CoinsRequired[i];
				pointXp.GetComponent<Text>().text = "" + StoveItemScript.XpPoints[i]; 
				pointCoin.GetComponent<Text>().text = "" + StoveItemScript.Earns[i]; 
				// The two time fields are joined directly with no separator between them.
				pointTime.GetComponent<Text>().text = "" + StoveItemScript.Cookingtime[i] + "" + StoveItemScript.CookingtimeHrs[i];
				pointServe.GetComponent<Text>().text = "" + StoveItemScript.Serves[i]; 
				
				// The cover box is hidden only when the recipe is both affordable and unlocked:
				// cost 50 with scoreNum 40 keeps it covered even at a high enough level.
				// CookBook.CheckBox later reads this box and the level label to allow a pick.
				if(StoveItemScript.CoinsRequired[i] <= CustScript.scoreNum && levelVal <= CustScript.LevelNum)
				{
					box.SetActive(false);
				}
				else
				{
					box.SetActive(true);
				}
			}
			else if(num == 2 || num == 5 || num == 8 || num == 11|| num == 14|| num == 17|| num == 20)
			{
				pointCost.GetComponent<Text>().text = "" + OvenItemScript.CoinsRequired[i];
				pointXp.GetComponent<Text>().text = "" + OvenItemScript.XpPoints[i]; 
				pointCoin.GetComponent<Text>().text = "" + OvenItemScript.Earns[i]; 
				pointTime.GetComponent<Text>().text = "" + OvenItemScript.Cookingtime[i] + "" + OvenItemScript.CookingtimeHrs[i];
				pointServe.GetComponent<Text>().text = "" + OvenItemScript.Serves[i]; 
				// Same affordability and level test, with oven costs.
				if(OvenItemScript.CoinsRequired[i] <= CustScript.scoreNum && levelVal <= CustScript.LevelNum)
				{
					box.SetActive(false);
				}
				else
				{
					box.SetActive(true);
				}
			}
			else if(num == 3 || num == 6 || num == 9 || num == 12|| num == 15|| num == 18|| num == 21)
			{
				pointCost.GetComponent<Text>().text = "" + GrillItemScript.CoinsRequired[i];
				pointXp.GetComponent<Text>().text = "" + GrillItemScript.XpPoints[i]; 
				pointCoin.GetComponent<Text>().text = "" + GrillItemScript.Earns[i]; 
				pointTime.GetComponent<Text>().text = "" + GrillItemScript.Cookingtime[i] + "" + GrillItemScript.CookingtimeHrs[i];
				pointServe.GetComponent<Text>().text = "" + GrillItemScript.Serves[i]; 
				// Same test, with grill costs.
				if(GrillItemScript.CoinsRequired[i] <= CustScript.scoreNum && levelVal <= CustScript.LevelNum)
				{
					box.SetActive(false);
				}
				else
				{
					box.SetActive(true);
				}
			}
		}
	}
}
