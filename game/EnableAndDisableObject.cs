using UnityEngine;

/// <summary>
/// Data only: a room's number, which picks the cells an object dropped in it is checked against.
/// </summary>
public class EnableAndDisableObject : MonoBehaviour
{
    public int RoomNum;
}
