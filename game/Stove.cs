/*
 * Handles calls on stoves, kitchen tables and their attach places, choosing the action from the
 * GameObject's name. Attach places write into their parent's objectsScript and disable the
 * parent's collider. Stoves use up a burner and start ObjectsAdding.BurnCounter with their
 * position in AllObjectStove. Kitchen tables register as the table to receive food and may start
 * GameScript.ClearRecipes. Start fills Script and gamescript from the objects named otherObjects
 * and World, so the other methods rely on it having run.
 */
using UnityEngine;

public class Stove : MonoBehaviour {

	public ObjectsAdding Script;

	public GameScript gamescript;
	public Sprite burnerlitUp;



	void Start () {
		Script = GameObject.Find ("otherObjects").GetComponent<ObjectsAdding> ();
		gamescript = GameObject.Find ("World").GetComponent<GameScript> ();
	}
	
	// Update is called once per frame
	void Update () {



	}

	/// <summary>
	/// A name outside the handled ones does nothing.
	/// </summary>
	public void Cook1()
	{

		if (gameObject.transform.name == "fstoveAttachPlace" || gameObject.transform.name == "bstoveAttachPlace") {
			this.gameObject.transform.parent.GetComponent<objectsScript>().tookCooking=false;
			this.gameObject.transform.parent.GetComponent<objectsScript>().Positionx=gameObject.name;
			if (gameObject.name.Substring(0,3)=="one") {
				this.gameObject.transform.parent.GetComponent<objectsScript>().stoveNum=0;
			} else if (gameObject.name.Substring(0,3)=="two") {
				this.gameObject.transform.parent.GetComponent<objectsScript>().stoveNum=1;
			}else if (gameObject.name.Substring(0,3)=="thr") {
				this.gameObject.transform.parent.GetComponent<objectsScript>().stoveNum=2;
			}
			this.gameObject.transform.parent.GetComponent<Collider2D>().enabled=false;
		 

		} else if (gameObject.transform.name == "fstove" || gameObject.transform.name == "bstove") {




			if (gameObject.name.Substring (0, 3) == "one") {
				this.gameObject.GetComponent<objectsScript> ().stoveNum = 0;
			} else if (gameObject.name.Substring (0, 3) == "two") {
				this.gameObject.GetComponent<objectsScript> ().stoveNum = 1;
			} else if (gameObject.name.Substring (0, 3) == "thr") {
				this.gameObject.GetComponent<objectsScript> ().stoveNum = 2;
			}


			// A stove starts burning here only while MoreToCook is false. The search leaves ind at
			// the last match, or -1 if the stove is not in AllObjectStove, and passes it on as it
			// is.
			if (this.gameObject.GetComponent<objectsScript>().MoreToCook==false) 
			{
				// ind is this stove's index in AllObjectStove, or -1 when it is not there.
				int ind=-1;
				this.gameObject.GetComponent<objectsScript>().burnerCount-=1;
				for(int i=0;i<Script.AllObjectStove.Count;i++)
				{
					if(gameObject==Script.AllObjectStove[i])
					{
					  ind=i;
					}	
				}
				// The coroutine runs on this component, so Unity stops it if this stove is
				// destroyed or deactivated.
				StartCoroutine(Script.BurnCounter(gameObject.name, ind, this.gameObject.GetComponent<objectsScript> ().stoveNum));
			}	
	

		} else if (gameObject.transform.name == "ktableAttachPlace") {
	
			this.gameObject.transform.parent.GetComponent<objectsScript>().tookCooking=false;
			// Indices records which child of the table this attach place is, for example 0 for the
			// first child.
			this.gameObject.transform.parent.GetComponent<objectsScript> ().Indices = this.gameObject.transform.GetSiblingIndex ();
			this.gameObject.transform.parent.GetComponent<objectsScript> ().Positionx = gameObject.name;
			this.gameObject.transform.parent.GetComponent<Collider2D>().enabled=false;

		} else if (gameObject.transform.name == "fktable" || gameObject.transform.name == "bktable") {

				Script.tableToReceive = gameObject;


	       
			// Example: cookItemNum 2 with noServedFood 3 and tableEmpty 0 passes. A posKtable text
			// of 4 then gives 5, and with NoClients 6 and tableEmptyCount 1 the right side is also
			// 5, so recipes are cleared. int.Parse throws if the text is not a whole number.
			if (this.gameObject.GetComponent<objectsScript>().cookItemNum+1 == Script.noServedFood &&  gameObject.GetComponent<objectsScript>().tableEmpty == 0 ) {
				if ((int.Parse (gameObject.GetComponent<objectsScript> ().posKtable.text)+1) == (gamescript.NoClients-gameObject.GetComponent<objectsScript>().tableEmptyCount) ) {
					gamescript.StartCoroutine (gamescript.ClearRecipes ());
				}
			} 

		}
	}





/// <summary>
/// This is the same burner step as the stove branch of Cook1, but without the MoreToCook check, so
/// each call uses up a burner.
/// </summary>
public void Burning()
	{
		
      if (gameObject.name == "fstove" || gameObject.name == "bstove") {

			if (gameObject.name.Substring (0, 3) == "one") {
				this.gameObject.GetComponent<objectsScript> ().stoveNum = 0;
			} else if (gameObject.name.Substring (0, 3) == "two") {
				this.gameObject.GetComponent<objectsScript> ().stoveNum = 1;
			} else if (gameObject.name.Substring (0, 3) == "thr") {
				this.gameObject.GetComponent<objectsScript> ().stoveNum = 2;
			}

			
			this.gameObject.GetComponent<objectsScript> ().burnerCount -= 1;
				int ind = -1;
				for (int i = 0; i < Script.AllObjectStove.Count; i++) {
					if (gameObject == Script.AllObjectStove [i]) {
						ind = i;
					}	
				}

			// Like Cook1, this runs BurnCounter on this component with the last matching index, or
			// -1.
			StartCoroutine (Script.BurnCounter (gameObject.name, ind,this.gameObject.GetComponent<objectsScript> ().stoveNum));

		}

	}
}
