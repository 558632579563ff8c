/*
 * Steps a number label and an AudioSource's pitch through a fixed 16-step cycle. Each PitchBtn
 * call moves textInt up from 0 to 10, wraps from 11 to -5 and climbs back toward 0, plays the clip
 * once and picks a pitch for the new value from a fixed table. AutoSetPitch and PitchBtn_1 advance
 * the same counter and label, but change the pitch only when it reaches 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class PitchController : MonoBehaviour
{
    AudioSource myAudioSource;
    public AudioClip myAudioClip;
    public Text myText;
    /// <summary>
    /// Starts at 0, so the label shows 0 and the pitch is untouched until the first press.
    /// </summary>
    int textInt;
    GameObject pitchC;
    int index;
    private void Start()
    {
        myText.text = textInt.ToString();
        myAudioSource = GetComponent<AudioSource>();
    }
    public void PitchBtn()
    {
        textInt++;
        myText.text = textInt.ToString();
        // The wrap rewrites the label, so 11 is never left on screen. Example: at 10, a press
        // gives 11, then -5, and the pitch becomes 0.4.
        if (textInt == 11)
        {
            textInt = -5;
            myText.text = textInt.ToString();
        }
        GameObject[] gameObjects = GameObject.FindGameObjectsWithTag("SoundTag");
        for (int i = 0; i < gameObjects.Length; i++)
        {
            gameObjects[i] = gameObjects[i].gameObject;
            Debug.Log("tagged object");
        }
        Debug.Log("gameobjects::" + gameObjects.Length);
        myAudioSource.PlayOneShot(myAudioClip, 1.0f);
        // Steps are uneven: 1 to 10 map from 1.2 up to 3, -1 to -5 map from 0.9 down to 0.4, and 0
        // restores normal pitch 1.
        if (textInt == 0)
        {
            myAudioSource.pitch = 1f;
        }
        if (textInt == 1)
        {
            myAudioSource.pitch = 1.2f;
            Debug.Log("Play");
        }
        if (textInt == 2)
        {
            myAudioSource.pitch = 1.3f;

        }
        if (textInt == 3)
        {
            myAudioSource.pitch = 1.4f;

        }
        if (textInt == 4)
        {
            myAudioSource.pitch = 1.6f;

        }
        if (textInt == 5)
        {
            myAudioSource.pitch = 1.8f;

        }
        if (textInt == 6)
        {
            myAudioSource.pitch = 2.0f;
        }
        if (textInt == 7)
        {
            myAudioSource.pitch = 2.2f;

        }
        if (textInt == 8)
        {
            myAudioSource.pitch = 2.4f;
        }
        if (textInt == 9)
        {
            myAudioSource.pitch = 2.6f;

        }
        if (textInt == 10)
        {
            myAudioSource.pitch = 3f;

        }
        if (textInt == -5)
        {
            myAudioSource.pitch = 0.4f;

        }
        if (textInt == -4)
        {
            myAudioSource.pitch = 0.5f;
        }
        if (textInt == -3)
        {
            myAudioSource.pitch = 0.6f;

        }
        if (textInt == -2)
        {
            myAudioSource.pitch = 0.8f;

        }
        if (textInt == -1)
        {
            myAudioSource.pitch = 0.9f;

        }

    }
    public void AutoSetPitch()
    {
        myText.text = textInt.ToString();
        if (textInt == 11)
        {
            textInt = -5;
            myText.text = textInt.ToString();
        }

    }
    public void PitchBtn_1()
    {
        textInt++;
        // AutoSetPitch shows the new value and wraps 11 to -5; only reaching 1 sets a pitch here,
        // so every other step leaves the previous pitch in place.
        AutoSetPitch();
        if (textInt == 1)
        {
            myAudioSource.pitch = 1.2f;
            Debug.Log("pitch change");
        }

    }
}
