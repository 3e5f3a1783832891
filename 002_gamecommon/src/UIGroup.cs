using UnityEngine;

/// <summary>
/// Marks an object that groups UI parts (such as a window's tabs).
/// </summary>
public class UIGroup : MonoBehaviour
{
}
