using UnityEngine;

/// <summary>
/// The ball game's shooter; only its saved effect flag is used here.
/// </summary>
public class shooterSystem : MonoBehaviour
{
    public bool 效果;
}
