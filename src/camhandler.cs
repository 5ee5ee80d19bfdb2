/*
 * Switches between a shared camera and one camera per car. cam1 is on at start, and each call to
 * camra_tabdeel moves from cam1 to the selected car's camera, or from any car camera back to cam1.
 */
using UnityEngine;

public class camhandler : MonoBehaviour {

    public GameObject cam1,cam2,cam3,cam4;
	// Use this for initialization
	void Start () 
    {
        cam1.SetActive(true);
        cam2.SetActive(false);
        cam3.SetActive(false);
        cam4.SetActive(false);
    }
	
	// Update is called once per frame
	void Update () {

    }

    public void camra_tabdeel()
    {
        if (cam1.activeInHierarchy)
        {

            cam1.SetActive(false);
            // SelectedCar 0, 1 and 2 pick cam2, cam3 and cam4. Any other value turns cam1 off
            // without turning another camera on.
            if (PlayerPrefs.GetInt("SelectedCar") == 0)
            {
                cam2.SetActive(true);
            }
            else if (PlayerPrefs.GetInt("SelectedCar") == 1)
            {
                cam3.SetActive(true);
            }
            else if (PlayerPrefs.GetInt("SelectedCar") == 2)
            {
                cam4.SetActive(true);
            }
            
        }
        else if (cam2.activeInHierarchy)
        {
            cam1.SetActive(true);
            cam2.SetActive(false);
        }
        else if (cam3.activeInHierarchy)
        {
            cam1.SetActive(true);
            cam3.SetActive(false);
        }
        else if (cam4.activeInHierarchy)
        {
            cam1.SetActive(true);
            cam4.SetActive(false);
        }
    }
}
