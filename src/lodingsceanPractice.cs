using UnityEngine;
using UnityEngine.SceneManagement;
public class lodingsceanPractice : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Reset because Invoke runs on scaled time; a paused timeScale left by an earlier scene
        // would stop the load.
        Time.timeScale = 1;

      
            Invoke("loadLevel", 4);
            // showInterstial is empty, so only the 4-second scene load has any effect.
            Invoke("showInterstial", 2);

    }
	
	// Update is called once per frame
	void Update () {

      
    }

    void loadLevel()
    {
        Application.LoadLevel("Practice");
    }

    void showInterstial()
    {
        
    }

}
