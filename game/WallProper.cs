/*
 * Plain data holder for a wall: its grid cell, array indices, placed child object, and its old and
 * new sprites.
 */
using UnityEngine;

public class WallProper : MonoBehaviour
{
    public int oldRow;
    public int oldCol;
    public bool active;
    public int arrayValue;
    public int innerarrayval;
    public bool childPlaced;
    public string childname;
    public GameObject ChildObj;
    public Sprite oldSprite;
    public Sprite newSprite;
    public Sprite oldinnerSprite;
    public Sprite newinnerSprite;
}
