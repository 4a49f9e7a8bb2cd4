using UnityEngine;

/// <summary>
/// Data only, on the design button's image: an intValue of 1 lets every room object answer
/// DesignbuttonProcess.DesignBtnClick.
/// </summary>
public class DesignButtonImg : MonoBehaviour
{
    public int intValue;
}
