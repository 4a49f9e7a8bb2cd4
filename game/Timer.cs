using UnityEngine;

/// <summary>
/// On "Canvas"; FoodPreparation looks it up at start and uses nothing on it.
/// </summary>
public class Timer : MonoBehaviour
{
}
