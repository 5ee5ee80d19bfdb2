/*
 * Keeps the music and sound switches in PlayerPrefs as ON/OFF strings, and mirrors them on two
 * buttons' sprites and the music AudioSource. Awake sets both keys to ON when they are missing,
 * then applies the stored state. MusicChange and SoundChange each flip one key and update its
 * button. SoundStatus only changes the sprite here; the other scripts read it before every click.
 */
using UnityEngine;
  using UnityEngine.UI;

public class audio : MonoBehaviour {

    //音乐和音效的UI组件，通过面板组件Inspector赋值
    public Button soundButton;
    public Button musicButton;
    

    //音效和音乐的开启和关闭的贴图
    public Sprite SoundOn;
    public Sprite SoundOff;
    public Sprite MusicOn;
    public Sprite MusicOff;

    //音乐源
    public AudioSource MusicAudio;



    void Awake()
    {
        //如果没有保存信息文件存储音乐和音效的状态，就新建一个默认开启
        if (!PlayerPrefs.HasKey("MusicStatus"))
        {
            PlayerPrefs.SetString("MusicStatus", "ON");
        }

        if (!PlayerPrefs.HasKey("SoundStatus"))
        {
            PlayerPrefs.SetString("SoundStatus", "ON");
        }



        // A value other than ON or OFF leaves the sprite and the source as the scene set them.
        if (PlayerPrefs.GetString("MusicStatus") == "ON")
        {
          musicButton.image.sprite = MusicOn;
          MusicAudio.enabled = true;
        }
        else if (PlayerPrefs.GetString("MusicStatus") == "OFF")
        {
         musicButton.image.sprite = MusicOff;
            MusicAudio.enabled = false;
        }

        if (PlayerPrefs.GetString("SoundStatus") == "ON")
        {
            soundButton.image.sprite = SoundOn;
                      
        }
        else if (PlayerPrefs.GetString("SoundStatus") == "OFF")
        {
            soundButton.image.sprite = SoundOff;
            
        }

    
    }



	// Use this for initialization
	void Start () {
	
	}
	

    //外部接口：按钮监听函数
    public void MusicChange()
    {
        if (PlayerPrefs.GetString("MusicStatus") == "ON")  //音乐从开变为关
        {
            PlayerPrefs.SetString("MusicStatus", "OFF");
            musicButton.image.sprite = MusicOff;
            MusicAudio.enabled = false;

        }
        else if (PlayerPrefs.GetString("MusicStatus") == "OFF") //音乐从关变为开
        {
            PlayerPrefs.SetString("MusicStatus", "ON");
            musicButton.image.sprite = MusicOn;
            MusicAudio.enabled = true;

        }


    }

    public void SoundChange() //同上面音乐
    {
        // The click handlers in other scripts read PlayerPrefs on each press, so the new value
        // takes effect on the next click.
        if (PlayerPrefs.GetString("SoundStatus") == "ON")
        {
            PlayerPrefs.SetString("SoundStatus", "OFF");
            soundButton.image.sprite = SoundOff;
         
        }
        else if (PlayerPrefs.GetString("SoundStatus") == "OFF")
        {
            PlayerPrefs.SetString("SoundStatus", "ON");
            soundButton.image.sprite = SoundOn;
          

        }

        
    }
}
