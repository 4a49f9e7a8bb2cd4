/*
 * Runs one cooking station through a numbered `steps` state machine. That state lives on the
 * station's `objectsScript` component and is saved through `LoadData` after each stage. A progress
 * meter fills for about 50 frames; when it completes, it moves steps 0, 2, 4, 7 and 9 to their
 * next stage. Steps 1, 3, 6 and 8 wait until `objectsScript.tookCooking` is false, then start the
 * next meter. `productNum` picks the stove, oven or grill tables, and `itemNum` picks the recipe
 * whose sprites, coin cost, XP, cooking time and servings are used. Step 5 counts down the cooking
 * time and step 10 moves the dish to a serving table, after which `clearAllItems` empties the
 * station and removes this component.
 */
using UnityEngine;
using UnityEngine.UI;

public class CookingProcess : MonoBehaviour 
{
		/// <summary>
		/// Only its Design flag is read here: while it is true, meters, waiting steps and the serve
		/// timeout stand still, but the step-5 countdown in Update still runs.
		/// </summary>
		private TileManager Game;
		private ObjectsAdding ObjectScript;
		private GameScript Gamescripts;
		private StoveFoodItems StoveItemScript;
		private OvenFoodItems OvenItemScript ;
		private GrillFoodItems GrillItemScript;
		GameObject popups ;
		GameObject objects;
		GameObject item;
		AudioSource chopsnd;
		private LoadData LoadDataScript;
		float timer;
		/// <summary>
		/// True while the countdown is in hour mode. gotoCookingTime sets it from the recipe's time
		/// unit, and CookingStarteded clears it once hr reaches 0.
		/// </summary>
		public bool TimerHr ;
		float TimerCount;
		/// <summary>
		/// Set by MeterVisible and cleared by Update when the fill reaches 1.
		/// </summary>
		public bool meterMove;
		/// <summary>
		/// Width of the meter bar, used as its x scale, from 0 to 1.
		/// </summary>
		float meterFill;
		/// <summary>
		/// Copied from objectsScript.whichproduct in Awake and re-read by most later stage methods
		/// before they index the tables.
		/// </summary>
		int productNum;
		/// <summary>
		/// Copied from objectsScript.cookItemNum; every table is indexed with itemNum - 1.
		/// </summary>
		int itemNum;
		float TimerEnd;
		/// <summary>
		/// hr, min and sec are the step-5 countdown. They are floats so that sec can absorb
		/// Time.deltaTime, and Update copies them to objectsScript on every countdown frame.
		/// </summary>
		public float hr;
		public float min;
		public float sec;
		int countForTableChecking;
		/// <summary>
		/// The station this component sits on; all objectsScript reads and writes go through it.
		/// </summary>
		GameObject MainObject;
				
	//------------------------------------------------------------	

		public void Awake() 
		{
		
		// gotoCookingTime sets hr and min but never sec, so a fresh countdown starts with sec 10.
		// Its first minute is therefore borrowed about 9 s in, not 59 s.
		hr = 0;
		min = 0;
		sec = 10;
		countForTableChecking = 0;
		TimerHr = false ;
		MainObject = this.transform.gameObject;
		// These named scene objects must exist and be active, since GameObject.Find returns null
		// otherwise and the chained GetComponent call then throws.
		Game = GameObject.Find("World").GetComponent<TileManager>();
		ObjectScript = GameObject.Find("otherObjects").GetComponent<ObjectsAdding>();
		Gamescripts = GameObject.Find("World").GetComponent<GameScript>();
		GameObject Controller = GameObject.Find("CookingProcessItems");
		StoveItemScript = Controller.GetComponent<StoveFoodItems>();
		OvenItemScript = Controller.GetComponent<OvenFoodItems>();
		GrillItemScript = Controller.GetComponent<GrillFoodItems>();
		productNum = MainObject.GetComponent<objectsScript>().whichproduct;
		itemNum = MainObject.GetComponent<objectsScript>().cookItemNum;
		LoadDataScript = GameObject.Find("World").GetComponent<LoadData>();
			// Only a freshly started dish (message "CookingStarted", steps 0) pays its coin cost,
			// receives its first XP award and starts the first meter. Any other stored state only
			// gathers references here.
			if(MainObject.GetComponent<objectsScript>().message == "CookingStarted" && MainObject.GetComponent<objectsScript>().steps == 0) {
			MeterVisible();
			// The money popup is drawn 1 unit above the station.
			ObjectScript.MoneyVisible(MainObject,MainObject.transform.position.x,MainObject.transform.position.y  + 1f);
			ScoreDecrease();
			XpPointsPlusVal();
			}
		}
		
		


	//---------------------------------------	

		//---------------------
		public void XpPointsPlusVal() {
			// The product number decides the station by its remainder mod 3: 0, 3 … 18 use the
			// stove tables, 1, 4 … 19 the oven tables, and 2, 5 … 20 the grill tables. A value
			// outside 0–20 matches no branch and awards nothing. itemNum is 1-based, so it must
			// be at least 1 or the index below goes negative.
			if(productNum == 0 || productNum == 3 || productNum == 6 || productNum == 9 || productNum == 12 || productNum == 15 || productNum == 18 ) {
					Gamescripts.XpPoints += StoveItemScript.XpPoints[itemNum - 1];
			}else if (productNum == 1 || productNum == 4 || productNum == 7 || productNum == 10 || productNum == 13 || productNum == 16 || productNum == 19 ) {
					Gamescripts.XpPoints += OvenItemScript.XpPoints[itemNum - 1];
			}else if(productNum == 2 || productNum == 5 || productNum == 8 || productNum == 11 || productNum == 14 || productNum == 17 || productNum == 20 ) {
					Gamescripts.XpPoints += GrillItemScript.XpPoints[itemNum - 1];
			}
	}
		//-------------
		public void ScoreDecrease() {
			// Charges the recipe's coin cost from the station's table, chosen by the same mod-3
			// grouping as the XP methods.
			if(productNum == 0 || productNum == 3 || productNum == 6 || productNum == 9 || productNum == 12 || productNum == 15 || productNum == 18 ) {
					Gamescripts.scoreNum -= StoveItemScript.CoinsRequired[itemNum - 1];
					
			}else if (productNum == 1 || productNum == 4 || productNum == 7 || productNum == 10 || productNum == 13 || productNum == 16 || productNum == 19 ) {
					Gamescripts.scoreNum -= OvenItemScript.CoinsRequired[itemNum - 1];
					
			}else if(productNum == 2 || productNum == 5 || productNum == 8 || productNum == 11 || productNum == 14 || productNum == 17 || productNum == 20 ) {
					Gamescripts.scoreNum -= GrillItemScript.CoinsRequired[itemNum - 1];
					
			}
			// Clamps the score at zero: with scoreNum 30 and CoinsRequired 50, the result -20
			// becomes 0.
			if(Gamescripts.scoreNum <= 0) {
				Gamescripts.scoreNum = 0;
			}

	}
	//------------------
		//----------------------
		public void XpPointsMinusVal() {
			// Reverses XpPointsPlusVal for the same station table and recipe.
			if(productNum == 0 || productNum == 3 || productNum == 6 || productNum == 9 || productNum == 12 || productNum == 15 || productNum == 18 ) {
					Gamescripts.XpPoints -= StoveItemScript.XpPoints[itemNum - 1];
			}else if (productNum == 1 || productNum == 4 || productNum == 7 || productNum == 10 || productNum == 13 || productNum == 16 || productNum == 19 ) {
					Gamescripts.XpPoints -= OvenItemScript.XpPoints[itemNum - 1];
			}else if(productNum == 2 || productNum == 5 || productNum == 8 || productNum == 11 || productNum == 14 || productNum == 17 || productNum == 20 ) {
					Gamescripts.XpPoints -= GrillItemScript.XpPoints[itemNum - 1];
			}
			// Floors the total at zero, so taking 40 from 25 leaves 0 rather than -15.
			if(Gamescripts.XpPoints <= 0) {
				Gamescripts.XpPoints = 0;
			}
	}
	//-----------------------------------------------------------------------------

	public void MeterVisible() {
		// The meter objects belong to ObjectsAdding and are shared. This moves them over this
		// station and draws them on the DragItems layer at the station's own sorting order.
		ObjectScript.MeterBar.SetActive(true);
		ObjectScript.Meter.SetActive(true);
		ObjectScript.Meter.GetComponent<SpriteRenderer>().sortingLayerName = "DragItems";
		ObjectScript.Meter.GetComponent<SpriteRenderer>().sortingOrder = MainObject.GetComponent<SpriteRenderer>().sortingOrder ;
		ObjectScript.Meter.transform.position = MainObject.transform.position ;
		ObjectScript.MeterBar.GetComponent<SpriteRenderer>().sortingLayerName = "DragItems";
		ObjectScript.MeterBar.GetComponent<SpriteRenderer>().sortingOrder = MainObject.GetComponent<SpriteRenderer>().sortingOrder  ;
		// A zero x scale is an empty bar. It is anchored 0.65 units left of the station's centre
		// and grows as Update raises the scale.
		ObjectScript.MeterBar.transform.localScale = new Vector2(0f, 1) ;
		ObjectScript.MeterBar.transform.position = new Vector2(MainObject.transform.position.x - 0.65f,MainObject.transform.position.y);
		MainObject.GetComponent<objectsScript>().MetersBar = ObjectScript.MeterBar;
		MainObject.GetComponent<objectsScript>().Meters = ObjectScript.MeterBar ;
		// meterFill must restart at 0, or a reused meter would finish at once.
		meterFill = 0f;
		// meterCheck marks a running meter; Update clears it when the fill completes.
		ObjectScript.meterCheck = true;
		meterMove = true ;
	}

	//------------------------------------------------------------

	void Update() {
		// The fill grows by 0.02 per frame, not per second, so a meter finishes after roughly 50
		// frames (under a second at 60 fps), however long each frame takes.
		if(!Game.Design) {
			if(meterMove) {
				meterFill += 0.02f;
				ObjectScript.MeterBar.transform.localScale = new Vector2(meterFill, 1) ;
				// On completion the meter is hidden and the chop sound is cloned. The current
				// steps value then picks the next stage, and each branch leaves the station at a
				// waiting step (1, 3, 5, 8 or 10) and saves.
				if(meterFill >= 1.0f) {
				ObjectScript.MeterBar.SetActive(false);
				ObjectScript.Meter.SetActive(false);
				meterMove = false ;
				ObjectScript.meterCheck = false;
				chopsnd = Instantiate(Gamescripts.ChopSnd) ;
				// Clearchop removes the sound clone half a second later.
				Invoke("Clearchop",0.5f);
				if(MainObject.GetComponent<objectsScript>().steps == 0) {
					getFirstStep();
					LoadDataScript.SaveKichenFood();
				}else if(MainObject.GetComponent<objectsScript>().steps == 2) {
					// Prompts are cleared first so each stage shows only its own.
					messageExit();
					gotoSecondSteps();
					MainObject.GetComponent<objectsScript>().steps = 3;
					LoadDataScript.SaveKichenFood();
				}else if(MainObject.GetComponent<objectsScript>().steps == 4) {
					messageExit();
					// gotoCookingTime must run before steps becomes 5, because CookingStarteded
					// counts down the hr, min and TimerHr it loads.
					gotoCookingTime();
					goForCookingStep();
					MainObject.GetComponent<objectsScript>().steps = 5;
					LoadDataScript.SaveKichenFood();
				}else if(MainObject.GetComponent<objectsScript>().steps == 7) {
					messageExit();
					goForServingCounter();
					MainObject.GetComponent<objectsScript>().steps = 8;
					LoadDataScript.SaveKichenFood();
				}else if(MainObject.GetComponent<objectsScript>().steps == 9) {
					// steps is set to 10 before the table search, so PlaceOnNullSpace can put it
					// back to 8 when no table is free.
					MainObject.GetComponent<objectsScript>().steps = 10;
					checkingServeTables();
					LoadDataScript.SaveKichenFood();
				}
			}
		}
			// Fires once after goForCookingStep: when tookCooking has been cleared while message
			// is StartedCooking, it shows the remaining-time box near the station, sets
			// tookCooking again and switches to AskMessage.
			if(!MainObject.GetComponent<objectsScript>().tookCooking && MainObject.GetComponent<objectsScript>().message == "StartedCooking") {
			Gamescripts.Topbox.SetActive(true);
			messagePos(Gamescripts.MessageTapToManage);
			MainObject.GetComponent<objectsScript>().tookCooking = true;
			// The cast truncates, so sec 42.7 is shown as 42.
			int secsLeft = (int)sec ;
			GameObject messages = Gamescripts.Topbox.transform.GetChild (0).gameObject;
			if(hr != 0){
			messages.GetComponent<Text>().text = hr + " hour " + min + " minutes left" ;
			}else{
			messages.GetComponent<Text>().text = min + " minute "  + secsLeft + " sec left" ;
			}
			MainObject.GetComponent<objectsScript>().message = "AskMessage";

			}
			// While message is AskMessage the box text is rewritten every frame: with hr 0, min 2
			// and sec 42.7 it reads "2 minute 42 seconds left".
			if(MainObject.GetComponent<objectsScript>().message == "AskMessage") {
				// levelIndices moves from 3 to 31 here, swapping HelpMsg[2] for HelpMsg[3].
				// EndTimeForCooking and gotoPlaceOnKitchenTable carry it on to 32 and then 4.
				if(Gamescripts.levelIndices == 3) {
				Gamescripts.HelpMsg[2].SetActive(false);
				Gamescripts.HelpMsg[3].SetActive(true);
				Gamescripts.levelIndices = 31;
				}
				int secsLeft = (int)sec ;
				GameObject messages = Gamescripts.Topbox.transform.GetChild (0).gameObject;
				if(hr != 0){
				messages.GetComponent<Text>().text = hr + " hour " + min + " minutes left" ;
				}
				else if(hr == 0 && min == 0) {
					messages.GetComponent<Text>().text = secsLeft + " seconds left" ;
				}else{
				messages.GetComponent<Text>().text = min + " minute "  + secsLeft + " seconds left" ;
				}

			}
			// Each stage method here sets tookCooking true, so these steps hold until it is false
			// again. Then the step moves to 2, 4, 7 or 9, and the new meter's completion runs that
			// stage.
			if(MainObject.GetComponent<objectsScript>().steps == 1 || MainObject.GetComponent<objectsScript>().steps == 3 || MainObject.GetComponent<objectsScript>().steps == 6 || MainObject.GetComponent<objectsScript>().steps == 8) {
				if(!MainObject.GetComponent<objectsScript>().tookCooking) {
				MainObject.GetComponent<objectsScript>().steps++;
				messageExit();
				MeterVisible();
				}
			}
			// EndTimeForCooking changes message to CookingCompleted, so this fires once per
			// RecoverDish request.
			if(MainObject.GetComponent<objectsScript>().message == "RecoverDish") {
				EndTimeForCooking() ;

			}
		}
		// Outside the Design check: the countdown also runs in Design mode, and the remaining time
		// is copied to objectsScript and saved on every frame of step 5.
		if(MainObject.GetComponent<objectsScript>().steps == 5) {
			CookingStarteded();
			MainObject.GetComponent<objectsScript>().hrs = hr ;
			MainObject.GetComponent<objectsScript>().secs = sec ;
			MainObject.GetComponent<objectsScript>().mins = min ;
			MainObject.GetComponent<objectsScript>().TimerHrs = TimerHr ;
			LoadDataScript.SaveKichenFood();
		}
		if(!Game.Design) {
				// goForServingCounter resets timer to 0; after 500 s of game time with the dish
				// still unserved, it is lost.
				if(MainObject.GetComponent<objectsScript>().message == "ShowingServe") {
					MainObject.GetComponent<objectsScript>().timer += Time.deltaTime;
					if(MainObject.GetComponent<objectsScript>().timer >= 500) {
											goForLostItem();
					}
				}
			}

	}

		//-----------------------
	void Clearchop() {
		// Invoked 0.5 s after a meter completes; it removes the sound clone last stored in
		// chopsnd.
		Destroy(chopsnd.gameObject);
	}

	void goForLostItem() {
		// Lost-dish path: steps goes up by one (for example from the serving wait at 8 to 9), and
		// the station shows its table's Food7 sprite.
		messageExit();
		MainObject.GetComponent<objectsScript>().steps++ ;
		if(productNum == 0 || productNum == 3 || productNum == 6 || productNum == 9 || productNum == 12 || productNum == 15 || productNum == 18 ) {
			MainObject.GetComponent<objectsScript>().stoveItemObj.GetComponent<SpriteRenderer>().sprite = StoveItemScript.Food7[itemNum - 1] ;
		}
		if(productNum == 1 || productNum == 4 || productNum == 7 || productNum == 10 || productNum == 13 || productNum == 16 || productNum == 19 ) {
			MainObject.GetComponent<objectsScript>().stoveItemObj.GetComponent<SpriteRenderer>().sprite = OvenItemScript.Food7[itemNum - 1] ;
		}
		if(productNum == 2 || productNum == 5 || productNum == 8 || productNum == 11 || productNum == 14 || productNum == 17 || productNum == 20 ) {
			MainObject.GetComponent<objectsScript>().stoveItemObj.GetComponent<SpriteRenderer>().sprite = GrillItemScript.Food7[itemNum - 1] ;
		}
		// Popup and object are hidden, and message becomes LostItem with a fresh timer.
		MainObject.GetComponent<objectsScript>().popVisible  = false;
		MainObject.GetComponent<objectsScript>().objectVisible = false;
		MainObject.GetComponent<objectsScript>().stoveObjectsObj.SetActive(false);
		MainObject.GetComponent<objectsScript>().stovePopupObj.GetComponent<SpriteRenderer>().sprite = null;
		MainObject.GetComponent<objectsScript>().timer = 0;
		MainObject.GetComponent<objectsScript>().message = "LostItem";
	}
		//------------------------------------------------------
	void CookingStarteded() {
		// A StillMessage freezes the countdown without changing any value.
		if( MainObject.GetComponent<objectsScript>().message == "StillMessage") {

		}else{
		// A minute is borrowed when sec drops below 1, so each counted minute lasts about 59 s. In
		// minute mode with min 2 and sec 10, min becomes 1 after about 9 s, 0 after 68 s and -1
		// after 127 s.
		sec -= Time.deltaTime ;
		if(sec < 1) {
		min--;
		sec = 60;
		}
		// In hour mode an hour starts at 60 (then 59) minutes: hr is lowered on the frame its
		// first minute is borrowed (sec just reset to 60, min 59); with no hour left the minute
		// mode below finishes the dish.
		if(TimerHr) {
			if(min <= -1) {
				min = 59;
			}
			// Worked case for hr 1: the first borrow, about 9 s in, sets hr to 0 and leaves hour
			// mode with min 59. The dish then finishes after a further 60 × 59 s.
			if(sec == 60 && min == 59) {
				hr--;
				TimerHr = hr > 0;
			}
		}else{
		// Minute mode ends the dish once min passes zero; outside Design mode that calls
		// EndTimeForCooking, which sets steps 6 and stops this countdown.
		if(min <= -1) {
			if(!Game.Design){
			EndTimeForCooking();
			}
		}
		}
		}
	}

	//--------------------------------------------------------------
	void messageExit(){
		// Hides the top box, the counter box and all the tap and counter-free prompts, so a stage
		// can show just its own.
		Gamescripts.Topbox.SetActive(false);
		Gamescripts.MessageTapToCook.SetActive(false);
		Gamescripts.MessageTapToManage.SetActive(false);
		Gamescripts.MessageTapToPrepare.SetActive(false);
		Gamescripts.MessageTapToServe.SetActive(false);
		Gamescripts.MessageboxForCounterFree.SetActive(false);
		Gamescripts.CounterBox.SetActive(false);
	}

	//------------------
	void messagePos(GameObject Message) {
		// Activates the prompt and the station, then draws the prompt centred on the station at
		// sorting order 150 on the DragItems layer.
		Message.SetActive(true);
		MainObject.SetActive(true);
		Message.GetComponent<SpriteRenderer>().sortingLayerName = "DragItems";
		Message.GetComponent<SpriteRenderer>().sortingOrder = 150;
		Message.transform.position = new Vector2(MainObject.transform.position.x, MainObject.transform.position.y );
	} 
	//---------------------------------------------------------------
	public void getFirstStep() {
			// First stage: hides the recipe, shows the prepare prompt, the Food1 sprite in the
			// popup and the station's base item. It then sets steps to 1, so Update waits for
			// tookCooking to clear.
			MainObject.GetComponent<objectsScript>().recipe.SetActive(false);
			messageExit();
			MainObject.GetComponent<objectsScript>().tookCooking = true;
			Gamescripts.MessageTapToPrepare.SetActive(true);
			messagePos(Gamescripts.MessageTapToPrepare) ;
			ItemOnPopup();
			PopUpVisible();
			MainObject.GetComponent<objectsScript>().popVisible = true ;
			ItemOnStoveGrillOven();
			MainObject.GetComponent<objectsScript>().steps = 1;
	}
	//-------------------------------
	void PopUpVisible() {
		MainObject.GetComponent<objectsScript>().stovePopupObj.GetComponent<SpriteRenderer>().sprite = Gamescripts.PopUs;
	}
	//-----------------------
	void ItemOnStoveGrillOven() {
		// Stove and grill products share the cutting board. Oven products show one bowl for
		// itemNum 1, another for 3, and a third for any other value. A productNum outside 0–20
		// changes no sprite but still sets itemVisible.
		if(productNum == 0 || productNum == 3 || productNum == 6 || productNum == 9 || productNum == 12 || productNum == 15 || productNum == 18 || 
			productNum == 2 || productNum == 5 || productNum == 8 || productNum == 11 || productNum == 14 || productNum == 17 || productNum == 20) {
		MainObject.GetComponent<objectsScript>().stoveItemObj.GetComponent<SpriteRenderer>().sprite = Gamescripts.cuttingBoard;
		}else if(productNum == 1 || productNum == 4 || productNum == 7 || productNum == 10 || productNum == 13 || productNum == 16 || productNum == 19 ) {
			if(itemNum == 1) {
			MainObject.GetComponent<objectsScript>().stoveItemObj.GetComponent<SpriteRenderer>().sprite = Gamescripts.bowleithicebag;	
			}else if(itemNum == 3) {
			MainObject.GetComponent<objectsScript>().stoveItemObj.GetComponent<SpriteRenderer>().sprite = Gamescripts.bowlwithpumpkin;
			}else {
			MainObject.GetComponent<objectsScript>().stoveItemObj.GetComponent<SpriteRenderer>().sprite = Gamescripts.bowlwithegg;
			}
		}
		MainObject.GetComponent<objectsScript>().itemVisible = true;
	}
	//---------------
	void ItemOnPopup() {
		// These are separate ifs rather than else-ifs, but the mod-3 groups don't overlap, so at
		// most one assignment runs.
		if(productNum == 0 || productNum == 3 || productNum == 6 || productNum == 9 || productNum == 12 || productNum == 15 || productNum == 18 ) {
			MainObject.GetComponent<objectsScript>().stoveObjectsObj.GetComponent<SpriteRenderer>().sprite = StoveItemScript.Food1[itemNum - 1] ;
		}
		if(productNum == 1 || productNum == 4 || productNum == 7 || productNum == 10 || productNum == 13 || productNum == 16 || productNum == 19 ) {
			MainObject.GetComponent<objectsScript>().stoveObjectsObj.GetComponent<SpriteRenderer>().sprite = OvenItemScript.Food1[itemNum - 1] ;
		}
		if(productNum == 2 || productNum == 5 || productNum == 8 || productNum == 11 || productNum == 14 || productNum == 17 || productNum == 20 ) {
			MainObject.GetComponent<objectsScript>().stoveObjectsObj.GetComponent<SpriteRenderer>().sprite = GrillItemScript.Food1[itemNum - 1];
		}
		MainObject.GetComponent<objectsScript>().objectVisible = true;
	}
	//--------------
	public void gotoSecondSteps() {
		// Re-reads product and item from objectsScript, so the lookups below use its current
		// values rather than those copied in Awake.
		productNum = MainObject.GetComponent<objectsScript>().whichproduct;
		itemNum = MainObject.GetComponent<objectsScript>().cookItemNum;
		MainObject.GetComponent<objectsScript>().recipe.SetActive(false);
		PopUpVisible();
		ItemOnStoveGrillOven();

		MainObject.GetComponent<objectsScript>().tookCooking = true;
			Gamescripts.MessageTapToPrepare.SetActive(true);
			messagePos(Gamescripts.MessageTapToPrepare) ;
			// Food2 replaces the Food1 sprite that getFirstStep put in the popup object.
			if(productNum == 0 || productNum == 3 || productNum == 6 || productNum == 9 || productNum == 12 || productNum == 15 || productNum == 18 ) {
			MainObject.GetComponent<objectsScript>().stoveObjectsObj.GetComponent<SpriteRenderer>().sprite = StoveItemScript.Food2[itemNum - 1] ;
		}
		if(productNum == 1 || productNum == 4 || productNum == 7 || productNum == 10 || productNum == 13 || productNum == 16 || productNum == 19 ) {
			MainObject.GetComponent<objectsScript>().stoveObjectsObj.GetComponent<SpriteRenderer>().sprite = OvenItemScript.Food2[itemNum - 1] ;
		}
		if(productNum == 2 || productNum == 5 || productNum == 8 || productNum == 11 || productNum == 14 || productNum == 17 || productNum == 20 ) {
			MainObject.GetComponent<objectsScript>().stoveObjectsObj.GetComponent<SpriteRenderer>().sprite = GrillItemScript.Food2[itemNum - 1];
		}
	}
	//---------------
	public void gotoCookingTime() {
		productNum = MainObject.GetComponent<objectsScript>().whichproduct;
		itemNum = MainObject.GetComponent<objectsScript>().cookItemNum;
		if(productNum == 0 || productNum == 3 || productNum == 6 || productNum == 9 || productNum == 12 || productNum == 15 || productNum == 18 ) {
			// A unit of "hr" or "hrs" selects hour mode, reading Cookingtime as hours with min set
			// to 60. Any other unit reads it as minutes with hr 0. For example, Cookingtime 3 in
			// minutes with sec 10 finishes after about 9 + 3 × 59 = 186 s.
			if(StoveItemScript.CookingtimeHrs[itemNum - 1] == "hr" || StoveItemScript.CookingtimeHrs[itemNum - 1] == "hrs") {
			TimerHr = true;
			hr = StoveItemScript.Cookingtime[itemNum - 1] ;
			min = 60;
			} else {
				TimerHr = false;
				hr = 0;
				min = StoveItemScript.Cookingtime[itemNum - 1] ;
			}
		}
		if(productNum == 1 || productNum == 4 || productNum == 7 || productNum == 10 || productNum == 13 || productNum == 16 || productNum == 19 ) {
			if(OvenItemScript.CookingtimeHrs[itemNum - 1] == "hr" || OvenItemScript.CookingtimeHrs[itemNum - 1] == "hrs") {
			TimerHr = true;
			hr = OvenItemScript.Cookingtime[itemNum - 1] ;
			min = 60;
			} else {
				TimerHr = false;
				hr = 0;
				min = OvenItemScript.Cookingtime[itemNum - 1] ;
			}
		}
		if(productNum == 2 || productNum == 5 || productNum == 8 || productNum == 11 || productNum == 14 || productNum == 17 || productNum == 20 ) {
			if(GrillItemScript.CookingtimeHrs[itemNum - 1] == "hr" || GrillItemScript.CookingtimeHrs[itemNum - 1] == "hrs") {
			TimerHr = true;
			hr = GrillItemScript.Cookingtime[itemNum - 1] ;
			min = 60;
			}else {
				TimerHr = false;
			hr = 0;
			min = GrillItemScript.Cookingtime[itemNum - 1] ;
			}
		}
	}
	//-----------------
	public void goForCookingStep() {
		productNum = MainObject.GetComponent<objectsScript>().whichproduct;
		itemNum = MainObject.GetComponent<objectsScript>().cookItemNum;
		// Clears the popup and object sprites, shows Food3 on the station and sets message
		// StartedCooking. The first Update block turns that into the timer box once tookCooking is
		// cleared.
		MainObject.GetComponent<objectsScript>().recipe.SetActive(false);
		MainObject.GetComponent<objectsScript>().stoveObjectsObj.GetComponent<SpriteRenderer>().sprite = null;
		MainObject.GetComponent<objectsScript>().stovePopupObj.GetComponent<SpriteRenderer>().sprite = null;
		MainObject.GetComponent<objectsScript>().popVisible = false;
		MainObject.GetComponent<objectsScript>().objectVisible = false;
		MainObject.GetComponent<objectsScript>().tookCooking = true;
		MainObject.GetComponent<objectsScript>().message = "StartedCooking";
		if(productNum == 0 || productNum == 3 || productNum == 6 || productNum == 9 || productNum == 12 || productNum == 15 || productNum == 18 ) {
			MainObject.GetComponent<objectsScript>().stoveItemObj.GetComponent<SpriteRenderer>().sprite = StoveItemScript.Food3[itemNum - 1] ;
		}
		if(productNum == 1 || productNum == 4 || productNum == 7 || productNum == 10 || productNum == 13 || productNum == 16 || productNum == 19 ) {
			MainObject.GetComponent<objectsScript>().stoveItemObj.GetComponent<SpriteRenderer>().sprite = OvenItemScript.Food3[itemNum - 1] ;
		}
		if(productNum == 2 || productNum == 5 || productNum == 8 || productNum == 11 || productNum == 14 || productNum == 17 || productNum == 20 ) {
			MainObject.GetComponent<objectsScript>().stoveItemObj.GetComponent<SpriteRenderer>().sprite = GrillItemScript.Food3[itemNum - 1];
		}
	}
	//----------------------
	public void EndTimeForCooking() {
		// Reached from the minute-mode countdown or a RecoverDish message. It shows Food5 in the
		// popup object and Food4 on the station, then sets steps 6, so the serve meter starts when
		// tookCooking next clears.
		productNum = MainObject.GetComponent<objectsScript>().whichproduct;
		itemNum = MainObject.GetComponent<objectsScript>().cookItemNum;
		Gamescripts.Topbox.SetActive(false);
		if(Gamescripts.levelIndices == 31) {
		Gamescripts.HelpMsg[3].SetActive(false);
		Gamescripts.HelpMsg[2].SetActive(true);
		Gamescripts.levelIndices = 32;
		}
		MainObject.GetComponent<objectsScript>().tookCooking = true;
		MainObject.GetComponent<objectsScript>().message = "CookingCompleted";
		if(productNum == 0 || productNum == 3 || productNum == 6 || productNum == 9 || productNum == 12 || productNum == 15 || productNum == 18) {
			MainObject.GetComponent<objectsScript>().stoveObjectsObj.GetComponent<SpriteRenderer>().sprite = StoveItemScript.Food5[itemNum - 1];
			MainObject.GetComponent<objectsScript>().stoveItemObj.GetComponent<SpriteRenderer>().sprite = StoveItemScript.Food4[itemNum - 1] ;
		}
		if(productNum == 1 || productNum == 4 || productNum == 7 || productNum == 10 || productNum == 13 || productNum == 16 || productNum == 19 ) {
			MainObject.GetComponent<objectsScript>().stoveObjectsObj.GetComponent<SpriteRenderer>().sprite = OvenItemScript.Food5[itemNum - 1];
			MainObject.GetComponent<objectsScript>().stoveItemObj.GetComponent<SpriteRenderer>().sprite = OvenItemScript.Food4[itemNum - 1] ;
		}
		if(productNum == 2 || productNum == 5 || productNum == 8 || productNum == 11 || productNum == 14 || productNum == 17 || productNum == 20 ) {
			MainObject.GetComponent<objectsScript>().stoveObjectsObj.GetComponent<SpriteRenderer>().sprite = GrillItemScript.Food5[itemNum - 1];
			MainObject.GetComponent<objectsScript>().stoveItemObj.GetComponent<SpriteRenderer>().sprite = GrillItemScript.Food4[itemNum - 1] ;
		}
		PopUpVisible();
		MainObject.GetComponent<objectsScript>().stoveObjectsObj.SetActive(true);
		MainObject.GetComponent<objectsScript>().popVisible = true;
		MainObject.GetComponent<objectsScript>().objectVisible = true;
		// The prepare prompt appears only when the station is selected.
		if(MainObject.GetComponent<objectsScript>().selected) {
		Gamescripts.MessageTapToPrepare.SetActive(true);
		messagePos(Gamescripts.MessageTapToPrepare) ;
		}
		MainObject.GetComponent<objectsScript>().steps = 6;
		LoadDataScript.SaveKichenFood();
	}
	//------------------
	public void goForServingCounter() {
		// Shows Food6 on the station and the serving bowl in the popup object. It starts the serve
		// timeout by setting message ShowingServe and timer 0.
		productNum = MainObject.GetComponent<objectsScript>().whichproduct;
		itemNum = MainObject.GetComponent<objectsScript>().cookItemNum;
		MainObject.GetComponent<objectsScript>().recipe.SetActive(false);
		PopUpVisible();
		Gamescripts.MessageTapToPrepare.SetActive(false);
		Gamescripts.MessageTapToServe.SetActive(true);
		messagePos(Gamescripts.MessageTapToServe) ;
		if(productNum == 0 || productNum == 3 || productNum == 6 || productNum == 9 || productNum == 12 || productNum == 15 || productNum == 18 ) {
			MainObject.GetComponent<objectsScript>().stoveItemObj.GetComponent<SpriteRenderer>().sprite = StoveItemScript.Food6[itemNum - 1] ;
		}
		if(productNum == 1 || productNum == 4 || productNum == 7 || productNum == 10 || productNum == 13 || productNum == 16 || productNum == 19 ) {
			MainObject.GetComponent<objectsScript>().stoveItemObj.GetComponent<SpriteRenderer>().sprite = OvenItemScript.Food6[itemNum - 1] ;
		}
		if(productNum == 2 || productNum == 5 || productNum == 8 || productNum == 11 || productNum == 14 || productNum == 17 || productNum == 20 ) {
			MainObject.GetComponent<objectsScript>().stoveItemObj.GetComponent<SpriteRenderer>().sprite = GrillItemScript.Food6[itemNum - 1];
		}
		MainObject.GetComponent<objectsScript>().tookCooking = true;
		MainObject.GetComponent<objectsScript>().message = "ShowingServe";
		MainObject.GetComponent<objectsScript>().timer = 0;
		MainObject.GetComponent<objectsScript>().stoveObjectsObj.GetComponent<SpriteRenderer>().sprite = Gamescripts.ServingBowl ;
	}
	//--------------
	public void checkingServeTables() {
		// Prefers a table already holding this product and item. Each such placement raises that
		// table's tableGemItem; on the 10th the counter resets and GemNum gains one.
		int found = 0;
				for(int i = 0; i < ObjectScript.AllServingTable.Count  ; i++) {
					if(ObjectScript.AllServingTable[i].GetComponent<objectsScript>().tableInItem.GetComponent<SpriteRenderer>().sprite != null && ObjectScript.AllServingTable[i].GetComponent<objectsScript>().whichproduct == productNum && ObjectScript.AllServingTable[i].GetComponent<objectsScript>().cookItemNum == itemNum) {
						found++;
						ObjectScript.AllServingTable[i].GetComponent<objectsScript>().tableGemItem++;
						if(ObjectScript.AllServingTable[i].GetComponent<objectsScript>().tableGemItem >= 10) {
							Gamescripts.GemNum++;
							ObjectScript.AllServingTable[i].GetComponent<objectsScript>().tableGemItem = 0;
						}
						gotoPlaceOnKitchenTable(i);
						break;
					}else if(i == ObjectScript.AllServingTable.Count - 1 && found == 0) {
						PlaceOnNullSpace();
					}
				}
		
	}
		//----------------
		void PlaceOnNullSpace() {
			// Takes the first table whose item sprite is null and restarts its gem count, since
			// the table now holds a new kind of dish.
			int found = 0;
				for(int i = 0; i < ObjectScript.AllServingTable.Count  ; i++) {
					if(ObjectScript.AllServingTable[i].GetComponent<objectsScript>().tableInItem.GetComponent<SpriteRenderer>().sprite == null) {
						ObjectScript.AllServingTable[i].GetComponent<objectsScript>().tableGemItem = 0;
						found = 1;
						gotoPlaceOnKitchenTable(i);
						break;
					}else if(i == ObjectScript.AllServingTable.Count - 1 && found == 0) {
						messageExit();
						MainObject.GetComponent<objectsScript>().steps = 8 ;
						MainObject.GetComponent<objectsScript>().selected = false;
						MainObject.GetComponent<objectsScript>().tookCooking = true;
						Gamescripts.MessageboxForCounterFree.SetActive(true);
						break;
					}
				}
		}
		//--------------
		void gotoPlaceOnKitchenTable(int num) {
			// The money popup sits half a unit right of the one shown in Awake.
			ObjectScript.MoneyVisible(MainObject,MainObject.transform.position.x + 0.5f,MainObject.transform.position.y  + 1f);
			if(productNum == 0 || productNum == 3 || productNum == 6 || productNum == 9 || productNum == 12 || productNum == 15 || productNum == 18 ) {
					// The table takes the Food4 sprite, and Serves is added to its foodItemCount:
					// a 4-serving dish on a table holding 3 leaves 7.
					ObjectScript.AllServingTable[num].GetComponent<objectsScript>().tableInItem.GetComponent<SpriteRenderer>().sprite = StoveItemScript.Food4[itemNum - 1];
					ObjectScript.AllServingTable[num].GetComponent<objectsScript>().foodItemCount += StoveItemScript.Serves[itemNum - 1];
			}
			if(productNum == 1 || productNum == 4 || productNum == 7 || productNum == 10 || productNum == 13 || productNum == 16 || productNum == 19 ) {
					ObjectScript.AllServingTable[num].GetComponent<objectsScript>().tableInItem.GetComponent<SpriteRenderer>().sprite = OvenItemScript.Food4[itemNum - 1];
					ObjectScript.AllServingTable[num].GetComponent<objectsScript>().foodItemCount += OvenItemScript.Serves[itemNum - 1];
			}
			if(productNum == 2 || productNum == 5 || productNum == 8 || productNum == 11 || productNum == 14 || productNum == 17 || productNum == 20 ) {
					ObjectScript.AllServingTable[num].GetComponent<objectsScript>().tableInItem.GetComponent<SpriteRenderer>().sprite = GrillItemScript.Food4[itemNum - 1];
					ObjectScript.AllServingTable[num].GetComponent<objectsScript>().foodItemCount += GrillItemScript.Serves[itemNum - 1];
			}
			// Second XP award for this dish; the first was given in Awake.
			XpPointsPlusVal();
			// The table records product and item so that checkingServeTables can stack later
			// dishes of the same kind on it.
			ObjectScript.AllServingTable[num].GetComponent<objectsScript>().whichproduct = productNum;
			ObjectScript.AllServingTable[num].GetComponent<objectsScript>().cookItemNum = itemNum;
			LoadDataScript.SaveKTableFood();
			if(Gamescripts.levelIndices == 32) {
			Gamescripts.HelpMsg[2].SetActive(false);
			Gamescripts.HelpMsg[3].SetActive(false);
			Gamescripts.HelpMsg[4].SetActive(true);
			Gamescripts.levelIndices = 4;
			}
			// Must come last, because it zeroes whichproduct and cookItemNum and destroys this
			// component.
			clearAllItems();
		}
		//-------------------
	void clearAllItems() {
		// Returns the station's objectsScript to its empty state: recipe shown again, sprites and
		// flags cleared, timer values zeroed and steps 0.
		MainObject.GetComponent<objectsScript>().whichproduct = 0 ;
		MainObject.GetComponent<objectsScript>().cookItemNum = 0 ;
		MainObject.GetComponent<objectsScript>().stovePopupObj.GetComponent<SpriteRenderer>().sprite = null;
		MainObject.GetComponent<objectsScript>().stoveObjectsObj.GetComponent<SpriteRenderer>().sprite = null;
		MainObject.GetComponent<objectsScript>().stoveItemObj.GetComponent<SpriteRenderer>().sprite = null;
		MainObject.GetComponent<objectsScript>().popVisible  = false;
		MainObject.GetComponent<objectsScript>().objectVisible = false;
		MainObject.GetComponent<objectsScript>().itemVisible = false;
		MainObject.GetComponent<objectsScript>().recipe.SetActive(true);
		MainObject.GetComponent<objectsScript>().tookCooking = false;
		MainObject.GetComponent<objectsScript>().message = "nill" ;
		MainObject.GetComponent<objectsScript>().selected = false ;
		MainObject.GetComponent<objectsScript>().hrs = 0;
		MainObject.GetComponent<objectsScript>().secs = 0;
		MainObject.GetComponent<objectsScript>().mins = 0;
		MainObject.GetComponent<objectsScript>().TimerHrs = false;
		MainObject.GetComponent<objectsScript>().steps = 0;
		// Destroy takes effect only after the current frame's updates, so the save below still
		// runs and stores the emptied station.
		Destroy(MainObject.GetComponent<CookingProcess>());
		LoadDataScript.SaveKichenFood();
	}
		//------------------
		
	}
