/*
 * Grid cell for the SettlersEngine path search, holding position and display data, where only
 * IsWall affects whether the cell can be walked.
 */
using UnityEngine;
using SettlersEngine;

public class MyPathNode : IPathNode<System.Object>
{
    public int X { get; set; }
    public int Y { get; set; }
    public bool IsWall { get; set; }
    public int Order { get; set; }
    public int spriteNum { get; set; }
    public bool Visibility { get; set; }
    public string Names { get; set; }

    /// <summary>
    /// The argument is ignored.
    /// </summary>
    public bool IsWalkable(object unused)
    {
        return !IsWall;
    }
}
