/*
 * Runs the car store. Next and Previous browse the three cars in Cars as a ring, showing one car
 * at a time and setting the buy button, price tag and label from the PlayerPrefs unlock keys. Car
 * 0 is free, while the car3 and car4 keys gate cars 1 and 2. buy runs a rewarded video whose
 * callback writes the key. goNext saves the current index as SelectedCar, which the camera
 * switcher reads, and goes to level selection only when the buy button is hidden.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class StoreManager : MonoBehaviour {


    public List<GameObject> Cars;
    public GameObject BuyBtn;
    

    public Text priceTxt;
    public Text currentCash;
    public GameObject priceTag;
    public Button btnNext;
    public AudioClip btnsound;
    public GameObject notificationPanel;

    /// <summary>
    /// Key car3 belongs to index 1 and car4 to index 2; car2 is read only when wrapping back to
    /// index 0. A key counts as unlocked only when it holds 1.
    /// </summary>
    string car2= "car2",car3 = "car3",car4="car4";


    public int index = 0;
    string C_price;
    int carPrice;
    /// <summary>
    /// Written into an unlock key by BuyCallBack. It has to stay 1 to match the != 1 checks in Next
    /// and Previous.
    /// </summary>
    int value=1;
    // Use this for initialization
    

    void Awake()
    {
        // Time.timeScale carries over between scenes, so it is set back to normal speed here.
        Time.timeScale = 1;

    }
	void Start () {
       
        index = 0;
        // Only car 0 is switched on here; the other entries keep whatever active state the scene
        // gave them.
        Cars[index].SetActive(true);

        BuyBtn.SetActive(false);
        priceTxt.text = "已解锁";
        
    }
	
	// Update is called once per frame
	void Update () {


        // Drops the first character of the label, every frame. An empty label would make Substring
        // throw ArgumentOutOfRangeException.
        C_price = priceTxt.text.Substring(1, priceTxt.text.Length-1);
        
	}

    public void Next()
    {
        Debug.Log("点击下一个车辆+广告");

        // Each step forward also fires AndroidTool's ad call before the car changes; Previous does
        // not.
        AndroidTool.single.Ad2Func();

        if (PlayerPrefs.GetString("SoundStatus") == "ON" || PlayerPrefs.GetString("SoundStatus") == string.Empty)
        {
            GetComponent<AudioSource>().PlayOneShot(btnsound,5f);
        }
        // Ring order is 0 → 1 → 2 → 0. Each branch hides the current car, moves the index, shows
        // the new car, then sets the buttons from that car's key.
        if (index == 0)
        {
            Cars[index].SetActive(false);
            index++;
            Cars[index].SetActive(true);
            if (PlayerPrefs.GetInt(car3) != 1)
            {
                BuyBtn.SetActive(true);
                priceTag.SetActive(true);
                priceTxt.text = "视频解锁";
            }
            else
            {
                BuyBtn.SetActive(false);
                priceTag.SetActive(true);
                priceTxt.text = "已解锁";
            }
            print("sss" + index);


        }
        else
            if (index == 1)
            {
                Cars[index].SetActive(false);
                index++;
                Cars[index].SetActive(true);
                if (PlayerPrefs.GetInt(car4) != 1)
                {
                    BuyBtn.SetActive(true);
                    priceTag.SetActive(true);
                    print("aaaaaaa");
                    priceTxt.text = "视频解锁";
                }
                else
                {
                    BuyBtn.SetActive(false);
                    priceTag.SetActive(true);
                    priceTxt.text = "已解锁";
                }
                print("sss" + index);
            }
            else
                if (index == 2)
                {
                    Cars[index].SetActive(false);
                    index = 0;
                    Cars[index].SetActive(true);
                    // Wrapping to car 0 never shows the buy button, whatever car2 holds; only the
                    // label text depends on that key.
                    if (PlayerPrefs.GetInt(car2) != 1)
                    {
                        BuyBtn.SetActive(false);
                        priceTag.SetActive(true);
                        priceTxt.text = "已解锁";
                    }
                    else
                    {
                        BuyBtn.SetActive(false);
                        priceTag.SetActive(true);
                        priceTxt.text = "未解锁";
                    }
                }

    }

    public void Previous()
    {
        if (PlayerPrefs.GetString("SoundStatus") == "ON" || PlayerPrefs.GetString("SoundStatus") == string.Empty)
        {
            GetComponent<AudioSource>().PlayOneShot(btnsound,5f);
        }
        // Reverse ring order is 0 → 2 → 1 → 0. Stepping back to car 0 hides the price tag, while
        // the wrap in Next shows it.
        if (index == 0)
        {
            Cars[index].SetActive(false);
            index = 2;
            Cars[index].SetActive(true);
            if (PlayerPrefs.GetInt(car4) != 1)
            {
                BuyBtn.SetActive(true);
                priceTag.SetActive(true);
                priceTxt.text = "视频解锁";
            }
            else
            {
                BuyBtn.SetActive(false);
                priceTag.SetActive(true);
                priceTxt.text = "已解锁";
            }
        }
        else
            if (index == 1)
            {
                Cars[index].SetActive(false);
                index--;
                Cars[index].SetActive(true);
                BuyBtn.SetActive(false);   
                priceTag.SetActive(false);
                priceTxt.text = "已解锁";

            }
            else
                if (index == 2)
                {
                    Cars[index].SetActive(false);
                    index--;
                    Cars[index].SetActive(true);
                    if (PlayerPrefs.GetInt(car3) != 1)
                    {
                        BuyBtn.SetActive(true);
                        priceTag.SetActive(true);
                        priceTxt.text = "视频解锁";
                    }
                    else
                    {
                        BuyBtn.SetActive(false);
                        priceTag.SetActive(true);
                        priceTxt.text = "已解锁";
                    }
                }
    }

    public void buy()
    {
        if (PlayerPrefs.GetString("SoundStatus") == "ON" || PlayerPrefs.GetString("SoundStatus") == string.Empty)
        {
            GetComponent<AudioSource>().PlayOneShot(btnsound,5f);
        }
       

        // BuyCallBack runs only when AndroidTool calls it for the video event. Because it reads
        // index at that moment, it unlocks whichever car is showing then.
        AndroidTool.single.CallAdEvent(AndroidToolEnum.VideoClick, BuyCallBack);
    
    }

    public void BuyCallBack()
    {
        // Index 0 writes no key, and the price tag is hidden in every case.
        if (index == 1)
        {
            PlayerPrefs.SetInt(car3, value);
            priceTxt.text = "已解锁";
            BuyBtn.SetActive(false);
        }
        if (index == 2)
        {
            PlayerPrefs.SetInt(car4, value);
            priceTxt.text = "已解锁";
            BuyBtn.SetActive(false);
        }
        priceTag.SetActive(false);
    }
    


	public void goBack()
    {
        if (PlayerPrefs.GetString("SoundStatus") == "ON" || PlayerPrefs.GetString("SoundStatus") == string.Empty)
        {
            GetComponent<AudioSource>().PlayOneShot(btnsound,5f);
        }
        Application.LoadLevel("MainMenu");
    }
   
    public void goNext()
    {
        Debug.Log("进入选关+原生");

        AndroidTool.single.Ad2Func();
        if (PlayerPrefs.GetString("SoundStatus") == "ON" || PlayerPrefs.GetString("SoundStatus") == string.Empty)
        {
            GetComponent<AudioSource>().PlayOneShot(btnsound,5f);
        }
        // A visible buy button means the current car is locked, so the scene stays. SelectedCar is
        // still written below either way.
        if (BuyBtn.activeSelf == false)
        {
            Application.LoadLevel("Levelselection");
        }
        PlayerPrefs.SetInt("SelectedCar",index);
    }
    public void HideNotification()
    {
        notificationPanel.SetActive(false);
    }
}
