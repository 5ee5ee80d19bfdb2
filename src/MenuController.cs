/*
 * Runs the main menu. Start seeds the saved "completed" progress counter and hides the quit and
 * settings panels. Update sends the Escape key to quitting, closing the quit panel or leaving
 * settings. The button handlers show or hide the menu, title and settings objects, or pass control
 * to AndroidTool for ads, exit, more games, privacy and support. Every click sound depends on the
 * SoundStatus preference, and Play moves on to the store scene.
 */
using UnityEngine;

public class MenuController : MonoBehaviour
{
    public GameObject Qpanal;
    public GameObject RCCCanvas;
    public GameObject Settingcanvas;
    public GameObject menu;
    public GameObject title;
    public AudioClip btnsound;

    void Awake()
    {
    }

   
    // Use this for initialization
    void Start()
    {
      
		// Any stored progress below 5 becomes exactly 4. A fresh install (0) becomes 4, so level
		// 2, which unlocks at 5, still needs one more unlock. Values of 5 or more are left alone.
		if (PlayerPrefs.GetInt ("completed") < 5) {
		
			PlayerPrefs.SetInt ("completed", 4);
		}
        AudioListener.volume = 1f;

        // Clears the static flag so level selection, which reads it in its own Start, treats the
        // next visit as not coming back from a race.
        RaceManager.fromGamePlay = false;
        Qpanal.SetActive(false);
        Settingcanvas.SetActive(false);
  
    }

    // Update is called once per frame
    void Update()
    {
        // The branches are tried in order. With neither panel open, Escape asks to quit; otherwise
        // it closes whichever panel is showing.
        if (Input.GetKeyDown(KeyCode.Escape) && !Qpanal.activeInHierarchy && !Settingcanvas.activeInHierarchy )
        {
            Quit();
        }
        else if (Input.GetKeyDown(KeyCode.Escape) && Qpanal.activeInHierarchy)
        {
            QuitNo();
        }
        else if (Input.GetKeyDown(KeyCode.Escape) && Settingcanvas.activeInHierarchy)
        {
            back_setting();
        }
    }

    public void Play()
    {
        Debug.Log("进入选车+广告");
        AndroidTool.single.Ad2Func();
        // An unset SoundStatus reads back empty and also counts as on. The 5f argument scales the
        // one-shot clip's volume.
        if (PlayerPrefs.GetString("SoundStatus") == "ON" || PlayerPrefs.GetString("SoundStatus") == string.Empty)
        {
            GetComponent<AudioSource>().PlayOneShot(btnsound, 5f);
        }
        Application.LoadLevel("store");

    }
    public void Quit()
    {
        Debug.Log("is Quit button");
        AndroidTool.single.ExitCallBack();

    }
    public void QuitYes()
    {
        if (PlayerPrefs.GetString("SoundStatus") == "ON" || PlayerPrefs.GetString("SoundStatus") == string.Empty)
        {
            GetComponent<AudioSource>().PlayOneShot(btnsound, 5f);
        }
        Application.Quit();
    }

    public void QuitNo()
    {
        Qpanal.SetActive(false);
        title.SetActive(true);
        menu.SetActive(true);
        if (PlayerPrefs.GetString("SoundStatus") == "ON" || PlayerPrefs.GetString("SoundStatus") == string.Empty)
        {
            GetComponent<AudioSource>().PlayOneShot(btnsound, 5f);
        }
        
    }

    public void setting()
    {
        Debug.Log("进入设置+广告");
        AndroidTool.single.Ad2Func();
        Settingcanvas.SetActive(true);
        menu.SetActive(false);
        if (PlayerPrefs.GetString("SoundStatus") == "ON" || PlayerPrefs.GetString("SoundStatus") == string.Empty)
        {
            GetComponent<AudioSource>().PlayOneShot(btnsound, 5f);
        }


        
    }


    public void back_setting()
    {
        Settingcanvas.SetActive(false);
        menu.SetActive(true);
        if (PlayerPrefs.GetString("SoundStatus") == "ON" || PlayerPrefs.GetString("SoundStatus") == string.Empty)
        {
            GetComponent<AudioSource>().PlayOneShot(btnsound, 5f);
        }
    }

    public void more()
    {
        AndroidTool.single.MoreGame();
    }






    /// <summary>
    /// 隐私
    /// </summary>
    public void Privacy()
    {
        
        AndroidTool.single.Yinsi();
      
    }

    public void Kefu()
    {
        Debug.Log("is Kefu button");
        AndroidTool.single.KeFu();
      
    }
}
