using UnityEngine;
using System.Collections;

/// <summary>
/// The grid shown under a room object while DesignbuttonProcess.DesignBtnClick has it lifted: its
/// lines and the tinted cells behind it.
/// </summary>
public class GridEntity : MonoBehaviour
{
    public GameObject lines;

    public void DesignShowLines()
    {
        lines.SetActive(true);
    }

    /// <summary>
    /// Tints the size x size cells from (row, col) green while the object stays lifted; once it is
    /// dropped they turn white again and the lines hide.
    /// </summary>
    public IEnumerator ObjectDesignTile1(int col, int row, int size)
    {
        TileManager Game = GameObject.Find("World").GetComponent<TileManager>();
        DesignbuttonProcess DesignScript = GetComponent<DesignbuttonProcess>();
        while (DesignScript.positionChangeClicked)
        {
            TintTiles(Game, col, row, size, Color.green);
            yield return null;
        }
        TintTiles(Game, col, row, size, Color.white);
        lines.SetActive(false);
    }

    void TintTiles(TileManager Game, int col, int row, int size, Color color)
    {
        for (int i = row; i < row + size && i < Game.gridWidth; i++)
        {
            for (int j = col; j < col + size && j < Game.gridHeight; j++)
            {
                Game.Objects[i, j].GetComponent<SpriteRenderer>().material.color = color;
            }
        }
    }
}
