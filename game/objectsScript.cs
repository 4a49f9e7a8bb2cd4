/*
 * Holds per-object state for placed furniture, with public fields only and no behaviour.
 * VacancyScript reads oldRow and oldCol to match chairs to tables and writes tableName.
 * TouchScript clears selected on stoves and sets message on kitchen tables.
 */
using UnityEngine;
using UnityEngine.UI;


public class objectsScript : MonoBehaviour
{
    public int oldRow;
    public int oldCol;
    public int arrayValue;
    public Vector2 originalPoint;
    public string Pos;
    /// <summary>
    /// VacancyScript sets this to the table a chair faces when it finds one.
    /// </summary>
    public  GameObject tableName;
    public GameObject chairback;
    public bool stovefree;
    public bool tookCooking;
    /* burners and attach places (Stove): a stove has burners one, two and thr (stoveNum 0-2) */
    public string Positionx;
    public int stoveNum;
    public bool MoreToCook;
    public int burnerCount = 3;
    public int Indices;
    public int tableEmpty;
    public int tableEmptyCount;
    public Text posKtable;
    
    /***************Meters**************/
    public GameObject Meters;
    public GameObject MetersBar;
    public  int whichproduct;
    public  int cookItemNum;
    public int tableGemItem;
    public GameObject PopUp;
    public GameObject CookObject;
    public GameObject tableInItem;
    public GameObject TopPopup;
    public bool selected;
    /// <summary>
    /// TouchScript writes "nill" here when another kitchen table or a stove is tapped.
    /// </summary>
    public string message;
    public GameObject stovePopupObj;
    public GameObject stoveItemObj;
    public GameObject stoveObjectsObj;
    public bool popVisible;
    public bool itemVisible;
    public bool objectVisible;
    public GameObject recipe;
    public int steps;
    public float timer;
    public float foodItemCount;
    public float hrs;
    public float secs;
    public float mins;
    public bool TimerHrs;
    /* set when DesignbuttonProcess.DesignBtnClick lifts a room object */
    public bool movedRoom;
    public bool posMovementCheck;
    public bool inRemoveOldroom;
}
