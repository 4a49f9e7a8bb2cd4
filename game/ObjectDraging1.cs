using UnityEngine;

/// <summary>
/// A room object's part in the empty tile: DesignbuttonProcess.DesignBtnClick sets EmptyTilecheck
/// to 1 and opens the empty-element menu when it lifts the object in room 6 or while a room is
/// being added.
/// </summary>
public class ObjectDraging1 : MonoBehaviour
{
    public int EmptyTilecheck;
    public GameObject EmptyElementMenu;

    public void EmptyElementMenuOpen()
    {
        EmptyElementMenu.SetActive(true);
    }
}
