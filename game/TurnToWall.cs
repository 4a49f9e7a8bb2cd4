using UnityEngine;

public class TurnToWall : MonoBehaviour {

public TileManager Game;

/// <summary>
/// row and column are ignored; only this object's material turns red.
/// </summary>
public void setColor(int row, int column)
{
this.GetComponent<Renderer>().material.color = Color.red;
}
/// <summary>
/// isWall true marks the cell as a wall; false clears it.
/// </summary>
public void setWall(int row, int column, bool isWall)
{
if(isWall)
{
Game.addWall(row, column);
}
else
{
Game.removeWall(row,column);
}

}
public void setVisibility(int row, int column)
{
Game.addSetVisible(row, column);
}
public void setNames(int row, int column, string names)
{
Game.addSetNames(row, column, names);
}
	
}
