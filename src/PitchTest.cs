/*
 * Each PitchBtn call advances a counter from 0 to 10, wraps 11 to -5, shows it on a Text label,
 * plays a clip once on this object's AudioSource and sets that source's pitch from a fixed
 * per-step table.
 */
using UnityEngine;
using UnityEngine.UI;

public class PitchTest : MonoBehaviour
{
    AudioSource myAudioSource;
    public AudioClip myAudioClip;
    public Text myText;
    /// <summary>
    /// Starts at 0, so the first press shows 1 and sets pitch 1.2.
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
        // Wrap happens after the label update and rewrites it; from 10, a press shows -5 and sets
        // pitch 0.4.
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
        // Each of the 16 reachable values, -5 to 10, has one branch; 0 restores normal pitch 1,
        // and the values climb unevenly to 3 at step 10.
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
}
