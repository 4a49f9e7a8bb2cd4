/*
 * Handles a mouse release on the object carrying this script. It does nothing while the game is
 * paused, in design mode, or while either ObjectsAdding click restriction is set. A free stove
 * (clickstove and meterCheck both false) goes to checkinginStove, and a kitchen table goes to
 * checkingInKTable. A busy stove is ignored, and any other object closes the top box and the
 * message. Before handing off, each branch resets the previous selection: a kitchen table's
 * message is set to "nill", or a stove's selected flag is cleared.
 */
using UnityEngine;

public class TouchScript : MonoBehaviour
{
    private GameScript Gamescripts;
    private Swipe SwipeScript;
    private TileManager Game;
    private ObjectsAdding ObjectScript;
    private bool clickMouse;
    
    // Start is called before the first frame update
    void Start()
    {
	  // References are looked up by name only once, so these objects must already exist when Start
	  // runs.
	  SwipeScript = GameObject.Find("Main Camera").GetComponent<Swipe>();  
      Gamescripts = GameObject.Find("World").GetComponent<GameScript>();
      Game = GameObject.Find("World").GetComponent<TileManager>();
      ObjectScript = GameObject.Find("otherObjects").GetComponent<ObjectsAdding>();
     
    }
    void OnMouseUp()
    {
        if (!Gamescripts.Paused && !Game.Design && !ObjectScript.RestrictClick && !ObjectScript.RestrictClick1)
        {
            clickMouse = true;

            if ((gameObject.name == "fstove" || gameObject.name == "bstove") && !ObjectScript.clickstove && !ObjectScript.meterCheck)
            {
                if (ObjectScript.selectedObj != null)
                {
                    if (ObjectScript.selectedObj.name == "fktable" || ObjectScript.selectedObj.name == "bktable")
                    {
                        ObjectScript.selectedObj.GetComponent<objectsScript>().message = "nill";
                    }
                }
                Gamescripts.Topbox.SetActive(false);
                ObjectScript.checkinginStove(gameObject);
            }
            else if (gameObject.name == "fktable" || gameObject.name == "bktable")
            {
                // Tapping the already selected table again leaves its message as it is.
                if (ObjectScript.selectedObj != null && ObjectScript.selectedObj != gameObject)
                {
                    if (ObjectScript.selectedObj.name == "fktable" || ObjectScript.selectedObj.name == "bktable")
                    {
                        ObjectScript.selectedObj.GetComponent<objectsScript>().message = "nill";
                    }
                }
                if (ObjectScript.selectedObj != null)
                {
                    if (ObjectScript.selectedObj.name == "fstove" || ObjectScript.selectedObj.name == "bstove")
                    {
                        ObjectScript.selectedObj.GetComponent<objectsScript>().selected = false;
                        ObjectScript.messageExit();
                    }
                }
                ObjectScript.messageExit();
                Gamescripts.Topbox.SetActive(false);
                ObjectScript.checkingInKTable(gameObject);
            }
            else if (gameObject.name == "fstove" || gameObject.name == "bstove")
            {
                // A busy stove: the tap leaves everything as it is.
            }
            else
            {

                // With a stove previously selected, its selected flag is cleared before the
                // message closes.
                if(ObjectScript.selectedObj!=null)
                {
                    if (ObjectScript.selectedObj.name == "fstove" || ObjectScript.selectedObj.name == "bstove")
                    {
                        ObjectScript.selectedObj.GetComponent<objectsScript>().selected = false;
                    }
                }
                Debug.Log("goooo");
                Gamescripts.Topbox.SetActive(false);
                ObjectScript.messageExit();
            }
        }
    }
    
}
