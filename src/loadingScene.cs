using UnityEngine;

public class loadingScene : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Reset because Invoke runs on scaled time. Without it, a timeScale of 0 from gameplay
        // would block the level load.
        Time.timeScale = 1;
          Invoke("loadLevel", 4);
        
    }
	
	// Update is called once per frame
	void Update () {

     
    }

    void loadLevel()
    {
        // Loads whatever levelSelection.loadlevel holds. next only reaches here once it is set.
        Application.LoadLevel(levelSelection.loadlevel);
    }

    void showInterstial()
    {
        
    }
}
