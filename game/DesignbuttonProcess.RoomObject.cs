/*
 * DesignBtnClick toggles a room object between lifted and dropped, and answers only when the gate
 * on keyValue or Script.righttxt lets it. The first click plays a sound, starts the shadow and
 * cell-tint coroutines, moves the object's entry in Script.otherObjects under the current room
 * when needed, and drops its entries from the old room's tracker. The second click clears
 * positionChangeClicked, which ends those coroutines. It then reads the object's tracked cell into
 * tar and tar1 and sets Game.NproMax to 1 when that cell is in a fixed set for the object's name
 * and the room's RoomNum, or to 0 otherwise. Finally it copies Game.NproMax into the current room
 * tracker's NProMax list.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A room object in design mode: DesignBtnClick lifts it and drops it again.
/// </summary>
public partial class DesignbuttonProcess : MonoBehaviour
{
	/// <summary>
	/// Its ObjectDesignTile1 tints the cells under the lifted object. That coroutine polls the
	/// positionChangeClicked of the DesignbuttonProcess on objScript's own object.
	/// </summary>
	public GridEntity objScript;
	/// <summary>
	/// Supplies righttxt, otherObjects with getIndex, displayobject and GameObjectinRoom.
	/// GameObjectinRoom is indexed by room number, and its trackObject holds the lists Np, NProw,
	/// NPcol and NProMax, which are matched up by index.
	/// </summary>
	public ObjectsAdding Script;
	public GameScript Gamecripts;
	GameObject world;

	/// <summary>
	/// The cell passed to ObjectDesignTile1 on pick-up. It is the saved cell unless the current
	/// room's tracker lists this object.
	/// </summary>
	public int row;
	public int col;
	GameObject DesignButtonImg;
	bool gameMode;


	public GameObject designPanel;
	/// <summary>
	/// True from the lift click until the drop click. Dragobject.Shadow keeps the shadow showing
	/// for as long as this is true.
	/// </summary>
	public bool positionChangeClicked;
	public GameObject NewRoomcheck;

public int oldRow; 
public int oldCol;
/// <summary>
/// tar is a row and tar1 a column, taken from NProw and NPcol on drop. Both are reset to 0 first,
/// so an object missing from a non-empty tracker is checked at (0, 0), which no listed cell
/// matches, and that gives NproMax 0 for a named object.
/// </summary>
public int tar; 
public int tar1; 

	public AudioClip buttonClick;


	public AudioSource audioSource;
	int keyValue;



		public GameObject SelObjCheckImg;
		GameObject AddingRoom;
		public GameObject RoomButton;
	public void DesignBtnClick()
	{
		AddingRoom = RoomButton.GetComponent<RoomChange> ().AddRoomClicked;
		NewRoomcheck = AddingRoom.GetComponent<CreateNewRoom> ().checkNewRoom;
		keyValue = DesignButtonImg.GetComponent<DesignButtonImg> ().intValue;
		// The click is accepted when keyValue is 1, when righttxt shows this object's name, or for
		// any object when righttxt shows "Greeter2".
		if (keyValue == 1 ||Script.righttxt.text == gameObject.name || Script.righttxt.text == "Greeter2" )
        {
		
			// The click sound plays on every accepted click, both on lift and on drop.
			audioSource = GetComponent<AudioSource>();
			audioSource.clip = buttonClick;
			audioSource.Play();
            if (positionChangeClicked == false)
            {
                positionChangeClicked = true;



				//if the current object is in the Empty tile then running the Empty tile functions
				{
				// In room 6, or while the add-room view is active, the object is marked for the
				// empty tile and that menu opens before the rest of the lift runs.
				if (Game.CurRoomNum == 6 ||  AddingRoom.activeInHierarchy == true) {
					this.gameObject.GetComponent<ObjectDraging1> ().EmptyTilecheck = 1;
					
					this.gameObject.GetComponent<ObjectDraging1> ().EmptyElementMenuOpen ();
				}

				}

				Script.otherObjects [Script.getIndex (gameObject.name)].transform.GetChild (3).Translate (0, 0, -2f);
				// positionChangeClicked must already be true here. Shadow runs up to its first
				// yield at once, so if the flag were still false it would hide the shadow on the
				// same call.
				StartCoroutine (gameObject.GetComponent<Dragobject> ().Shadow ());
				this.gameObject.GetComponent<GridEntity> ().DesignShowLines ();
				this.gameObject.GetComponent<objectsScript> ().posMovementCheck = true;
				Gamecripts.LeftView.SetActive (false);


                // While the field is still empty, a lift only stores child 2 in it without showing
                // it. The image is shown from the next lift on.
                if (SelObjCheckImg == null)
                {
                    SelObjCheckImg = this.gameObject.transform.GetChild(2).gameObject;
                }
                else if (SelObjCheckImg != null)
                {

                    SelObjCheckImg.SetActive(true);
                }
                // row and col start from the object's last saved cell. The tracker loop further
                // down may replace them with the tracked cell.
                row = gameObject.GetComponent<objectsScript>().oldRow;
				col = gameObject.GetComponent<objectsScript>().oldCol;
				oldRow = gameObject.GetComponent<objectsScript>().oldRow;
				oldCol = gameObject.GetComponent<objectsScript>().oldCol;
				// The entry and each of its children are put on the "Front1" sorting layer only
				// while displayobject is false. Nothing in this method sets it back, so later
				// lifts skip this block. Each child needs a Renderer for this to work.
				if (Script.displayobject == false)
				{
					Script.displayobject = true;
					 
					for(int i=0;i<Script.otherObjects[Script.getIndex(gameObject.name)].transform.childCount;i++)
					{ //For all the child objects in the current transform with the particular name
						Script.otherObjects[Script.getIndex(gameObject.name)].transform.GetChild(i).GetComponent<Renderer>().sortingLayerName = "Front1";
						Script.otherObjects[Script.getIndex(gameObject.name)].transform.GetChild(i).GetComponent<Renderer>().sortingLayerID = SortingLayer.NameToID("Front1");

					}
					Script.otherObjects[Script.getIndex(gameObject.name)].GetComponent<Renderer>().sortingLayerName = "Front1";
					Script.otherObjects[Script.getIndex(gameObject.name)].GetComponent<Renderer>().sortingLayerID = SortingLayer.NameToID("Front1");

				

				} 

	
						
				//Adding the objects to the New room the object is in
				Game.oldRoomRemove = false;
				// When the entry's parent is one of the rooms, OldRoomNum takes that room's index
				// and movedRoom becomes true. The next loop only reparents while movedRoom is
				// false, so it then leaves the entry where it is.
				for(int j=0;j<Game.Room.Count;j++)
				{ 
				if (Script.otherObjects [Script.getIndex (gameObject.name)].transform.parent == Game.Room[j].transform)
					{
							this.gameObject.GetComponent<objectsScript> ().movedRoom = true;
							Game.OldRoomNum = j;		
					}
				}	

				// The loop stops at j == CurRoomNum. For each lower j, a parent other than Room[j]
				// moves the entry under the current room; at CurRoomNum itself, only a parent that
				// is the "EmptyTile" object does. For example, with CurRoomNum 0 only the
				// EmptyTile test runs, while with CurRoomNum 2 and an EmptyTile parent the move
				// happens at j = 0.
				for(int j=0;j<Game.Room.Count;j++)
					{
						if(j== Game.CurRoomNum)
						{
						//moving from Empty Tile to Other room objects and from Other room objects to Empty tile
						if (Script.otherObjects [Script.getIndex (gameObject.name)].transform.parent == GameObject.Find("EmptyTile").transform 
							  	&& this.gameObject.GetComponent<objectsScript>().movedRoom==false)
						{
							this.gameObject.GetComponent<objectsScript> ().movedRoom = true;
							Script.otherObjects [Script.getIndex (gameObject.name)].transform.SetParent (Game.Room [Game.CurRoomNum].transform);
							Game.oldRoomRemove = true;	

						}	
						break;
						}
						if(j!=Game.CurRoomNum)
						{
							if (Script.otherObjects [Script.getIndex (gameObject.name)].transform.parent != Game.Room[j].transform 
								&& this.gameObject.GetComponent<objectsScript>().movedRoom==false)
							{
							this.gameObject.GetComponent<objectsScript>().movedRoom=true;
							Script.otherObjects [Script.getIndex (gameObject.name)].transform.SetParent (Game.Room[Game.CurRoomNum].transform);
							Game.oldRoomRemove = true;
							}
						}	
					}

				//For removing from old room and adding in new room
				if ( Game.changeTheOldRoom == true && Game.oldRoomRemove==true) 
				{
					// Entries for this object's name are taken out of the old room's tracker, with
					// their cells, but only when both changeTheOldRoom and oldRoomRemove are set.
					this.gameObject.GetComponent<objectsScript>().inRemoveOldroom=true;
					//Game.OldRoomNum is the Old Room
					for (int j = 0; j < Script.GameObjectinRoom[Game.OldRoomNum].GetComponent<trackObject> ().Np.Count; j++) {
						if (gameObject.name ==	Script.GameObjectinRoom [Game.OldRoomNum].GetComponent<trackObject> ().Np [j]) {
							Script.GameObjectinRoom [Game.OldRoomNum].GetComponent<trackObject> ().Np.RemoveAt (j);
							Script.GameObjectinRoom [Game.OldRoomNum].GetComponent<trackObject> ().NProw.RemoveAt (j);
							Script.GameObjectinRoom [Game.OldRoomNum].GetComponent<trackObject> ().NPcol.RemoveAt (j);
							// The next entry has moved into slot j, so j is looked at again.
							j--;
						}	

					}
				}

				this.gameObject.transform.GetChild (4).GetComponent<Renderer> ().enabled = false;
				Gamecripts.RightView.SetActive(false);

				//Highlighting the behaind tiles of the object
				for(int i=0;i<Script.GameObjectinRoom[Game.CurRoomNum].transform.childCount;i++)
				{
					// The bound is the tracker object's child count while Np is read by index, so
					// Np needs at least that many entries. When several entries match, the last
					// one sets row and col.
					if(gameObject.name == Script.GameObjectinRoom[Game.CurRoomNum].GetComponent<trackObject>().Np[i])
					{
						col=Script.GameObjectinRoom[Game.CurRoomNum].GetComponent<trackObject>().NPcol[i];
						row=Script.GameObjectinRoom[Game.CurRoomNum].GetComponent<trackObject>().NProw[i];
					} 

				}
        // Arguments go in (col, row) order. With a size of 3 and row 6, col 18, rows 6–8 and
        // columns 18–20 are tinted, clipped to the grid's width and height.
        StartCoroutine(objScript.ObjectDesignTile1(col, row, 3));



            }
            else if (positionChangeClicked == true)
            {
                 

						
				// Clearing the flag makes Shadow and ObjectDesignTile1 finish on their next frame.
				// They then hide the shadow, turn the cells white and hide the lines.
				positionChangeClicked = false;
				tar = 0;
				tar1 = 0;



				// For a room whose tracker has children, the last Np entry that matches this
				// object gives the cell. For a room with none, the cell comes from the object's
				// saved oldRow and oldCol.
				if (Script.GameObjectinRoom [Game.CurRoomNum].transform.childCount > 0) {
					for (int i = 0; i < Script.GameObjectinRoom [Game.CurRoomNum].transform.childCount; i++) {
				
						if (gameObject.name == Script.GameObjectinRoom [Game.CurRoomNum].GetComponent<trackObject> ().Np [i]) {
							tar = Script.GameObjectinRoom [Game.CurRoomNum].GetComponent<trackObject> ().NProw [i];
							tar1 = Script.GameObjectinRoom [Game.CurRoomNum].GetComponent<trackObject> ().NPcol [i];
						
						}
					}
				} 
				else 
				{
						tar=gameObject.GetComponent<objectsScript> ().oldRow;
						tar1=gameObject.GetComponent<objectsScript> ().oldCol;

				}

					
				// The unconditional break at the end of the loop body means the body runs once; the
				// current room's RoomNum picks the set of cells.
				for(int j=0;j<Game.Room.Count;j++)
				{		

				// Cells are listed only for RoomNum 1, 0 and 5. For any other room, or for a name
				// not listed under its room, Game.NproMax keeps whatever value it had before.
				switch (Game.Room [Game.CurRoomNum].GetComponent<EnableAndDisableObject> ().RoomNum) {
					
				
				case 1:
					switch (gameObject.name) {
					case "student1":
								// The listed cells are rows 5–7 by columns 16–20. For example, tar
								// 6 with tar1 18 gives 1, while tar 8 with tar1 18 gives 0.
								if (tar == 5 && tar1 == 16 || tar == 6 && tar1 == 16 || tar == 7 && tar1 == 16 
						         || tar == 5 && tar1 == 17 || tar == 6 && tar1 == 17 || tar == 7 && tar1 == 17 
						      		|| tar == 5 && tar1 == 18 || tar == 6 && tar1 == 18 || tar == 7 && tar1 == 18
						      		|| tar == 5 && tar1 == 19 || tar == 6 && tar1 == 19 || tar == 7 && tar1 == 19 
						     		 || tar == 5 && tar1 == 20 || tar == 6 && tar1 == 20 || tar == 7 && tar1 == 20)
						{
							Game.NproMax = 1;
						} else {
							
							Game.NproMax = 0;
						}
							break;
						case "student2":
								if (tar == 5 && tar1 == 16 || tar == 6 && tar1 == 16 || tar == 7 && tar1 == 16 
							  || tar == 5 && tar1 == 17 || tar == 6 && tar1 == 17 || tar == 7 && tar1 == 17 
							  || tar == 5 && tar1 == 18 || tar == 6 && tar1 == 18 || tar == 7 && tar1 == 18
							  || tar == 5 && tar1 == 19 || tar == 6 && tar1 == 19 || tar == 7 && tar1 == 19 
							  || tar == 5 && tar1 == 20 || tar == 6 && tar1 == 20 || tar == 7 && tar1 == 20)
						{
							Game.NproMax = 1;
						} else {
							
							Game.NproMax = 0;
						}
							break;
						case "greeter":
						// "greeter" and "Greeter2" share the cells in row 6, columns 21–24.
						case "Greeter2":


							if (tar == 6 && tar1 == 21 || tar == 6 && tar1 == 22 || tar == 6 && tar1 == 23 
							   || tar == 6 && tar1 == 24 )
							{
								Game.NproMax = 1;
							} else {
								Game.NproMax = 0;
							}



							break;

					case "Whiteboard 1":
						// The cells are rows 8–11 in column 16.
						if (tar == 8 && tar1 ==16 || tar == 9 && tar1 ==16 ||  tar == 10 && tar1 == 16 || tar == 11 && tar1 == 16)
						{
							Game.NproMax = 1;
						} else {
                          


                                Game.NproMax = 0;
						}
						break;
						case "Front Chalk Board":

							
							if (tar == 12 && tar1 ==16 || tar == 13 && tar1 ==16 ||  tar == 14 && tar1 == 16 || tar == 15 && tar1 == 16)
						{
							Game.NproMax = 1;
						} else {
                           


                                Game.NproMax = 0;
						}
						break;
						}	
					break;
				
				case 0:
					switch (gameObject.name) {
					case "Display Cabinet1":
						// The cells are rows 9–12 by columns 10–12. Only on a match is
						// Gamecripts.tableshop also set to 0.
						if ((tar == 9 && tar1 == 10) || (tar == 10 && tar1 == 10) || (tar == 11 && tar1 == 10) || (tar == 12 && tar1 == 10)
							|| (tar == 9 && tar1 == 11) || (tar == 10 && tar1 == 11) || (tar == 11 && tar1 == 11) || (tar == 12 && tar1 == 11)
							|| (tar == 9 && tar1 == 12) || (tar == 10 && tar1 == 12) || (tar == 11 && tar1 == 12) || (tar == 12 && tar1 == 12))
						{
							Gamecripts.tableshop=0;
							Game.NproMax=1;
						} else {
						
							Game.NproMax = 0;
						}

						break;
					case "Display Cabinet2":
						if ((tar == 9 && tar1 == 12) || (tar == 9 && tar1 == 13) || (tar == 10 && tar1 == 12) || (tar == 10 && tar1 == 13)
							   || (tar == 11 && tar1 == 12) || (tar == 11 && tar1 == 13) || (tar == 12 && tar1 == 12) || (tar == 12 && tar1 == 13))
						{
							Gamecripts.tableshop=0;
							Game.NproMax=1;
						} else 
						{
							Game.NproMax = 0;
						}

						break;
					case "cake Cabinet1":
						// There are seven cells here: rows 13–15 in columns 18–19, plus row 16 in
						// column 18 only.
						if (tar == 13 && tar1 == 18 || tar == 13 && tar1 == 19 || tar == 14 && tar1 == 18 || tar == 14 && tar1 == 19
							|| tar == 15 && tar1 == 18 || tar == 15 && tar1 == 19 || tar == 16 && tar1 == 18)
						{
							Game.NproMax = 1;
						} else {
						Game.NproMax = 0;
						}
						break;
					case "cake Cabinet2":
						if (tar == 13 && tar1 == 22 || tar == 13 && tar1 == 23 || tar == 14 && tar1 == 22 || tar == 14 && tar1 == 23
							   || tar == 15 && tar1 == 22 || tar == 15 && tar1 == 23 || tar == 16 && tar1 == 22)
						{
						Game.NproMax = 1;
						} else {
						
						Game.NproMax = 0;
						 }	
						break;
					case "Kitchen Cabinet1":
						if (tar == 10 && tar1 == 16 || tar == 10 && tar1 == 17 || tar == 11 && tar1 == 16 || tar == 11 && tar1 == 17
							|| tar == 12 && tar1 == 16 || tar == 12 && tar1 == 17)
						{
						Game.NproMax = 1;
						} else {
						Game.NproMax = 0;
						}	
						break;
						case "Kitchen Cabinet2":
							if (tar == 10 && tar1 == 17 || tar == 10 && tar1 == 18 || tar == 11 && tar1 == 17 || tar == 11 && tar1 == 18
							   	|| tar == 12 && tar1 == 17 || tar == 12 && tar1 == 18)
						{
							Game.NproMax = 1;
						} else {
						
							Game.NproMax = 0;
						}
						break;

					case "Chocolate Mini Cakes":
						// Only two single cells match here, (10, 16) and (14, 17). The next two
						// names use the same pair.
						if (tar == 10 && tar1 == 16 || tar == 14 && tar1 == 17)
						{
                        

						Game.NproMax = 1;
						} else {
						Game.NproMax = 0;
						}	
						break;
					case "Double-Dutch Cupcake Cups":
						if (tar == 10 && tar1 == 16 || tar == 14 && tar1 == 17)
						{
						Game.NproMax = 1;
						} else {
						Game.NproMax = 0;
						}	
						break;
					case "Giant Chocolate Chip Cookies":
						if (tar == 10 && tar1 == 16 || tar == 14 && tar1 == 17)
						{					
					
                        
						Game.NproMax = 1;
						} else {
							
						Game.NproMax = 0;
						}	
						break;
					case "Magic Macaroons":
						// This case and the next two share the cells (11, 16) and (15, 17).
						if (tar == 11 && tar1 == 16 || tar == 15 && tar1 == 17)
						{

						Game.NproMax = 1;
						} else {
						Game.NproMax = 0;
						}	
						break;
					case "PopCorn Cupcakes":
						if (tar == 11 && tar1 == 16 || tar == 15 && tar1 == 17)
						{
						Game.NproMax = 1;
						} else {
						
						Game.NproMax = 0;
						}	
						break;
					case "Rocky Road Cupcakes":
						if (tar == 11 && tar1 == 16 || tar == 15 && tar1 == 17)
						{

                                

						Game.NproMax = 1;
						} else {

                                
						Game.NproMax = 0;
						}
						break;
					case "Triple Treat-0 Cookies":
						// This case and the next share the cells (12, 16) and (15, 18).
						if (tar == 12 && tar1 == 16 || tar == 15 && tar1 == 18)
						{
                       

						Game.NproMax = 1;
						} else {
                           

						Game.NproMax = 0;
						}	
						break;
					case "Vani-YUM Cupcake Cones":
						if (tar == 12 && tar1 == 16 || tar == 15 && tar1 == 18)
						{
                        
						Game.NproMax = 1;
						} else {
                            

						Game.NproMax = 0;
						}	
						break;
					case "Whiteboard":
						if (tar == 12 && tar1 == 19 || tar == 12 && tar1 == 20 || tar == 12 && tar1 == 21
							   || tar == 13 && tar1 == 19 || tar == 13 && tar1 == 20 || tar == 13 && tar1 == 21
							|| tar == 14 && tar1 == 19 || tar == 14 && tar1 == 20 || tar == 14 && tar1 == 21 || tar == 15 && tar1 == 19 || tar == 15 && tar1 == 20 || tar == 15 && tar1 == 21)
						{
						Game.NproMax = 1;
						} else {
						Game.NproMax = 0;
						}	
						break;
					case "Section-lines 1":
						if (tar == 17 && tar1 == 3 || tar == 18 && tar1 == 3 || tar == 19 && tar1 == 3
							|| tar == 17 && tar1 == 4 || tar == 18 && tar1 == 4 || tar == 19 && tar1 == 4
							|| tar == 17 && tar1 == 5 || tar == 18 && tar1 == 5 || tar == 19 && tar1 == 5
							|| tar == 17 && tar1 == 6 || tar == 18 && tar1 == 6 || tar == 19 && tar1 == 6
							|| tar == 17 && tar1 == 7 || tar == 18 && tar1 == 7 || tar == 19 && tar1 == 7)
						{
						Game.NproMax = 1;
						} else {
						Game.NproMax = 0;
						}	
						break;
					case "Section-lines 2":
						if (tar == 17 && tar1 == 10 || tar == 18 && tar1 == 10 || tar == 17 && tar1 == 11 || tar == 18 && tar1 == 11
							|| tar == 17 && tar1 == 12 || tar == 18 && tar1 == 12 || tar == 17 && tar1 == 13 || tar == 18 && tar1 == 13)
						{
						Game.NproMax = 1;
						} else {
						Game.NproMax = 0;
						}	
						break;

					case "Section-lines 3":
						if (tar == 17 && tar1 == 16 || tar == 18 && tar1 == 16
							|| tar == 17 && tar1 == 17 || tar == 18 && tar1 == 17
							|| tar == 17 && tar1 == 18 || tar == 18 && tar1 == 18
							|| tar == 17 && tar1 == 19 || tar == 18 && tar1 == 19
							|| tar == 17 && tar1 == 20 || tar == 18 && tar1 == 20
							|| tar == 17 && tar1 == 21 || tar == 18 && tar1 == 21)
						{
						Game.NproMax = 1;
						} else {
						Game.NproMax = 0;
						}	
						break;

					case "david Poster":
						// The "piece-works Poster" case below uses the same rows 17–18 by columns
						// 29–31.
						if (tar == 17 && tar1 == 29 || tar == 17 && tar1 == 30 || tar == 17 && tar1 == 31
						   || tar == 18 && tar1 == 29 || tar == 18 && tar1 == 30 || tar == 18 && tar1 == 31)
						{
						Game.NproMax = 1;
						} else {
						Game.NproMax = 0;
						}	
						break;
					case "piece-works Poster":
						if (tar == 17 && tar1 == 29 || tar == 17 && tar1 == 30 || tar == 17 && tar1 == 31
							|| tar == 18 && tar1 == 29 || tar == 18 && tar1 == 30 || tar == 18 && tar1 == 31)
						{
						Game.NproMax = 1;
						} else {
						Game.NproMax = 0;
						}	
						break;
					case "fork Poster":
						if (tar == 18 && tar1 == 28 || tar == 19 && tar1 == 28 || tar == 20 && tar1 == 28)
						{
						Game.NproMax = 1;
						} else {
						Game.NproMax = 0;
						}		
						break;
					}	
				break;
				case 5:
					switch (gameObject.name) {

					case "Apron hanging":
						// The cells are row 8, columns 25–28.
						if (tar == 8 && tar1 == 25 || tar == 8 && tar1 == 26 || tar == 8 && tar1 == 27
							|| tar == 8 && tar1 == 28)
						{
						Game.NproMax = 1;
						} else {
                            

						Game.NproMax = 0;
						}	
						break;
					case "Section-lines 4":
						if (tar == 16 && tar1 == 26 || tar == 17 && tar1 == 26
							|| tar == 16 && tar1 == 27 || tar == 17 && tar1 == 27
							|| tar == 16 && tar1 == 28 || tar == 17 && tar1 == 28
							|| tar == 16 && tar1 == 29 || tar == 17 && tar1 == 29
							|| tar == 16 && tar1 == 30 || tar == 17 && tar1 == 30)
						{
						Game.NproMax = 1;
						} else {
                            

						Game.NproMax = 0;
						}	
						break;
					}
					break;
				}
					// Child 3 is moved back the 2 units on z it was moved on pick-up.
					this.gameObject.transform.GetChild(3).transform.Translate(0,0,+2f);
					break;	
				}
					// One dropped object's result is written to every NProMax entry, one per child
					// of the room's tracker object. NProMax must therefore hold at least that many
					// entries.
					for(int k=0;k<Script.GameObjectinRoom[Game.CurRoomNum].transform.childCount;k++)
				{
					Script.GameObjectinRoom[Game.CurRoomNum].GetComponent<trackObject>().NProMax[k]=Game.NproMax;
				}
				
				// On drop the check image is hidden. If the field is still empty, it is only
				// filled with child 2.
				if (SelObjCheckImg == null)
				{
					SelObjCheckImg = this.gameObject.transform.GetChild(2).gameObject;
				}
				else if (SelObjCheckImg != null)
				{
					
					SelObjCheckImg.SetActive(false);
				}
                // The sprite is set on every drop, so DesignButtonImg must refer to an object with
                // a SpriteRenderer.
                DesignButtonImg.GetComponent<SpriteRenderer>().sprite = Gamecripts.checkImage1;
            }
            
        }
    }
}
