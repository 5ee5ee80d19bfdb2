/*
 * Turns the attached music AudioSource on or off at start from MusicStatus; any other stored value
 * leaves it unchanged.
 */
using UnityEngine;

public class MusicController : MonoBehaviour
{

    AudioSource Music;


    void Start()
    {
        Music = gameObject.GetComponent<AudioSource>();

        if (PlayerPrefs.GetString("MusicStatus") == "ON")
        {
            Music.enabled = true;

        }
        else if (PlayerPrefs.GetString("MusicStatus") == "OFF")
        {
            Music.enabled = false;

        }



    }




}
