/*
 * Unlocks one more band of the tile grid when its arrow is clicked. OnMouseDown opens the cells
 * [xRow, yCol..gridHeight-1] and [xRow..gridWidth-1, yCol] of TileManager, adds score, reactivates
 * the walls at the far end of each, and saves. Then it moves xRow and yCol one step down so the
 * next click opens the next band. myTileNR counts this arrow's clicks; from 13 on, clicks and
 * Update only hide the arrows.
 */
using UnityEngine;

public class TileArrow : MonoBehaviour
{

    public TileManager Game;
    public AddingWallsItems WallScript;
    public GameScript Gamescripts;
    public LoadData LoadDataScript;
    public GameObject Arrow1;
    public GameObject Arrow2;
    public int myTileNR;

    private void Start()
    {

        // Start overwrites these public references with scene lookups, so the World and WallsItems
        // objects must exist.
        Game = GameObject.Find("World").GetComponent<TileManager>();
        WallScript = GameObject.Find("WallsItems").GetComponent<AddingWallsItems>();
        Gamescripts = GameObject.Find("World").GetComponent<GameScript>();
        LoadDataScript = GameObject.Find("World").GetComponent<LoadData>();
    }
    private void OnMouseDown()
    {
      

        if (myTileNR < 13)
        {
            this.myTileNR++;
            // Each opened cell adds 20 to scoreNum and saves the tiles; with gridWidth and
            // gridHeight 10 and xRow and yCol 7, each loop covers 3 cells, 6 in all, for 120
            // points.
            for (int i = Game.yCol; i < Game.gridHeight; i++)
            {
                Game.Objects[Game.xRow, i].gameObject.GetComponent<SpriteRenderer>().sprite = Game.gridBox1;
                Game.grid[Game.xRow, i].Visibility = true;
                Game.grid[Game.xRow, i].IsWall = false;
                Game.grid[Game.xRow, i].spriteNum = 0;
                Gamescripts.scoreNum += 20;
                Gamescripts.SaveTile();
            }
            for (int i = Game.xRow; i < Game.gridWidth; i++)
            {
                Game.Objects[i, Game.yCol].gameObject.GetComponent<SpriteRenderer>().sprite = Game.gridBox1;
                Game.grid[i,Game.yCol].Visibility = true;
                Game.grid[i, Game.yCol].IsWall = false;
                Game.grid[i, Game.yCol].spriteNum = 0;
                Gamescripts.scoreNum += 20;
                Gamescripts.SaveTile();
            }
            // This must follow the two loops, which cleared IsWall on every opened cell, including
            // the band ends where these walls sit; IsWall is set back to true for them here.
            for (int i = 0; i < WallScript.WallObjects.Count; i++)
            {
                if (WallScript.WallObjects[i].GetComponent<WallProper>().oldRow == Game.xRow && WallScript.WallObjects[i].GetComponent<WallProper>().oldCol == Game.gridHeight - 1)
                {
                    WallScript.WallObjects[i].SetActive(true);
                    Game.grid[WallScript.WallObjects[i].GetComponent<WallProper>().oldRow, WallScript.WallObjects[i].GetComponent<WallProper>().oldCol].IsWall = true;
                    WallScript.WallObjects[i].GetComponent<WallProper>().active = true;
                    WallScript.WallObjects[i].GetComponent<WallProper>().ChildObj.SetActive(true);
                    LoadDataScript.SaveWallObjects();
                    Gamescripts.SaveTile();
                }
                if (WallScript.WallObjects[i].GetComponent<WallProper>().oldRow == Game.gridWidth-1 && WallScript.WallObjects[i].GetComponent<WallProper>().oldCol == Game.yCol)
                {
                    WallScript.WallObjects[i].SetActive(true);
                    Game.grid[WallScript.WallObjects[i].GetComponent<WallProper>().oldRow, WallScript.WallObjects[i].GetComponent<WallProper>().oldCol].IsWall = true;
                    WallScript.WallObjects[i].GetComponent<WallProper>().active = true;
                    WallScript.WallObjects[i].GetComponent<WallProper>().ChildObj.SetActive(true);
                    LoadDataScript.SaveWallObjects();
                    Gamescripts.SaveTile();
                }
            }
            // After the band at yCol 1 (the 13th) there is nothing left to unlock, so LevelForArrow
            // is set out of reach; otherwise the next arrow needs three more levels.
            if (Game.yCol == 1)
            {
                Gamescripts.LevelForArrow = 99999;
            }
            else
            {
                Gamescripts.LevelForArrow += 3;
                Game.xRow--;
                Game.yCol--;
            }

            // Both arrows are hidden after each handled click.
            Arrow1.SetActive(false);
            Arrow2.SetActive(false);
        }

        else if (myTileNR >= 13)
        {

            Arrow1.SetActive(false);
            Arrow2.SetActive(false);
        }
    }

    private void Update()
    {
        // Arrow1 stays hidden once the count reaches 13, and Arrow2 is hidden on every frame.
        if (myTileNR >= 13)
        {

            Arrow1.SetActive(false);

        }

        Arrow2.SetActive(false);

    }
}
