using UnityEngine;

/// <summary>
/// Whether the settings panel's other-game entry is unlocked.
/// </summary>
public class otherGameLock : MonoBehaviour
{
    public bool isOpen;
}
