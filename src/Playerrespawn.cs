using UnityEngine;

/// <summary>
/// Moves the player car to the spawn point nearest its current position.
/// </summary>
public class Playerrespawn : MonoBehaviour {
	public GameObject[] spawnPoints;
	private float currentMinDistance,currentDistance;
	private GameObject curentSpawnPoint;
	GameObject playerCar;
	private Quaternion rotation;
	private Vector3 respawnPosition; 

	// Use this for initialization
	void Start () {
		curentSpawnPoint = spawnPoints[0];
		playerCar = GameObject.FindWithTag("Player");
	
	}
	
	public void Respawn(){
		// Linear nearest search from the first point. The car is placed once the last point has
		// been measured, so a single spawn point places it too.
		for(int i = 0 ; i < spawnPoints.Length ; i++){
			if(i == 0){
				currentMinDistance = Vector3.Distance(spawnPoints[0].transform.position , playerCar.transform.position );
				curentSpawnPoint = spawnPoints[0];
			}
			
			else if(i > 0){
				currentDistance = Vector3.Distance(spawnPoints[i].transform.position , playerCar.transform.position);
				if(currentDistance < currentMinDistance){
					currentMinDistance = currentDistance;
					curentSpawnPoint = spawnPoints[i];
				}
			}
				
			if(i == (spawnPoints.Length-1)){
				// Raised 1 unit above the point so the car does not start inside the ground,
				// and turned 30 degrees less in yaw than the point's heading.
				respawnPosition = new Vector3(curentSpawnPoint.transform.position.x , curentSpawnPoint.transform.position.y +1, curentSpawnPoint.transform.position.z);
				playerCar.transform.position = respawnPosition;
				rotation = Quaternion.Euler(curentSpawnPoint.transform.eulerAngles.x , curentSpawnPoint.transform.eulerAngles.y - 30, curentSpawnPoint.transform.eulerAngles.z);
				playerCar.transform.rotation = rotation;
			}
		}

		
	}

}
