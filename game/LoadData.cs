/*
 * Saves game state to seven binary files under Application.persistentDataPath and restores it,
 * with one Save/Load pair per section: stats, tile grid, placed objects, wall items, shop arrays,
 * serving-table food and stove cooking. Each save fills a new PlayerData with only its own
 * section's fields and writes it with BinaryFormatter. Each load reads the file back through
 * PlayerDataBinder and copies the fields onto components found on the scene objects named World,
 * otherObjects and WallsItems. Loads match saved entries to the live lists by position, so those
 * lists must keep the order and size they had when saved.
 */
using UnityEngine;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;
using System;
using System.IO;

/// <summary>
/// These fields keep only the most recent lookup; every method finds its components again, so
/// callers need no set order among these methods.
/// </summary>
public class LoadData : MonoBehaviour 
{
	GameScript Gamescripts;
	TileManager Game;
    ObjectsAdding ObjectScript;
    AddingWallsItems WallScript;
    DesignbuttonProcess DesignScript;

	/// <summary>
	/// Limits what Deserialize may build: PlayerData itself, and any array whose element type is a
	/// primitive or string, such as int[], bool[,] or string[]; every other type ends the read with
	/// an exception.
	/// </summary>
	class PlayerDataBinder : SerializationBinder
	{
		public override Type BindToType(string assemblyName, string typeName)
		{
			// PlayerData is matched by full type name alone, so any assembly name in the file is
			// accepted for it.
			if (typeName == typeof(PlayerData).FullName)
			{
				return typeof(PlayerData);
			}
			// Passing false makes GetType return null for an unknown name instead of throwing, so
			// the null check decides. For example, System.Int32[,] resolves to int[,], whose
			// element int is primitive, while a List type is not an array and is refused.
			Type type = Type.GetType(typeName + ", " + assemblyName, false);
			if (type != null && type.IsArray && (type.GetElementType().IsPrimitive || type.GetElementType() == typeof(string)))
			{
				return type;
			}
			// The exception leaves Deserialize, the caller's finally block still closes the file,
			// and it then propagates out of the Load method with no fields changed.
			throw new SerializationException("Unexpected type in save data: " + typeName);
		}
	}

	/// <summary>
	/// File.Create replaces any earlier GameSaved1.dat; only the stats fields are set, and the
	/// other sections of this PlayerData stay null or zero.
	/// </summary>
	public void Save()
	{
		Gamescripts=GameObject.Find("World").GetComponent<GameScript>();
		Game=GameObject.Find("World").GetComponent<TileManager>();
		BinaryFormatter bf=new BinaryFormatter();
		FileStream file=File.Create(Application.persistentDataPath+"/GameSaved1.dat");
		PlayerData data=new PlayerData();
		data.score=Gamescripts.scoreNum;
		data.LevelNum = Gamescripts.LevelNum;
		data.LevelForArrow = Gamescripts.LevelForArrow;
		data.xRow = Game.xRow;
		data.yCol = Game.yCol;
		data.XpLevelPoint=Gamescripts.XpLevelPoint;
        data.LevelCnt = Gamescripts.LevelCnt;
        data.stoveCount = Gamescripts.stoveCount;
        data.GemNum = Gamescripts.GemNum;
        data.HappyCount = Gamescripts.HappyCount;
        data.XpPoints = Gamescripts.XpPoints;
        data.levelIndices = Gamescripts.levelIndices;
		bf.Serialize(file,data);
		file.Close ();

	}
	/// <summary>
	/// If the file is missing nothing is changed, so the current values on GameScript and
	/// TileManager remain; otherwise every saved stat overwrites its field.
	/// </summary>
	public void Load()
	{
		Gamescripts=GameObject.Find("World").GetComponent<GameScript>();
		Game=GameObject.Find("World").GetComponent<TileManager>();
		if(File.Exists(Application.persistentDataPath+"/GameSaved1.dat"))
		{
			BinaryFormatter bf=new BinaryFormatter();
			bf.Binder = new PlayerDataBinder();
			FileStream file=File.Open( Application.persistentDataPath+"/GameSaved1.dat",FileMode.Open);
			PlayerData data;
			// The file is closed once read, so one that fails to read or to fit is not left open.
			try { data=(PlayerData)bf.Deserialize(file); } finally { file.Close (); }
            // From here on the copy mirrors Save field by field, so a field added to one method
            // has to be added to the other too.
            Gamescripts.scoreNum = data.score;
			Gamescripts.LevelNum = data.LevelNum;
			Gamescripts.LevelForArrow = data.LevelForArrow;
			Game.xRow = data.xRow;
			Game.yCol = data.yCol;
			Gamescripts.XpLevelPoint = data.XpLevelPoint;
            Gamescripts.LevelCnt = data.LevelCnt;
            Gamescripts.stoveCount = data.stoveCount;
            Gamescripts.GemNum = data.GemNum;
            Gamescripts.HappyCount = data.HappyCount;
            Gamescripts.XpPoints = data.XpPoints;
            Gamescripts.levelIndices = data.levelIndices;

		}
	}

	/// <summary>
	/// Stores three values per cell in width-by-height arrays indexed [i,j], i across gridWidth and
	/// j across gridHeight; for a 10 by 8 grid each array holds 80 entries. Every grid cell must be
	/// set, since each one is read.
	/// </summary>
	public void SaveTile()
	{
		Gamescripts=GameObject.Find("World").GetComponent<GameScript>();
		Game=GameObject.Find("World").GetComponent<TileManager>();

		BinaryFormatter bf=new BinaryFormatter();
		FileStream file=File.Create(Application.persistentDataPath+"/GameSaved2.dat");
		PlayerData data=new PlayerData();
		data.tileSpriteNum=new int[Game.gridWidth,Game.gridHeight];
		data.tileWalkNum=new bool[Game.gridWidth,Game.gridHeight];
		data.tileVisibleNum=new bool[Game.gridWidth,Game.gridHeight];
		for(int i=0;i<Game.gridWidth;i++)
		{
			for(int j=0;j<Game.gridHeight;j++)
			{

				data.tileSpriteNum[i,j]=Game.grid[i,j].spriteNum;
				// tileWalkNum carries each cell's IsWall value.
				data.tileWalkNum[i,j]=Game.grid[i,j].IsWall;
				data.tileVisibleNum[i,j]=Game.grid[i,j].Visibility;
			}

		}

		bf.Serialize(file,data);
		file.Close ();

	}
	/// <summary>
	/// The loops use the current grid size, not the saved one, so the saved arrays must be at least
	/// gridWidth by gridHeight or indexing throws. This method only assigns the cell fields.
	/// </summary>
	public void LoadTile()
	{
		Gamescripts=GameObject.Find("World").GetComponent<GameScript>();
		Game=GameObject.Find("World").GetComponent<TileManager>();
		if(File.Exists(Application.persistentDataPath+"/GameSaved2.dat"))
		{
			BinaryFormatter bf=new BinaryFormatter();
			bf.Binder = new PlayerDataBinder();
			FileStream file=File.Open( Application.persistentDataPath+"/GameSaved2.dat",FileMode.Open);
			PlayerData data;
			// The file is closed once read, so one that fails to read or to fit is not left open.
			try { data=(PlayerData)bf.Deserialize(file); } finally { file.Close (); }

			for(int i=0;i<Game.gridWidth;i++)
			{
				for(int j=0;j<Game.gridHeight;j++)
				{

					Game.grid[i,j].spriteNum=data.tileSpriteNum[i,j];
					Game.grid[i,j].IsWall=data.tileWalkNum[i,j];
					Game.grid[i,j].Visibility=data.tileVisibleNum[i,j];
				}

			}


		}
	}
	//Object Manager
	/////////////////////////////////////////////////////
	public void SaveObjects()
	{
        ObjectScript = GameObject.Find("otherObjects").GetComponent<ObjectsAdding>();
        BinaryFormatter bf = new BinaryFormatter();
        FileStream file = File.Create(Application.persistentDataPath + "/GameSaved3.dat");
        PlayerData data = new PlayerData();

		// objLength is the loop bound LoadObjects uses, equal to the length of every array below.
		data.objLength = ObjectScript.AllObjectsinGame.Count;
		data.rowPos = new int[ObjectScript.AllObjectsinGame.Count];
		data.colPos = new int[ObjectScript.AllObjectsinGame.Count];
		data.Name = new string[ObjectScript.AllObjectsinGame.Count];
		data.arrayVal = new int[ObjectScript.AllObjectsinGame.Count];
		data.flip = new bool[ObjectScript.AllObjectsinGame.Count];
        data.Pos = new string[ObjectScript.AllObjectsinGame.Count];
		for(int i=0; i<ObjectScript.AllObjectsinGame.Count;i++)
		{
			data.rowPos [i] = ObjectScript.AllObjectsinGame[i].GetComponent<objectsScript>().oldRow;
			data.colPos[i] = ObjectScript.AllObjectsinGame[i].GetComponent<objectsScript>().oldCol;
			data.Name[i] = ObjectScript.AllObjectsinGame[i].name;
			data.arrayVal[i] = ObjectScript.AllObjectsinGame[i].GetComponent<objectsScript>().arrayValue;
			data.flip [i]= ObjectScript.AllObjectsinGame[i].GetComponent<SpriteRenderer>().flipX;
			data.Pos [i]= ObjectScript.AllObjectsinGame[i].GetComponent<objectsScript>().Pos;
		} 


		bf.Serialize (file, data);
		file.Close ();

	}
	/// <summary>
	/// Recreates the saved objects through AddtoGamePlace rather than altering existing ones;
	/// NotLoad is called instead when there is no file, and also when the file holds zero objects.
	/// </summary>
	public void LoadObjects()
	{
        ObjectScript = GameObject.Find("otherObjects").GetComponent<ObjectsAdding>();

        if (File.Exists(Application.persistentDataPath + "/GameSaved3.dat"))
        {
            BinaryFormatter bf = new BinaryFormatter();
            bf.Binder = new PlayerDataBinder();
            FileStream file = File.Open(Application.persistentDataPath + "/GameSaved3.dat", FileMode.Open);
            PlayerData data;
            // The file is closed once read, so one that fails to read or to fit is not left open.
            try { data=(PlayerData)bf.Deserialize(file); } finally { file.Close (); }

			// The loop below then runs zero times, so an empty save ends the same way a missing
			// file does.
			if (data.objLength == 0) {
				ObjectScript.NotLoad ();
			}

			// The saved name chooses which ObjectsAdding array arrayVal indexes; for example, an
			// entry named bchair with arrayVal 2 passes BackChairArr[2]. The checks are separate
			// ifs, but the eight names differ, so at most one matches. An entry whose name matches
			// none of them is skipped.
			for (int x = 0; x < data.objLength; x++) {
				if (data.Name[x] == "fstove")
				{
				ObjectScript.AddtoGamePlace(data.rowPos[x], data.colPos[x], ObjectScript.StoveFrontArr[data.arrayVal[x]], data.Name [x], data.arrayVal [x], data.flip [x],data.Pos[x]);

				}
				if (data.Name[x] == "bstove")
				{
				ObjectScript.AddtoGamePlace(data.rowPos[x], data.colPos[x], ObjectScript.StoveBackArr[data.arrayVal[x]],  data.Name [x], data.arrayVal [x], data.flip [x],data.Pos[x]);

				}				
				if (data.Name[x] == "fktable")
				{
				 ObjectScript.AddtoGamePlace(data.rowPos[x], data.colPos[x], ObjectScript.KitchenTableFrontArr[data.arrayVal[x]],  data.Name [x], data.arrayVal [x], data.flip [x],data.Pos[x]);

				}				
				if (data.Name[x] == "bktable")
				{
				ObjectScript.AddtoGamePlace(data.rowPos[x], data.colPos[x], ObjectScript.KitchenTableBackArr[data.arrayVal[x]],  data.Name [x], data.arrayVal [x], data.flip [x],data.Pos[x]);

				}				
				if (data.Name[x] == "fcounter")
				{
				 ObjectScript.AddtoGamePlace(data.rowPos[x], data.colPos[x], ObjectScript.Counter1[data.arrayVal[x]],  data.Name [x], data.arrayVal [x], data.flip [x],data.Pos[x]);

				}				
				if (data.Name[x] == "fchair")
				{
				 ObjectScript.AddtoGamePlace(data.rowPos[x], data.colPos[x], ObjectScript.FrontChairArr[data.arrayVal[x]],  data.Name [x], data.arrayVal [x], data.flip [x],data.Pos[x]);

				}				
				
				if (data.Name[x] == "bchair")
				{
				ObjectScript.AddtoGamePlace(data.rowPos[x], data.colPos[x], ObjectScript.BackChairArr[data.arrayVal[x]],  data.Name [x], data.arrayVal [x], data.flip [x],data.Pos[x]);
				}		
				if (data.Name[x] == "table")
				{
				ObjectScript.AddtoGamePlace(data.rowPos[x], data.colPos[x], ObjectScript.TableArr[data.arrayVal[x]],  data.Name [x], data.arrayVal [x], data.flip [x],data.Pos[x]);

				}				
				if (data.Name[x] == "Obj")
				{
				ObjectScript.AddtoGamePlace(data.rowPos[x], data.colPos[x], ObjectScript.Obj1[data.arrayVal[x]],  data.Name [x], data.arrayVal [x], data.flip [x],data.Pos[x]);

				}



			}
        }
		else
		{
			ObjectScript.NotLoad ();
		}
	}
	/////////////////////////////////////////////
	//WAllsItems
	/////////////////////////////////////////////////////
	public void SaveWallObjects()
	{
		WallScript=GameObject.Find("WallsItems").GetComponent<AddingWallsItems>();
		BinaryFormatter bf = new BinaryFormatter();
		FileStream file = File.Create(Application.persistentDataPath +"/GameSaved4.dat");
		PlayerData data = new PlayerData();
		//Wall Objects
		//*********************************************
		data.wallLength = WallScript.WallObjects.Count;
		data.wallSpriteNum = new int[WallScript.WallObjects.Count];
		data.innerarrayval = new int[WallScript.WallObjects.Count];
		data.active = new bool[WallScript.WallObjects.Count];
		for(int j = 0; j<WallScript.WallObjects.Count;j++)
		{
			data.wallSpriteNum[j] = WallScript.WallObjects[j].GetComponent<WallProper>().arrayValue;
			data.innerarrayval[j] = WallScript.WallObjects[j].GetComponent<WallProper>().innerarrayval;
			data.active[j] = WallScript.WallObjects[j].GetComponent<WallProper>().active;
		}
		bf.Serialize (file, data);
		file.Close ();
	}
	/// <summary>
	/// Writes saved values back onto the existing WallObjects by position and creates none. The
	/// loop runs to the saved wallLength, so the live list needs at least that many entries.
	/// </summary>
	public void LoadWallObjects()
	{
		WallScript=GameObject.Find("WallsItems").GetComponent<AddingWallsItems>();
		if(File.Exists(Application.persistentDataPath+"/GameSaved4.dat"))
		{
			BinaryFormatter bf=new BinaryFormatter();
			bf.Binder = new PlayerDataBinder();
			FileStream file=File.Open( Application.persistentDataPath+"/GameSaved4.dat",FileMode.Open);
			PlayerData data;
			// The file is closed once read, so one that fails to read or to fit is not left open.
			try { data=(PlayerData)bf.Deserialize(file); } finally { file.Close (); }

			for(int j=0; j <data.wallLength;j++)
			{
				WallScript.WallObjects[j].GetComponent<WallProper>().arrayValue=data.wallSpriteNum[j];
				WallScript.WallObjects[j].GetComponent<WallProper>().innerarrayval =data.innerarrayval[j] ;
				WallScript.WallObjects[j].GetComponent<WallProper>().active=data.active[j] ;
			}



		}
	}
	/////////////////////////////////////////////////////

	public void SaveShopItem()
	{
		//each items
		Gamescripts=GameObject.Find("World").GetComponent<GameScript>();
		BinaryFormatter bf=new BinaryFormatter();
		FileStream file=File.Create(Application.persistentDataPath+"/GameSaved5.dat");
		PlayerData data=new PlayerData();

		// Each source array must be no longer than its target here or the copy throws; a shorter
		// one leaves the rest at zero, so a tileShpNum of length 40 fills slots 0 to 39 and leaves
		// 40 to 51 as 0.
		data.tileShpNum1 = new float[52];
		data.WallShpNum1 = new float[50];
		data.tableShpNum1 = new float[60];
		data.chairShpNum1 = new float[60];
		data.KtableShpNum1 = new float[25];
		data.doorShpNum1 = new float[20];
		data.lightShpNum1 = new float[80];
		data.AppShpNum1 = new float[21];
		data.OtherItemShpNum1 = new float[70];
		for (int i = 0; i < Gamescripts.tileShpNum.Length;i++)
		{
			data.tileShpNum1[i] = Gamescripts.tileShpNum[i];
		}
		for (int i = 0; i < Gamescripts.WallShpNum.Length; i++)
		{
			data.WallShpNum1[i] = Gamescripts.WallShpNum[i];
		}

		for (int i = 0; i < Gamescripts.tableShpNum.Length; i++)
		{
			data.tableShpNum1[i] = Gamescripts.tableShpNum[i];
		}
		for (int i = 0; i < Gamescripts.chairShpNum.Length; i++)
		{
			data.chairShpNum1[i] = Gamescripts.chairShpNum[i];
		}
		for (int i = 0; i < Gamescripts.KtableShpNum.Length; i++)
		{
			data.KtableShpNum1[i] = Gamescripts.KtableShpNum[i];
		}
		for (int i = 0; i < Gamescripts.doorShpNum.Length; i++)
		{
			data.doorShpNum1[i] = Gamescripts.doorShpNum[i];
		}
		for (int i = 0; i < Gamescripts.lightShpNum.Length; i++)
		{
			data.lightShpNum1[i] = Gamescripts.lightShpNum[i];
		}
		for (int i = 0; i < Gamescripts.AppShpNum.Length; i++)
		{
			data.AppShpNum1[i] = Gamescripts.AppShpNum[i];
		}
		for (int i = 0; i < Gamescripts.OtherItemShpNum.Length; i++)
		{
			data.OtherItemShpNum1[i] = Gamescripts.OtherItemShpNum[i];
		}
		
		
		
		bf.Serialize(file,data);
		file.Close ();
		
	}
	
	
	/// <summary>
	/// Each loop runs to the live array's length, so only that many saved values are read; this
	/// works while no live array is longer than its saved one.
	/// </summary>
	public void LoadShopItem()
	{		
		
		Gamescripts=GameObject.Find("World").GetComponent<GameScript>();
		if (File.Exists(Application.persistentDataPath+"/GameSaved5.dat"))
		{
			BinaryFormatter bf=new BinaryFormatter();
			bf.Binder = new PlayerDataBinder();
			FileStream file=File.Open( Application.persistentDataPath+"/GameSaved5.dat",FileMode.Open);
			PlayerData data;
			// The file is closed once read, so one that fails to read or to fit is not left open.
			try { data=(PlayerData)bf.Deserialize(file); } finally { file.Close (); }
			
			// The nine copies are independent; an exception in one leaves the arrays copied before
			// it updated and the later ones unchanged.
			for (int i = 0; i < Gamescripts.tileShpNum.Length;i++)
			{
				Gamescripts.tileShpNum[i] = data.tileShpNum1[i];
			}
			for (int i = 0; i < Gamescripts.WallShpNum.Length; i++)
			{
				Gamescripts.WallShpNum[i] = data.WallShpNum1[i];
			}
			
			for (int i = 0; i < Gamescripts.tableShpNum.Length; i++)
			{
				Gamescripts.tableShpNum[i] = data.tableShpNum1[i];
			}
			for (int i = 0; i < Gamescripts.chairShpNum.Length; i++)
			{
				Gamescripts.chairShpNum[i] = data.chairShpNum1[i];
			}
			for (int i = 0; i < Gamescripts.KtableShpNum.Length; i++)
			{
				Gamescripts.KtableShpNum[i] = data.KtableShpNum1[i];
			}
			for (int i = 0; i < Gamescripts.doorShpNum.Length; i++)
			{
				Gamescripts.doorShpNum[i] = data.doorShpNum1[i];
			}
			for (int i = 0; i < Gamescripts.lightShpNum.Length; i++)
			{
				Gamescripts.lightShpNum[i] = data.lightShpNum1[i];
			}
			for (int i = 0; i < Gamescripts.AppShpNum.Length; i++)
			{
				Gamescripts.AppShpNum[i] = data.AppShpNum1[i];
			}
			for (int i = 0; i < Gamescripts.OtherItemShpNum.Length; i++)
			{
				Gamescripts.OtherItemShpNum[i] = data.OtherItemShpNum1[i];
			}
			
		}
	}
	////////////////////////////////////////Each Object Script
	public void SaveKTableFood()
	{
        ObjectScript = GameObject.Find("otherObjects").GetComponent<ObjectsAdding>();
        BinaryFormatter bf = new BinaryFormatter();
        FileStream file = File.Create(Application.persistentDataPath + "/GameSaved6.dat");
        PlayerData data = new PlayerData();
		
        data.tableprod = new int[ObjectScript.AllServingTable.Count];
        data.tablecookitem = new int[ObjectScript.AllServingTable.Count];
        data.tablefoodcnt = new float[ObjectScript.AllServingTable.Count];

		for (int i = 0; i < ObjectScript.AllServingTable.Count; i++)
		{
			data.tableprod [i] = ObjectScript.AllServingTable[i].GetComponent<objectsScript>().whichproduct;
			data.tablecookitem [i] = ObjectScript.AllServingTable[i].GetComponent<objectsScript>().cookItemNum;
			data.tablefoodcnt [i] = ObjectScript.AllServingTable[i].GetComponent<objectsScript>().foodItemCount;
			
		} 

		bf.Serialize (file, data);
		file.Close ();

	}
	/// <summary>
	/// Values return to the tables by position, with the live count as the bound, so the saved
	/// arrays must be at least as long as AllServingTable.
	/// </summary>
	public void LoadKTableFood()
	{
        ObjectScript = GameObject.Find("otherObjects").GetComponent<ObjectsAdding>();
        if (File.Exists(Application.persistentDataPath + "/GameSaved6.dat"))
        {
            BinaryFormatter bf=new BinaryFormatter();
            bf.Binder = new PlayerDataBinder();
            FileStream file = File.Open(Application.persistentDataPath + "/GameSaved6.dat", FileMode.Open);
			PlayerData data;
			// The file is closed once read, so one that fails to read or to fit is not left open.
			try { data=(PlayerData)bf.Deserialize(file); } finally { file.Close (); }

			for (int i = 0; i < ObjectScript.AllServingTable.Count; i++)
			{
                ObjectScript.AllServingTable[i].GetComponent<objectsScript>().whichproduct = data.tableprod[i];
                ObjectScript.AllServingTable[i].GetComponent<objectsScript>().cookItemNum = data.tablecookitem[i];
                ObjectScript.AllServingTable[i].GetComponent<objectsScript>().foodItemCount = data.tablefoodcnt[i];
            }


        }
	}
	///Kitchen Food
	public void SaveKichenFood()
	{
        ObjectScript = GameObject.Find("otherObjects").GetComponent<ObjectsAdding>();
        BinaryFormatter bf = new BinaryFormatter();
        FileStream file = File.Create(Application.persistentDataPath + "/GameSaved7.dat");
        PlayerData data = new PlayerData();

        data.kprod = new int[ObjectScript.AllObjectStove.Count];
        data.kcookitem = new int[ObjectScript.AllObjectStove.Count];
        data.kfoodcnt = new float[ObjectScript.AllObjectStove.Count];
        data.ksteps = new int[ObjectScript.AllObjectStove.Count];
        data.kmessage = new string[ObjectScript.AllObjectStove.Count];
        data.tookCooking = new bool[ObjectScript.AllObjectStove.Count];
        data.hrs1 = new float[ObjectScript.AllObjectStove.Count];
        data.secs1 = new float[ObjectScript.AllObjectStove.Count];
        data.mins1 = new float[ObjectScript.AllObjectStove.Count];
        data.TimerHrs1 = new bool[ObjectScript.AllObjectStove.Count];

		for (int i = 0; i < ObjectScript.AllObjectStove.Count; i++)
		{
			data.kprod [i] = ObjectScript.AllObjectStove[i].GetComponent<objectsScript>().whichproduct;
			data.kcookitem [i] = ObjectScript.AllObjectStove[i].GetComponent<objectsScript>().cookItemNum;
			data.kfoodcnt [i] = ObjectScript.AllObjectStove[i].GetComponent<objectsScript>().foodItemCount;
			data.ksteps [i] = ObjectScript.AllObjectStove[i].GetComponent<objectsScript>().steps;
			data.kmessage [i] = ObjectScript.AllObjectStove[i].GetComponent<objectsScript>().message;
			data.tookCooking [i] = ObjectScript.AllObjectStove[i].GetComponent<objectsScript>().tookCooking;
			data.hrs1 [i] = ObjectScript.AllObjectStove[i].GetComponent<objectsScript>().hrs;
			data.secs1 [i] = ObjectScript.AllObjectStove[i].GetComponent<objectsScript>().secs;
			data.mins1 [i] = ObjectScript.AllObjectStove[i].GetComponent<objectsScript>().mins;
			data.TimerHrs1[i] = ObjectScript.AllObjectStove[i].GetComponent<objectsScript>().TimerHrs;
		}

        bf.Serialize(file, data);
        file.Close();
	}
	/// <summary>
	/// Restores the ten stove fields by position in AllObjectStove, looping to the live count, so
	/// the saved arrays must be at least that long.
	/// </summary>
	public void LoadKichenFood()
	{
		ObjectScript=GameObject.Find("otherObjects").GetComponent<ObjectsAdding>();
		if(File.Exists(Application.persistentDataPath+"/GameSaved7.dat"))
		{
			BinaryFormatter bf=new BinaryFormatter();
			bf.Binder = new PlayerDataBinder();
			FileStream file=File.Open( Application.persistentDataPath+"/GameSaved7.dat",FileMode.Open);
			PlayerData data;
			// The file is closed once read, so one that fails to read or to fit is not left open.
			try { data=(PlayerData)bf.Deserialize(file); } finally { file.Close (); }
			
			for (int i = 0; i < ObjectScript.AllObjectStove.Count; i++)
			{
				ObjectScript.AllObjectStove[i].GetComponent<objectsScript>().whichproduct = data.kprod[i];
				ObjectScript.AllObjectStove[i].GetComponent<objectsScript>().cookItemNum = data.kcookitem[i];
				ObjectScript.AllObjectStove[i].GetComponent<objectsScript>().foodItemCount = data.kfoodcnt[i];
				ObjectScript.AllObjectStove[i].GetComponent<objectsScript>().steps = data.ksteps[i];
				ObjectScript.AllObjectStove[i].GetComponent<objectsScript>().message = data.kmessage[i];
				ObjectScript.AllObjectStove[i].GetComponent<objectsScript>().tookCooking = data.tookCooking[i];
				ObjectScript.AllObjectStove[i].GetComponent<objectsScript>().hrs = data.hrs1[i];
				ObjectScript.AllObjectStove[i].GetComponent<objectsScript>().secs = data.secs1[i];
				ObjectScript.AllObjectStove[i].GetComponent<objectsScript>().mins = data.mins1[i];
				ObjectScript.AllObjectStove[i].GetComponent<objectsScript>().TimerHrs = data.TimerHrs1[i];
				
			} 
			
			
			
			
		}
	}
}

/// <summary>
/// One shape shared by all seven files; each file fills only its own group of fields and leaves the
/// rest null or zero. Every field is a primitive, a string or an array of these, which matches what
/// PlayerDataBinder admits on load.
/// </summary>
[Serializable]
class PlayerData
{


	public float score;
	public float LevelNum;
	public float LevelForArrow;

	public int xRow;
	public int yCol;
	public float XpLevelPoint;
	public int LevelCnt;
	public int stoveCount;
	public float GemNum;
	public float HappyCount;
	public float XpPoints;
	/// <summary>
	/// levelIndices is kept as a single float, the same type GameScript assigns to and reads from
	/// it.
	/// </summary>
	public float levelIndices;
	//Tile manager
	public int[,] tileSpriteNum;
	public bool[,] tileWalkNum;
	public bool[,] tileVisibleNum;
	//Object Manager
	public int objLength;
	/// <summary>
	/// From here to Pos, the arrays run parallel: index i in each describes the same saved object.
	/// </summary>
	public int[] rowPos;
	public int[] colPos;
	public string[] Name;
	public int[] arrayVal;
	public bool[] flip;
	//walllist
	public int wallLength;
	public int[] wallSpriteNum;
	/// <summary>
	/// From here, wallSpriteNum, innerarrayval and active are indexed in WallObjects order, so
	/// entry j of each belongs to the same wall object.
	/// </summary>
	public int[] innerarrayval;
	public bool[] active;
	//PosText
	public string[] Pos;


	/// <summary>
	/// These arrays have fixed sizes set in SaveShopItem, for example 52 for tileShpNum1.
	/// </summary>
	public float[] tileShpNum1;
	public float[] WallShpNum1;
	public float[] tableShpNum1;
	public float[] chairShpNum1;
	public float[] KtableShpNum1;
	public float[] doorShpNum1;
	public float[] lightShpNum1;
	public float[] AppShpNum1;
	public float[] OtherItemShpNum1;
	//Table Serving Script
	public int[] tableprod;
	public int[] tablecookitem;
	public float[] tablefoodcnt;
	//Ktable foodcooking
	public int[] kprod;
	public int[] kcookitem;
	public float[] kfoodcnt;
	public int[] ksteps;
	public string[] kmessage;
	public bool[] tookCooking;
	public float[] hrs1;
	public float[] secs1;
	public float[] mins1;
	public bool[] TimerHrs1;

}
