using UnityEngine;

/// <summary>
/// Data only, on the add-room view: checkNewRoom is the check shown for the new room.
/// </summary>
public class CreateNewRoom : MonoBehaviour
{
    public GameObject checkNewRoom;
}
