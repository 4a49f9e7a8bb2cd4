using UnityEngine;

/// <summary>
/// Data only, on the room button: AddRoomClicked is the add-room view, open while a room is being
/// added.
/// </summary>
public class RoomChange : MonoBehaviour
{
    public GameObject AddRoomClicked;
}
