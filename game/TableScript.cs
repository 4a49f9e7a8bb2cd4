using UnityEngine;

/// <summary>
/// FoodPreparation keeps a reference of this type and uses nothing on it.
/// </summary>
public class TableScript : MonoBehaviour
{
}
