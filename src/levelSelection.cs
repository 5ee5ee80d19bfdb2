/*
 * Runs the level and mode selection screens. Each lvlN button plays a click and moves the glow
 * highlight to that button's fixed position. If the saved "completed" counter is high enough, it
 * also stores the scene name in the static loadlevel and shows the unlocked button. next starts
 * the loading scene, which reads loadlevel, and UnlockNextLevel raises "completed" by one after a
 * rewarded video. Escape, back and back1 return to the main menu.
 */
using UnityEngine;
using UnityEngine.UI;

public class levelSelection : MonoBehaviour {

    /// <summary>
    /// Local positions for the glow image, one per level button, in the canvas's units. Moving the
    /// buttons means updating these values.
    /// </summary>
    Vector3 defpos = new Vector3(-1267, 182.8719f, 0);
    Vector3 btn1pos = new Vector3(-535.9425f, 6f, 0);
    Vector3 btn2pos = new Vector3(-273f, 8f, 0);
    Vector3 btn3pos = new Vector3(-5.525116f, 6, 0);
    Vector3 btn4pos = new Vector3(262.446f, 8f, 0);
    Vector3 btn5pos = new Vector3(524.8922f, 6f, 0);
    Vector3 btn6pos = new Vector3(-276f, -340f, 0);
    Vector3 btn7pos = new Vector3(-2.762604f, -340f, 0);
    Vector3 btn8pos = new Vector3(265.2087f, -330, 0);


    /// <summary>
    /// Set in Start to the running instance.
    /// </summary>
    public static levelSelection instance;
	public GameObject Level1;
	public GameObject Level2;
	public GameObject Level3;
	public GameObject Level4;
    public GameObject Level5;
    public GameObject Level6;
    public GameObject Level7;
    public GameObject Level8;
    public AudioClip btnsound;
    /// <summary>
    /// Static, so the choice survives the scene change. It stays null until a level is picked,
    /// which next checks, and choosing a locked level does not overwrite an earlier pick.
    /// </summary>
    public static string loadlevel;
    /// <summary>
    /// Static value, written only by levelTime.
    /// </summary>
    public static float currentTime;
    public GameObject lockbtn;
    public GameObject unlokbtn;
	public GameObject LevelSelectionPanel;
	public GameObject ModelSelectionPanel;
	public Image glow;
	public GameObject btn2;
	public GameObject btn3;
	public GameObject btn4;
    public GameObject btn5;
    public GameObject btn6;
    public GameObject btn7;
    public GameObject btn8;


	// Use this for initialization
	void Start () {
    

        Debug.Log("completed:" + PlayerPrefs.GetInt("completed"));
		instance = this;
        AudioListener.volume = 1f;
		// The level panel is shown either way. Coming back from a race also hides the model panel
		// and clears the flag.
		if (RaceManager.fromGamePlay) {
			LevelSelectionPanel.SetActive (true);
			ModelSelectionPanel.SetActive (false);
			RaceManager.fromGamePlay = false;
		} else {
			LevelSelectionPanel.SetActive (true);
		}
	}
	
	// Update is called once per frame
	void Update () {
		// The level panel is checked first, and both branches load the main menu scene.
		if (Input.GetKeyDown (KeyCode.Escape) && LevelSelectionPanel.activeInHierarchy) {
			back ();
		} else if (Input.GetKeyDown (KeyCode.Escape) && ModelSelectionPanel.activeInHierarchy) {
			back1();
		}
	}

    //更改选关按钮
	public void lvl1(){
        if (PlayerPrefs.GetString("SoundStatus") == "ON" || PlayerPrefs.GetString("SoundStatus") == string.Empty)
        {
            GetComponent<AudioSource>().PlayOneShot(btnsound);
        }
		// Level 1 has no lock check, so it can always be selected.
		loadlevel="level1";
        lockbtn.SetActive(false);
        unlokbtn.SetActive(true);
        glow.GetComponent<RectTransform>().localPosition = btn1pos;
        
	}
	public void lvl2(){
        if (PlayerPrefs.GetString("SoundStatus") == "ON" || PlayerPrefs.GetString("SoundStatus") == string.Empty)
        {
            GetComponent<AudioSource>().PlayOneShot(btnsound);
        }

        print(PlayerPrefs.GetInt("completed"));
        // Thresholds rise by one per level, from 5 for level 2 to 11 for level 8. With "completed"
        // at 6, levels 2 and 3 open and level 4 stays locked.
        if (PlayerPrefs.GetInt("completed") >= 5)
        {
            lockbtn.SetActive(false);
            unlokbtn.SetActive(true);
            loadlevel="level2";
        }
        else
        {
            // When the level is locked, loadlevel keeps its earlier value, so pressing next still
            // loads the last unlocked choice.
            lockbtn.SetActive(true);
            unlokbtn.SetActive(false);
        }
        glow.GetComponent<RectTransform>().localPosition = btn2pos;
	}
	public void lvl3(){
        if (PlayerPrefs.GetString("SoundStatus") == "ON" || PlayerPrefs.GetString("SoundStatus") == string.Empty)
        {
            GetComponent<AudioSource>().PlayOneShot(btnsound);
        }
        if (PlayerPrefs.GetInt("completed") >= 6)
        {
            lockbtn.SetActive(false);
            unlokbtn.SetActive(true);
            loadlevel = "level3";
        }
        else
        {
            lockbtn.SetActive(true);
            unlokbtn.SetActive(false);
        }
        glow.GetComponent<RectTransform>().localPosition = btn3pos;
	}
    public void lvl4()
    {
        if (PlayerPrefs.GetString("SoundStatus") == "ON" || PlayerPrefs.GetString("SoundStatus") == string.Empty)
        {
            GetComponent<AudioSource>().PlayOneShot(btnsound);
        }

        print(PlayerPrefs.GetInt("completed"));
        if (PlayerPrefs.GetInt("completed") >= 7)
        {
            lockbtn.SetActive(false);
            unlokbtn.SetActive(true);
            loadlevel = "level4";
        }
        else
        {
            lockbtn.SetActive(true);
            unlokbtn.SetActive(false);
        }
        glow.GetComponent<RectTransform>().localPosition = btn4pos;
    }
    public void lvl5()
    {
        if (PlayerPrefs.GetString("SoundStatus") == "ON" || PlayerPrefs.GetString("SoundStatus") == string.Empty)
        {
            GetComponent<AudioSource>().PlayOneShot(btnsound);
        }

        print(PlayerPrefs.GetInt("completed"));
        if (PlayerPrefs.GetInt("completed") >= 8)
        {
            lockbtn.SetActive(false);
            unlokbtn.SetActive(true);
            loadlevel = "level5";
        }
        else
        {
            lockbtn.SetActive(true);
            unlokbtn.SetActive(false);
        }
        glow.GetComponent<RectTransform>().localPosition = btn5pos;
    }
    public void lvl6()
    {
        if (PlayerPrefs.GetString("SoundStatus") == "ON" || PlayerPrefs.GetString("SoundStatus") == string.Empty)
        {
            GetComponent<AudioSource>().PlayOneShot(btnsound);
        }

        print(PlayerPrefs.GetInt("completed"));
        if (PlayerPrefs.GetInt("completed") >= 9)
        {
            lockbtn.SetActive(false);
            unlokbtn.SetActive(true);
            loadlevel = "level6";
        }
        else
        {
            lockbtn.SetActive(true);
            unlokbtn.SetActive(false);
        }
        glow.GetComponent<RectTransform>().localPosition = btn6pos;
    }
    public void lvl7()
    {
        if (PlayerPrefs.GetString("SoundStatus") == "ON" || PlayerPrefs.GetString("SoundStatus") == string.Empty)
        {
            GetComponent<AudioSource>().PlayOneShot(btnsound);
        }
        print(PlayerPrefs.GetInt("completed"));
        if (PlayerPrefs.GetInt("completed") >= 10)
        {
            lockbtn.SetActive(false);
            unlokbtn.SetActive(true);
            loadlevel = "level7";
        }
        else
        {
            lockbtn.SetActive(true);
            unlokbtn.SetActive(false);
        }
        glow.GetComponent<RectTransform>().localPosition = btn7pos;
    }
    public void lvl8()
    {
        if (PlayerPrefs.GetString("SoundStatus") == "ON" || PlayerPrefs.GetString("SoundStatus") == string.Empty)
        {
            GetComponent<AudioSource>().PlayOneShot(btnsound);
        }

        print(PlayerPrefs.GetInt("completed"));
        if (PlayerPrefs.GetInt("completed") >= 11)
        {
            lockbtn.SetActive(false);
            unlokbtn.SetActive(true);
            loadlevel = "level8";
        }
        else
        {
            lockbtn.SetActive(true);
            unlokbtn.SetActive(false);
        }
        glow.GetComponent<RectTransform>().localPosition = btn8pos;
    }

    //更改选关按钮
    public void back()
    {
        LevelSelectionPanel.SetActive(false);
        if (PlayerPrefs.GetString("SoundStatus") == "ON" || PlayerPrefs.GetString("SoundStatus") == string.Empty)
        {
            GetComponent<AudioSource>().PlayOneShot(btnsound, 5f);
        }
        // PlayerPrefs and static fields such as loadlevel carry over into the loaded scene.
        Application.LoadLevel("Mainmenu");
        AudioListener.volume = 1f;
    }
    //更改选关按钮
    public void back1(){
        if (PlayerPrefs.GetString("SoundStatus") == "ON" || PlayerPrefs.GetString("SoundStatus") == string.Empty)
        {
            GetComponent<AudioSource>().PlayOneShot(btnsound, 5f);
        }
		Application.LoadLevel("Mainmenu");

	}
	
    //更改选关按钮
	public void next () {
        if (PlayerPrefs.GetString("SoundStatus") == "ON" || PlayerPrefs.GetString("SoundStatus") == string.Empty)
        {
            GetComponent<AudioSource>().PlayOneShot(btnsound, 5f);
        }
		// If no level has been chosen since launch, the button only plays its sound.
		if(loadlevel!=null){
			loadscene ();
		}
	}

	public void loadscene(){
        // The loading scene waits briefly and then loads levelSelection.loadlevel.
        Application.LoadLevel("loadingScene");

    }

    public void practicemode()
    {
        if (PlayerPrefs.GetString("SoundStatus") == "ON" || PlayerPrefs.GetString("SoundStatus") == string.Empty)
        {

            GetComponent<AudioSource>().PlayOneShot(btnsound, 5f);

        }
        Application.LoadLevel("practiceModLodingScene");
    }

    public void careermode()
    {

        if (PlayerPrefs.GetString("SoundStatus") == "ON" || PlayerPrefs.GetString("SoundStatus") == string.Empty)
        {

            GetComponent<AudioSource>().PlayOneShot(btnsound, 5f);

        }
        // Career mode shows the level panel in place instead of loading a scene.
        LevelSelectionPanel.SetActive(true);
        ModelSelectionPanel.SetActive(false);
    }

    public void levelTime(float time)
    {
        currentTime = time;
    }

    public void UnlockNextLevel()
    {
        // The counter goes up only when AndroidTool calls back. Each completed video adds one
        // more, with no upper limit here.
        AndroidTool.single.CallAdEvent(AndroidToolEnum.VideoClick, UnlockNextLevelCallBack);
    }

    public void UnlockNextLevelCallBack()
    {
        // For example, 5 becomes 6, which unlocks level 3. The lock display only updates when a
        // level button is pressed again.
        PlayerPrefs.SetInt("completed", PlayerPrefs.GetInt("completed") + 1);     
    }
}
