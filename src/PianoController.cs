/*
 * Records taps on 24 sound pads as a sequence of pad numbers with frame gaps, saves that take to
 * one of ten rotating PlayerPrefs slots, and replays a saved take frame by frame. While iRecord is
 * true, Update counts frames up in delayValue, and each pad call appends its number to adclip and
 * the count to adclipdelay, then resets the count. savedata writes both lists under matching slot
 * keys and clears them; getalldata reads them back and starts playback. Playback is a loop between
 * three methods: lessdelay loads the gap for entry playValue, delaydec counts it down each Update,
 * and Playaudio sounds that entry, advances playValue and calls lessdelay again. The static mee
 * instance is how SavedSoundsHolder reaches this component.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PianoController : MonoBehaviour
{

    /// <summary>
    /// Pad number (1 to 24) of the last recorded hit; pad N stores N, which playback maps back to
    /// source and clip index N-1.
    /// </summary>
    public int presentClipNum;
    /// <summary>
    /// Recorded pad numbers in hit order. Entry i pairs with adclipdelay[i], and the two lists are
    /// filled, saved, loaded and cleared together.
    /// </summary>
    public List<int> adclip = new List<int>();
    /// <summary>
    /// delayValue is shared by both modes: while recording it counts Update calls up since the last
    /// hit, and during playback it counts the current gap down to zero. playValue is the index of
    /// the next entry Playaudio will sound.
    /// </summary>
    public int audioValue, delayValue, playValue;
    /// <summary>
    /// Number of Update calls between each hit and the one before it; the first entry holds
    /// whatever delayValue had reached when the first hit came.
    /// </summary>
    public List<int> adclipdelay = new List<int>();
    /// <summary>
    /// iRecord turns on frame counting in Update and capture in the pad methods; lessdelay turns it
    /// off. iPlay keeps delaydec counting down and is cleared when a gap ends or when
    /// SavedSoundsHolder pauses playback.
    /// </summary>
    public bool iRecord, iPlay;
    public GameObject recordBtn;
    /// <summary>
    /// Slot (1 to 10) last written by savedata; SavedSoundsHolder treats a slot equal to it as
    /// filled. Being static, it stays 0 until savedata assigns it.
    /// </summary>
    public static int unitIndex;
    /// <summary>
    /// Slot most recently loaded by getalldata.
    /// </summary>
    public static int playIndex;
    public bool isaved;
    /// <summary>
    /// Gates every pad method and the mouse-down log; while false the pads neither sound nor
    /// record. Start sets it true.
    /// </summary>
    public bool clickOnDrums;

    /// <summary>
    /// soundsToPlay[k] is the clip for pad k+1 and myAudiosource[k] its source; both need at least
    /// 24 entries because pad 24 and playback use index 23. Each pad has its own source, so
    /// different pads can overlap, while a repeat hit on one pad restarts that source.
    /// </summary>
    public AudioClip[] soundsToPlay;
    public AudioSource[] myAudiosource;

    public int clickInt;
    public float[] volumeForSounds = new float[] { 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f,
        1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f};
    /// <summary>
    /// Set in Start; SavedSoundsHolder calls getalldata and clears iPlay through it, so it is null
    /// until this component has started.
    /// </summary>
    public static PianoController mee =null;
    void Start()
    {
        clickOnDrums = true;

        mee = this;
        iRecord = false;
        isaved = false;
        // Lets several fingers register at once on touch screens.
        Input.multiTouchEnabled = true;
    }
    /// <summary>
    /// Unity calls this on a click over this object's collider; it only logs.
    /// </summary>
    private void OnMouseDown()
    {
        if (clickOnDrums)
        {
            Debug.Log("mouseDown");
        }
      
    }
    // Update is called once per frame
    void Update()
    {
        // Both steps write delayValue; lessdelay clears iRecord each time playback arms a gap, so
        // recording's frame counting stops once a take is replaying.
        delaydec();
        if (iRecord)
        {
            // One count per frame, so gaps are stored in frames, not seconds; a take replays
            // faster or slower if the frame rate differs from recording.
            delayValue++;
        }
        
    }
    /// <summary>
    /// Button handler for pad 1: plays clip 0 on source 0 and, when recording, appends 1 and the
    /// frames since the previous hit. Example: Pad1 at count 30, then Pad5 twenty frames later,
    /// leave adclip [1, 5] and adclipdelay [30, 20]. Pad2 to Pad24 do the same with pad number N
    /// and index N-1.
    /// </summary>
    public void Pad1()
    {
        if (clickOnDrums)
        {
            // Sound plays before the recording check, so hitting a pad works the same whether or
            // not recording is on.
            myAudiosource[0].clip = soundsToPlay[0];
            myAudiosource[0].Play();
            if (iRecord)
            {
                presentClipNum = 1;
                adclip.Add(presentClipNum);
                adclipdelay.Add(delayValue);
                // Reset after storing so each entry holds only its own gap, not a running total.
                delayValue = 0;
            }
        }
    }
    public void Pad2()
    {
        if (clickOnDrums)
        {
            myAudiosource[1].clip = soundsToPlay[1];
            myAudiosource[1].Play();
            if (iRecord)
            {
                presentClipNum = 2;
                adclip.Add(presentClipNum);
                adclipdelay.Add(delayValue);
                delayValue = 0;
            }
        }
        
    }
    public void Pad3()
    {
        if (clickOnDrums)
        {
            myAudiosource[2].clip = soundsToPlay[2];
            myAudiosource[2].Play();
            if (iRecord)
            {
                presentClipNum = 3;
                adclip.Add(presentClipNum);
                adclipdelay.Add(delayValue);
                delayValue = 0;
            }
        }
        
    }
    public void Pad4()
    {
        if (clickOnDrums)
        {
            myAudiosource[3].clip = soundsToPlay[3];
            myAudiosource[3].Play();
            if (iRecord)
            {
                presentClipNum = 4;
                adclip.Add(presentClipNum);
                adclipdelay.Add(delayValue);
                delayValue = 0;
            }
        }
        
    }
    public void Pad5()
    {
        if (clickOnDrums)
        {
            myAudiosource[4].clip = soundsToPlay[4];
            myAudiosource[4].Play();
            if (iRecord)
            {
                presentClipNum = 5;
                adclip.Add(presentClipNum);
                adclipdelay.Add(delayValue);
                delayValue = 0;
            }
        }
        
    }
    public void Pad6()
    {
        if (clickOnDrums)
        {
            myAudiosource[5].clip = soundsToPlay[5];
            myAudiosource[5].Play();
            if (iRecord)
            {
                presentClipNum = 6;
                adclip.Add(presentClipNum);
                adclipdelay.Add(delayValue);
                delayValue = 0;
            }
        }
        
    }
    public void Pad7()
    {
        if (clickOnDrums)
        {
            myAudiosource[6].clip = soundsToPlay[6];
            myAudiosource[6].Play();
            if (iRecord)
            {
                presentClipNum = 7;
                adclip.Add(presentClipNum);
                adclipdelay.Add(delayValue);
                delayValue = 0;
            }
        }
        
    }
    public void Pad8()
    {
        if (clickOnDrums)
        {
            myAudiosource[7].clip = soundsToPlay[7];
            myAudiosource[7].Play();
            if (iRecord)
            {
                presentClipNum = 8;
                adclip.Add(presentClipNum);
                adclipdelay.Add(delayValue);
                delayValue = 0;
            }
        }
        
    }
    public void Pad9()
    {
        if (clickOnDrums)
        {
            myAudiosource[8].clip = soundsToPlay[8];
            myAudiosource[8].Play();
            if (iRecord)
            {
                presentClipNum = 9;
                adclip.Add(presentClipNum);
                adclipdelay.Add(delayValue);
                delayValue = 0;
            }
        }
        
    }
    public void Pad10()
    {
        if (clickOnDrums)
        {
            myAudiosource[9].clip = soundsToPlay[9];
            myAudiosource[9].Play();
            if (iRecord)
            {
                presentClipNum = 10;
                adclip.Add(presentClipNum);
                adclipdelay.Add(delayValue);
                delayValue = 0;
            }
        }
        
    }
    public void Pad11()
    {
        if (clickOnDrums)
        {
            myAudiosource[10].clip = soundsToPlay[10];
            myAudiosource[10].Play();
            if (iRecord)
            {
                presentClipNum = 11;
                adclip.Add(presentClipNum);
                adclipdelay.Add(delayValue);
                delayValue = 0;
            }
        }
        
    }
    public void Pad12()
    {
        if (clickOnDrums)
        {
            myAudiosource[11].clip = soundsToPlay[11];
            myAudiosource[11].Play();
            if (iRecord)
            {
                presentClipNum = 12;
                adclip.Add(presentClipNum);
                adclipdelay.Add(delayValue);
                delayValue = 0;
            }
        }
        
    }
    public void Pad13()
    {
        if (clickOnDrums)
        {
            myAudiosource[12].clip = soundsToPlay[12];
            myAudiosource[12].Play();
            if (iRecord)
            {
                presentClipNum = 13;
                adclip.Add(presentClipNum);
                adclipdelay.Add(delayValue);
                delayValue = 0;
            }
        }
        
    }
    public void Pad14()
    {
        if (clickOnDrums)
        {
            myAudiosource[13].clip = soundsToPlay[13];
            myAudiosource[13].Play();
            if (iRecord)
            {
                presentClipNum = 14;
                adclip.Add(presentClipNum);
                adclipdelay.Add(delayValue);
                delayValue = 0;
            }
        }
        
    }
    public void Pad15()
    {
        if (clickOnDrums)
        {
            myAudiosource[14].clip = soundsToPlay[14];
            myAudiosource[14].Play();
            Debug.Log("ppad:"+gameObject.name);
            if (iRecord)
            {
                presentClipNum = 15;
                adclip.Add(presentClipNum);
                adclipdelay.Add(delayValue);
                delayValue = 0;
            }
        }
        
    }
    public void Pad16()
    {
        if (clickOnDrums)
        {
            myAudiosource[15].clip = soundsToPlay[15];
            myAudiosource[15].Play();
            if (iRecord)
            {
                presentClipNum = 16;
                adclip.Add(presentClipNum);
                adclipdelay.Add(delayValue);
                delayValue = 0;
            }
        }
        
    }
    public void Pad17()
    {
        if (clickOnDrums)
        {
            myAudiosource[16].clip = soundsToPlay[16];
            myAudiosource[16].Play();
            if (iRecord)
            {
                presentClipNum = 17;
                adclip.Add(presentClipNum);
                adclipdelay.Add(delayValue);
                delayValue = 0;
            }
        }
        
    }
    public void Pad18()
    {
        if (clickOnDrums)
        {
            myAudiosource[17].clip = soundsToPlay[17];
            myAudiosource[17].Play();
            if (iRecord)
            {
                presentClipNum = 18;
                adclip.Add(presentClipNum);
                adclipdelay.Add(delayValue);
                delayValue = 0;
            }
        }
        
    }
    public void Pad19()
    {
        if (clickOnDrums)
        {
            myAudiosource[18].clip = soundsToPlay[18];
            myAudiosource[18].Play();
            if (iRecord)
            {
                presentClipNum = 19;
                adclip.Add(presentClipNum);
                adclipdelay.Add(delayValue);
                delayValue = 0;
            }
        }
        
    }
    public void Pad20()
    {
        if (clickOnDrums)
        {
            myAudiosource[19].clip = soundsToPlay[19];
            myAudiosource[19].Play();
            if (iRecord)
            {
                presentClipNum = 20;
                adclip.Add(presentClipNum);
                adclipdelay.Add(delayValue);
                delayValue = 0;
            }
        }
        
    }
    public void Pad21()
    {
        if (clickOnDrums)
        {
            myAudiosource[20].clip = soundsToPlay[20];
            myAudiosource[20].Play();
            if (iRecord)
            {
                presentClipNum = 21;
                adclip.Add(presentClipNum);
                adclipdelay.Add(delayValue);
                delayValue = 0;
            }
        }
        
    }
    public void Pad22()
    {
        if (clickOnDrums)
        {
            myAudiosource[21].clip = soundsToPlay[21];
            myAudiosource[21].Play();
            if (iRecord)
            {
                presentClipNum = 22;
                adclip.Add(presentClipNum);
                adclipdelay.Add(delayValue);
                delayValue = 0;
            }
        }
        
    }
    public void Pad23()
    {
        if (clickOnDrums)
        {
            myAudiosource[22].clip = soundsToPlay[22];
            myAudiosource[22].Play();
            if (iRecord)
            {
                presentClipNum = 23;
                adclip.Add(presentClipNum);
                adclipdelay.Add(delayValue);
                delayValue = 0;
            }
        }
        
    }
    public void Pad24()
    {
        if (clickOnDrums)
        {
            myAudiosource[23].clip = soundsToPlay[23];
            myAudiosource[23].Play();
            if (iRecord)
            {
                presentClipNum = 24;
                adclip.Add(presentClipNum);
                adclipdelay.Add(delayValue);
                delayValue = 0;
            }
        }
        
    }
     /// <summary>
     /// Sounds the entry at playValue, if there is one. The loop only acts where i equals
     /// playValue, so once playValue reaches adclip.Count nothing plays, lessdelay is not called
     /// and playback ends. A stored value outside 1 to 24 matches no branch, which also ends the
     /// chain.
     /// </summary>
     public void Playaudio()
    {
        for (int i = 0; i < adclip.Count; i++)
        {
            if (i == playValue)
            {
                print(adclip.Count + "adclip.Count");
                print(adclip[i]);
                // Advanced first, so lessdelay arms the gap before the next entry.
                playValue++;
                // Value v plays clip and source v-1. Example: adclip [3, 7] with playValue 0 plays
                // clip 2 on source 2, leaves playValue at 1, and lessdelay then loads
                // adclipdelay[1].
                if (adclip[i] == 1)
                {
                    myAudiosource[0].clip = soundsToPlay[0];
                    myAudiosource[0].Play();
                    lessdelay();
                }
                if (adclip[i] == 2)
                {
                    myAudiosource[1].clip = soundsToPlay[1];
                    myAudiosource[1].Play();
                    lessdelay();
                }
                if (adclip[i] == 3)
                {
                    myAudiosource[2].clip = soundsToPlay[2];
                    myAudiosource[2].Play();
                    lessdelay();
                }
                if (adclip[i] == 4)
                {
                    myAudiosource[3].clip = soundsToPlay[3];
                    myAudiosource[3].Play();
                    lessdelay();
                }
                if (adclip[i] == 5)
                {
                    myAudiosource[4].clip = soundsToPlay[4];
                    myAudiosource[4].Play();
                    lessdelay();
                }
                if (adclip[i] == 6)
                {
                    myAudiosource[5].clip = soundsToPlay[5];
                    myAudiosource[5].Play();
                    lessdelay();
                }
                if (adclip[i] == 7)
                {
                    myAudiosource[6].clip = soundsToPlay[6];
                    myAudiosource[6].Play();
                    lessdelay();
                }
                if (adclip[i] == 8)
                {
                    myAudiosource[7].clip = soundsToPlay[7];
                    myAudiosource[7].Play();
                    lessdelay();
                }
                if (adclip[i] == 9)
                {
                    myAudiosource[8].clip = soundsToPlay[8];
                    myAudiosource[8].Play();
                    lessdelay();
                }
                if (adclip[i] == 10)
                {
                    myAudiosource[9].clip = soundsToPlay[9];
                    myAudiosource[9].Play();
                    lessdelay();
                }
                if (adclip[i] == 11)
                {
                    myAudiosource[10].clip = soundsToPlay[10];
                    myAudiosource[10].Play();
                    lessdelay();
                }
                if (adclip[i] == 12)
                {
                    myAudiosource[11].clip = soundsToPlay[11];
                    myAudiosource[11].Play();
                    lessdelay();
                }
                if (adclip[i] == 13)
                {
                    myAudiosource[12].clip = soundsToPlay[12];
                    myAudiosource[12].Play();
                    lessdelay();
                }
                if (adclip[i] == 14)
                {
                    myAudiosource[13].clip = soundsToPlay[13];
                    myAudiosource[13].Play();
                    lessdelay();
                }
                if (adclip[i] == 15)
                {
                    myAudiosource[14].clip = soundsToPlay[14];
                    myAudiosource[14].Play();
                    lessdelay();
                }
                if (adclip[i] == 16)
                {
                    myAudiosource[15].clip = soundsToPlay[15];
                    myAudiosource[15].Play();
                    lessdelay();
                }
                if (adclip[i] == 17)
                {
                    myAudiosource[16].clip = soundsToPlay[16];
                    myAudiosource[16].Play();
                    lessdelay();
                }
                if (adclip[i] == 18)
                {
                    myAudiosource[17].clip = soundsToPlay[17];
                    myAudiosource[17].Play();
                    lessdelay();
                }
                if (adclip[i] == 19)
                {
                    myAudiosource[18].clip = soundsToPlay[18];
                    myAudiosource[18].Play();
                    lessdelay();
                }
                if (adclip[i] == 20)
                {
                    myAudiosource[19].clip = soundsToPlay[19];
                    myAudiosource[19].Play();
                    lessdelay();
                }
                if (adclip[i] == 21)
                {
                    myAudiosource[20].clip = soundsToPlay[20];
                    myAudiosource[20].Play();
                    lessdelay();
                }
                if (adclip[i] == 22)
                {
                    myAudiosource[21].clip = soundsToPlay[21];
                    myAudiosource[21].Play();
                    lessdelay();
                }
                if (adclip[i] == 23)
                {
                    myAudiosource[22].clip = soundsToPlay[22];
                    myAudiosource[22].Play();
                    lessdelay();
                }
                if (adclip[i] == 24)
                {
                    myAudiosource[23].clip = soundsToPlay[23];
                    myAudiosource[23].Play();
                    lessdelay();
                }
                // Exactly one entry is handled per call; the next comes after delaydec runs out
                // the new gap.
                return;
            }
        }
    }
    /// <summary>
    /// Copies both lists to arrays for PlayerPrefsX, advances the slot counter, writes the take
    /// under that slot and empties the lists for the next recording.
    /// </summary>
    public void savedata()
    {
        int[] myArr = new int[adclip.Count];
        for (int i = 0; i < adclip.Count; i++)
        {
            myArr[i] = adclip[i];
        }
        int[] myArr2 = new int[adclipdelay.Count];
        for (int i = 0; i < adclipdelay.Count; i++)
        {
            myArr2[i] = adclipdelay[i];
        }
        // Slot counter cycles 1, 2, ..., 10, 1: a missing key reads 0 and becomes 1, and 10 wraps
        // to 1, so an eleventh save overwrites slot 1. Any other stored value just goes up by one.
        unitIndex = PlayerPrefs.GetInt(GameEnums.AudioSave, 0);
        if (unitIndex == 10)
        {
            unitIndex = 1;
        }
        else
        {
            unitIndex += 1;
        }
        PlayerPrefs.SetInt(GameEnums.AudioSave, unitIndex);
        Debug.Log("Save data with Name 'Save"+unitIndex+ "' and its length"+ myArr.Length);

        // Both keys carry the slot number, pairing the pad list with its gap list; getalldata
        // reads the same two keys back.
        PlayerPrefsX.SetIntArray("Save" + unitIndex, myArr);
        PlayerPrefsX.SetIntArray("Savedelay" + unitIndex, myArr2);
        // Marks the slot filled for SavedSoundsHolder.
        PlayerPrefs.SetInt("SongKey_" + unitIndex, 1);
        // Only the lists are emptied; delayValue and iRecord keep their values.
        adclipdelay.Clear();
        adclip.Clear();
    }
    /// <summary>
    /// Loads slot index into new lists and starts playback from the first entry. The lists are
    /// replaced, not appended to, so any unsaved take in adclip is dropped.
    /// </summary>
    public void getalldata(int index)
    {
        playIndex = index;
        int[] myArr = PlayerPrefsX.GetIntArray("Save" + playIndex);
        Debug.Log("myArr Length"+myArr.Length+"Name "+"Save"+playIndex+" id"+playIndex);
        adclip = new List<int>();
        for (int i = 0; i < myArr.Length; i++)
        {
            adclip.Add(myArr[i]);
        }
        int[] myArr2 = PlayerPrefsX.GetIntArray("Savedelay" + playIndex);
        Debug.Log("myArr Length" + myArr2.Length + "Name " + "Savedelay" + playIndex);
        adclipdelay = new List<int>();
        for (int i = 0; i < myArr2.Length; i++)
        {
            adclipdelay.Add(myArr2[i]);
        }

        // playValue must be 0 before lessdelay, which uses it to pick the first gap; delaydec then
        // takes over on the next Update.
        playValue = 0;
        lessdelay();
    }

    /// <summary>
    /// Arms the gap before entry playValue by copying adclipdelay[playValue] into delayValue and
    /// setting iPlay. When playValue is past the end of adclipdelay, neither is set and playback
    /// does not continue. Clearing iRecord here keeps the recording counter from running during
    /// playback.
    /// </summary>
    public void lessdelay()
    {
        iRecord = false;
        print(adclipdelay.Count + "playValue" + playValue);
        for (int i = 0; i < adclipdelay.Count; i++)
        {
            if (i == playValue)
            {
                iPlay = true;
                print(adclipdelay.Count + "Count");
                delayValue = adclipdelay[i];
            }
        }
    }
    /// <summary>
    /// Called each Update. A loaded gap of 30 is decremented over 30 calls, and the 31st, finding
    /// 0, plays the entry, so each replayed gap runs one Update longer than its stored count.
    /// </summary>
    void delaydec()
    {
        if (iPlay)
        {
            if (delayValue > 0)
            {
                delayValue--;
            }
            else
            {
                // Cleared before Playaudio so lessdelay can set it again for the next entry;
                // clearing it afterwards would undo that and stop playback after one hit.
                iPlay = false;
                Playaudio();
            }
        }
    }
}
