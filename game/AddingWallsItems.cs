/*
 * Builds the wall border of the tile grid at startup and reapplies each wall's stored look. Start
 * places walls through AddtoWallGamePlace on the cells whose first coordinate is gridWidth-1, then
 * on every cell whose second coordinate is gridHeight-1. Each wall gets a sprite, a child sprite
 * for wall items and a WallProper component holding both, and the cell is registered with
 * WallScript. Only after all walls are in WallObjects does Start call LoadData to load. It then
 * applies the sprite indices, active flags and item positions, and saves the list back.
 */
using UnityEngine;
using System.Collections.Generic;

public class AddingWallsItems : MonoBehaviour {
	public Sprite[] Walls;
	public Sprite[] OtherWalls;
	public Sprite[] Doors;
	public Sprite[] DoorsOpen;
	public Sprite[] NewTile;
	public GameObject DoorName;
	/// <summary>
	/// Index into Doors of the sprite on the door cell: 0 at creation, then set from the loaded
	/// innerarrayval in Start.
	/// </summary>
	public int DoorVal;
	TileManager Game;
	public TurnToWall WallScript;
	/// <summary>
	/// Every wall made by AddtoWallGamePlace, in creation order; Start walks this list after
	/// loading.
	/// </summary>
	public List<GameObject> WallObjects;
	public LoadData LoadDataScript;
	public GameScript Gamescripts;
	public GameObject texts;
	private void Start () {
		Game = GameObject.Find ("World").GetComponent<TileManager>();
		LoadDataScript = GameObject.Find ("World").GetComponent<LoadData>();

		Gamescripts = GameObject.Find ("World").GetComponent<GameScript>();
		WallObjects = new List<GameObject> ();
		// Stops at gridHeight-2, so the corner (gridWidth-1, gridHeight-1) is left to the second
		// loop and placed flipped. For a 25 by 20 grid this makes 19 unflipped walls here and 25
		// flipped ones below.
		for(int i = 0; i < Game.gridHeight -1; i++)
		{
			AddtoWallGamePlace(Game.gridWidth-1,i, Walls[0],"walls",0,false);
		}
		for(int i = 0; i < Game.gridWidth; i++)
		{
			AddtoWallGamePlace(i, Game.gridHeight-1, Walls[0],"walls",0,true);
		}
		// Must follow wall creation: the loop below reads whatever WallProper values the walls
		// hold after this call.
		LoadDataScript.LoadWallObjects ();
		for(int i = 0; i < WallObjects.Count; i++)
		{
			// arrayValue 0 keeps the Walls[0] sprite set at creation; any other value selects that
			// index in Walls.
			if(WallObjects[i].GetComponent<WallProper>().arrayValue != 0)
			{
				WallObjects[i].GetComponent<SpriteRenderer>().sprite = Walls[WallObjects[i].GetComponent<WallProper>().arrayValue];
				WallObjects[i].GetComponent<WallProper>().oldSprite = Walls[WallObjects[i].GetComponent<WallProper>().arrayValue];
			}
			// The item child always takes the same active state as its wall.
			WallObjects[i].SetActive(WallObjects[i].GetComponent<WallProper>().active);
			WallObjects[i].GetComponent<WallProper>().ChildObj.SetActive(WallObjects[i].GetComponent<WallProper>().active);
			if(WallObjects[i].GetComponent<WallProper>().innerarrayval != 0)
			{
				// The door cell only takes Doors. innerarrayval 1 means Doors[0], already set at
				// creation, so only values of 2 or more are applied; for example, 3 selects
				// Doors[2] and sets DoorVal to 2.
				if(WallObjects[i].GetComponent<WallProper>().oldRow == 24 && WallObjects[i].GetComponent<WallProper>().oldCol == 19)
				{
					if(WallObjects[i].GetComponent<WallProper>().innerarrayval != 1)
					{
						WallObjects[i].GetComponent<WallProper>().ChildObj.GetComponent<SpriteRenderer>().sprite = Doors[WallObjects[i].GetComponent<WallProper>().innerarrayval-1];
						WallObjects[i].GetComponent<WallProper>().oldinnerSprite = Doors[WallObjects[i].GetComponent<WallProper>().innerarrayval-1];
						DoorVal = WallObjects[i].GetComponent<WallProper>().innerarrayval-1;
					}
				}
				else
				{
					// Other cells index OtherWalls with the same one-based offset.
					WallObjects[i].GetComponent<WallProper>().ChildObj.GetComponent<SpriteRenderer>().sprite = OtherWalls[WallObjects[i].GetComponent<WallProper>().innerarrayval-1];
					WallObjects[i].GetComponent<WallProper>().oldinnerSprite = OtherWalls[WallObjects[i].GetComponent<WallProper>().innerarrayval-1];
					// Replaces the 2-unit offset set at creation. OtherWalls index 8 and up sit 1
					// unit above the wall's base, lower indices 4 units; innerarrayval 9 gives
					// index 8, so +1.
					if(WallObjects[i].GetComponent<WallProper>().innerarrayval-1 >= 8)
					{
						WallObjects[i].GetComponent<WallProper>().ChildObj.transform.position = new Vector2(WallObjects[i].GetComponent<WallProper>().ChildObj.transform.position.x,WallObjects[i].transform.position.y + 1.0f);
					}
					else
					{
						WallObjects[i].GetComponent<WallProper>().ChildObj.transform.position = new Vector2(WallObjects[i].GetComponent<WallProper>().ChildObj.transform.position.x,WallObjects[i].transform.position.y + 4.0f);

					}
				}
			}
		}
		// Saves only after the values have been applied to the sprites.
		LoadDataScript.SaveWallObjects ();
	}
	/// <summary>
	/// Creates one wall on the tile object named "rows,cols", for example "24,19", plus its item
	/// child. If no such tile exists, Find returns null and the position reads throw.
	/// </summary>
	public void AddtoWallGamePlace(int rows, int cols, Sprite sprite, string names, int arrayVal, bool fliptype)
	{
		GameObject gamePlace = GameObject.Find (rows + "," + cols);
		float posX = gamePlace.transform.position.x;
		float posY = gamePlace.transform.position.y;
		GameObject instantiatedImage = new GameObject ();
		
		instantiatedImage.AddComponent<SpriteRenderer>();
		instantiatedImage.GetComponent<SpriteRenderer> ().flipX = fliptype;
		instantiatedImage.GetComponent<SpriteRenderer> ().sprite = sprite;
		instantiatedImage.GetComponent<SpriteRenderer> ().sortingLayerName = "WallDepth";
		// Wall and item share the sort order getSort gives this cell and are separated only by
		// their sorting layers.
		instantiatedImage.GetComponent<SpriteRenderer> ().sortingOrder = Game.getSort (rows, cols);
		instantiatedImage.AddComponent<BoxCollider2D> ();
		BoxCollider2D collider = instantiatedImage.GetComponent<BoxCollider2D> ();
		// The collider is sized below but left disabled.
		instantiatedImage.GetComponent<BoxCollider2D> ().enabled = false;
		// Flipped walls get a narrower collider shifted left and are moved 0.1 right and 0.4 down
		// from the tile; unflipped walls sit exactly on the tile.
		if(fliptype)
		{
			collider.size = new Vector2(0.67f,6.3f);
			collider.offset = new Vector2(-0.13f,3.4f);	
			instantiatedImage.transform.position = new Vector2((posX + 0.1f), (posY - 0.4f));
		}
		else
		{
			collider.size = new Vector2(0.73f,6.3f);
			collider.offset = new Vector2(0.07f,3.4f);	
			instantiatedImage.transform.position = new Vector2((posX), (posY));

		}
		// Walls start visible only when rows exceeds 15 and cols exceeds 13; this state is copied
		// into WallProper.active, which Start reapplies after loading.
		if(rows > 15 && cols > 13)
		{
			instantiatedImage.SetActive(true);
		}
		else
		{
			instantiatedImage.SetActive(false);
		}
		instantiatedImage.name = "Wall";
		instantiatedImage.tag = "WallObj";
		instantiatedImage.AddComponent<WallProper> ();
		instantiatedImage.GetComponent<WallProper> ().active = instantiatedImage.activeSelf;
		instantiatedImage.GetComponent<WallProper> ().oldRow = rows;
		instantiatedImage.GetComponent<WallProper> ().oldCol = cols;
		instantiatedImage.GetComponent<WallProper> ().arrayValue = arrayVal;
		instantiatedImage.GetComponent<WallProper> ().childPlaced = false;
		instantiatedImage.GetComponent<WallProper> ().childname = "nill";
		instantiatedImage.GetComponent<WallProper> ().oldSprite = sprite;
		instantiatedImage.GetComponent<WallProper> ().newSprite = null;
		instantiatedImage.GetComponent<WallProper> ().innerarrayval = 0;
		GameObject child = new GameObject ();
		child.AddComponent<SpriteRenderer>();
		child.GetComponent<SpriteRenderer> ().flipX = fliptype;
		child.GetComponent<SpriteRenderer> ().sprite = null;
		child.GetComponent<SpriteRenderer> ().sortingLayerName = "WallItems";
		child.GetComponent<SpriteRenderer> ().sortingOrder = Game.getSort (rows, cols);
		instantiatedImage.GetComponent<WallProper> ().oldinnerSprite = null;
		instantiatedImage.GetComponent<WallProper> ().newinnerSprite = null;
		// Cell (24,19) starts with Doors[0] as its item and innerarrayval 1, and is kept in
		// DoorName.
		if(rows == 24 && cols == 19)
		{
			child.GetComponent<SpriteRenderer> ().sprite =Doors[0];
			instantiatedImage.GetComponent<WallProper> ().oldinnerSprite = Doors[0];
			instantiatedImage.GetComponent<WallProper> ().innerarrayval = 1;
			DoorVal = 0;
			DoorName = instantiatedImage;

		}
		// The item sits 2 units above the wall, shifted slightly left when flipped and right
		// otherwise.
		if(fliptype)
		{
			child.transform.position = new Vector2(instantiatedImage.transform.position.x-0.05f,instantiatedImage.transform.position.y + 2.0f);	

		}
		else
		{
			child.transform.position = new Vector2(instantiatedImage.transform.position.x+0.2f,instantiatedImage.transform.position.y + 2.0f);	
		}

		child.SetActive (instantiatedImage.activeSelf);
		instantiatedImage.GetComponent<WallProper>().ChildObj = child;
		WallObjects.Add (instantiatedImage);

		// Marks the cell as a wall in WallScript and records its name there.
		WallScript.setWall (rows, cols, true);
		WallScript.setNames (rows, cols, names);
	}
}
