/*
 * Builds and owns an isometric tile grid. Awake fills grid with MyPathNode records and then calls
 * createGid, which makes one copy of gridBox per cell, places it, and stores it in Objects. Only
 * cells with x above xRow (15) and y above yCol (13) start visible and walkable; all other cells,
 * and the last column, are walls. The small get/add/set/remove methods read or change single
 * nodes, and TurnToWall edits the grid through them.
 */
using UnityEngine;
using System.Collections.Generic;
public class TileManager : MonoBehaviour
{
public MyPathNode[,] grid;
public GameObject gridBox;
public Sprite gridBox1;
public Sprite gridBox3;
public  GameObject Arrow1;
public  GameObject Arrow2;
public int distance = 2;
public int xRow;
public int yCol;
private LoadData LoadDataScript;
public float gridSize;//X
public float gridSize1;//Y
public int gridWidth;
public int gridHeight;
public GameObject[,] Objects;
public int[,] tileSortVal;
public bool Design;
private AddingWallsItems WallScript;
// Rooms for DesignbuttonProcess.DesignBtnClick: the current one, the one an object was lifted from,
// and the NproMax worked out from the cell it was dropped on.
public List<GameObject> Room;
public int CurRoomNum;
public int OldRoomNum;
public bool oldRoomRemove;
public bool changeTheOldRoom;
public int NproMax;
void Awake()
{
Design = false;
// gridWidth and gridHeight must be set before Awake runs. If either is zero, the arrays are empty
// and no tiles are created.
Objects = new GameObject[gridWidth, gridHeight];
tileSortVal = new int[gridWidth, gridHeight];
xRow = 15;
yCol = 13;
grid = new MyPathNode[gridWidth, gridHeight];
//sorting order
int sortZ = 600;
for (int x = 0; x < gridWidth; x++)
{
for (int y = 0; y < gridHeight; y++)
{
bool visible=false;
bool wall = false;
int sprite =10;
if (x>xRow && y>yCol)
{
visible = true;
sprite = 0;
}
else
{
visible = false;
wall = true;
sprite = 10;
}
// The last column stays a wall even inside the visible area.
if(x==gridWidth-1 && y>yCol)
{
wall = true;
}
grid[x, y] = new MyPathNode() { IsWall = wall,Order=sortZ,
    Visibility = visible, spriteNum = sprite, X = x, Y = y, Names="tiles"};
sortZ--;
}
}
createGid();
}
public void createGid()
{
//sorting order
int sortZ=50;
int num = 1;
for (int x = 0; x < gridWidth; x++)
{
for (int y = 0; y < gridHeight; y++)
{
 GameObject cell= Instantiate(gridBox);
 // The offset is 3.8 + (y − x)·gridSize across and −24 + (x + y)·gridSize1 up. With gridSize 1 and
 // gridSize1 0.5, cell (2,3) sits 4.8 right of the template and 21.5 below it.
 cell.transform.position = new Vector2(gridBox.transform.position.x +3.8f +((y*gridSize) -  (gridSize*x)), gridBox.transform.position.y-24.0f+(gridSize1*y + gridSize1*x));
 // The "x,y" name is how ArrowVisible finds cells with GameObject.Find.
 cell.name = x + "," + y;
 cell.transform.parent = gridBox.transform.parent;
 if (x>xRow && y>yCol)
 { 
    cell.GetComponent<SpriteRenderer>().sprite = gridBox1;
 }
 else
 {
    cell.GetComponent<SpriteRenderer>().sprite = gridBox3;
 }

 tileSortVal[x, y] = sortZ;
sortZ--;
    cell.GetComponent<PolygonCollider2D>().enabled = false;
cell.SetActive(true);
Objects[x, y] = cell;
}
}
// LoadTile runs only after every cell object exists, and sprites are applied only after it, from
// the spriteNum values then in the grid.
LoadDataScript = GameObject.Find("World").GetComponent<LoadData>();
LoadDataScript.LoadTile();
WallScript = GameObject.Find("WallsItems").GetComponent<AddingWallsItems>();
for (int x1 = 0; x1 < gridWidth; x1++)
{
    for (int y1 = 0; y1 < gridHeight; y1++)
    {
        // spriteNum 10 means the plain gridBox3 tile. Any other value is used as an index into
        // WallScript.NewTile, so it must lie within that array.
        if(grid[x1,y1].spriteNum==10)
             Objects[x1, y1].gameObject.GetComponent<SpriteRenderer>().sprite = gridBox3;
        else
        Objects[x1,y1].gameObject.GetComponent<SpriteRenderer>().sprite = WallScript.NewTile[grid[x1,y1].spriteNum];
    }
}
}
public void ArrowVisible()
{
// Acts only while Arrow1 is hidden, so repeated calls do not move the arrows. With xRow 15 and
// yCol 13, the arrows sit 0.7 above cells "14,20" and "20,12" and take the sorting orders of nodes
// (15,20) and (20,13). This needs at least 21 cells in each direction.
if(!Arrow1.activeSelf)
{
    int x = xRow-1;
 Arrow1.SetActive(true);
 Arrow2.SetActive(true);
GameObject helpObj1 = GameObject.Find(x+","+20);
float tempx1 = helpObj1.transform.position.x;
float tempy1 = helpObj1.transform.position.y;
GameObject helpObj2 = GameObject.Find(20 + "," + (yCol-1));
float tempx2 = helpObj2.transform.position.x;
float tempy2 = helpObj2.transform.position.y;
Arrow1.GetComponent<SpriteRenderer>().sortingOrder = grid[xRow, 20].Order;
Arrow2.GetComponent<SpriteRenderer>().sortingOrder = grid[20, yCol].Order;
Arrow1.transform.position = new Vector2(tempx1, tempy1 + 0.7f);
Arrow2.transform.position = new Vector2(tempx2, tempy2 + 0.7f);
}
}

/// <summary>
/// Returns the node's stored X and Y, which Awake sets to the cell indices.
/// </summary>
public Vector2 addPos(int x, int y)
{
return new Vector2(grid[x, y].X, grid[x, y].Y);
}
public void addSetVisible(int x, int y)
{
    // Cell (23,22) is always set invisible by this method.
    if(x==23 && y==22)
    {
        grid[x,y].Visibility = false;
    }
    else
    {
    grid[x, y].Visibility = true;
    }
}
public bool getVisibility(int x, int y)
{
return grid[x, y].Visibility;
}
public void addSetNames(int x, int y, string obnames)
{
grid[x, y].Names = obnames;
}
public string getNames(int x, int y)
{
return grid[x, y].Names;
}
/// <summary>
/// Returns the Order set in Awake, not the tileSortVal value.
/// </summary>
public int getSort(int x, int y)
{
return grid[x, y].Order;
}
public void addWall(int x, int y)
{
grid[x, y].IsWall = true;
}
public bool getWall(int x, int y)
{
return grid[x, y].IsWall;
}
public void setNum(int x, int y,int num)
{
grid[x,y].spriteNum = num;
}
public void removeWall(int x, int y)
{
    grid[x, y].IsWall = false;
}
}
