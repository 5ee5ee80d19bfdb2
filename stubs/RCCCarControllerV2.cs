// Stand-in for RCCCarControllerV2, the car controller of the third-party car-physics asset that the
// race cars carry. There are no wheels or physics here: it holds the members that OpponentScript
// sets to halt a car, and braking has nothing to act on.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
    public float maxspeed = 220f;
    public float brakeInput;
    public bool engineRunning = true;

    public void Braking()
    {
    }
}
