/*
 * Sends clicks on the rotate, sell and store buttons to matching handlers on the "otherObjects"
 * object, each given the object currently held by the drag component. Start must run first to find
 * these components. Clicks do nothing while the game component on "World" reports Paused. The drag
 * component's clickCheckButtons flag is set true only for the length of each handler call.
 */
using UnityEngine;

public class GameButtonScript : MonoBehaviour {

	
	
	private Dragobjects dragScript; 
	private RotationObj rotateScript;  
	private SellItems sellScript; 
	private StoreScript storescript;
	private GameScript CustScript;

	void Start () {
		dragScript=GameObject.Find("otherObjects").GetComponent<Dragobjects>();
		rotateScript=GameObject.Find ("otherObjects").GetComponent<RotationObj> ();
		sellScript=GameObject.Find ("otherObjects").GetComponent<SellItems>();
		storescript=GameObject.Find ("otherObjects").GetComponent<StoreScript>();
		CustScript = GameObject.Find("World").GetComponent<GameScript>();
	}

	public void OnMouseDown()
	{
        if(!CustScript.Paused)
        {
            // The action is chosen by this button's GameObject name, so a button with any other
            // name does nothing when clicked.
            if (gameObject.name == "RotateBtn")
            {
                dragScript.clickCheckButtons = true;
                rotateScript.rotateFunc(dragScript.obj);
                dragScript.clickCheckButtons = false;
            }
            else if (gameObject.name == "SellBtn")
            {
                dragScript.clickCheckButtons = true;
                sellScript.SellFunc(dragScript.obj);
                dragScript.clickCheckButtons = false;
            }
            else if (gameObject.name == "StoreBtn")
            {
                dragScript.clickCheckButtons = true;
                storescript.StorFunc(dragScript.obj);
                dragScript.clickCheckButtons = false;
            }
        }
	}



}
