/*
 * Counts checkpoints and laps for an AI car from trigger hits, and brakes it to a stop once it
 * goes past the lap total read from the RaceManager object at start.
 */
using UnityEngine;

public class OpponentScript : MonoBehaviour {

    public int opponentCheckPoint;
    [HideInInspector]
    public int opponentLap = 1;

    private int totalCheckPoints,totalLaps = 1;
    private GameObject raceManager;


    void Start()
    {
        raceManager = GameObject.Find("RaceManager");
        totalCheckPoints = raceManager.GetComponent<RaceManager>().totalCheckPoints;
        totalLaps = raceManager.GetComponent<RaceManager>().totalLaps;
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "CheckPoint" || other.gameObject.tag == "startingpoint" || other.gameObject.tag == "endingpoint")
        {
            if (other.gameObject.name == "startcollider")
                return;
            
            // Checkpoint colliders must be named by their number, since the name is parsed as an
            // int. For example, with 10 checkpoints and 2 laps, touching "10" on lap 2 makes the
            // lap 3, which is over 2, so the car stops.
            opponentCheckPoint = int.Parse(other.gameObject.name);

            if (opponentCheckPoint == totalCheckPoints)
            {
                opponentLap++;
                opponentCheckPoint = 1;
            }
            if (opponentLap > totalLaps)
            {
                gameObject.GetComponent<RCCCarControllerV2>().maxspeed = 0f;
                gameObject.GetComponent<RCCCarControllerV2>().brakeInput = 1f;
                gameObject.GetComponent<RCCCarControllerV2>().Braking();
                gameObject.GetComponent<RCCCarControllerV2>().engineRunning = false;
            }
        }
    }
}
