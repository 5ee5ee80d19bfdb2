using UnityEngine;

/// <summary>
/// The race scene's manager, on the object named "RaceManager". The race scene sets the checkpoint
/// and lap counts that OpponentScript reads.
/// </summary>
public class RaceManager : MonoBehaviour
{
    /// <summary>
    /// Set when a race starts, so level select opens on the level list when the player comes back.
    /// </summary>
    public static bool fromGamePlay;
    public int totalCheckPoints;
    public int totalLaps;

    void Start()
    {
        fromGamePlay = true;
    }
}
