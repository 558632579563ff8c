/*
 * Drives ten save-slot play buttons that replay takes stored by PianoController. A slot method
 * treats its slot as filled if it matches PianoController.unitIndex or its SongKey flag is set; an
 * empty slot pops up emptyImg for one second, a filled one hides its play button and has
 * PianoController.mee load and start the take. Every slot method then shows the other nine play
 * buttons, and the matching Pause method shows its own button again and clears
 * PianoController.mee.iPlay to halt replay. Button references come from scene lookups in Start, so
 * the slot methods rely on Start having run.
 */
using UnityEngine;
using UnityEngine.UI;
public class SavedSoundsHolder : MonoBehaviour
{
    public AudioSource myAudioSource;
    AudioClip song1, song2, song3, song4, song5, song6, song7, song8, song9, song10;
    public int index;
    GameObject play1_, play2_, play3_, play4_, play5_, play6_, play7_, play8_, play9_, play10_;
    public static SavedSoundsHolder mee;
    /// <summary>
    /// Warning image scaled up when an empty slot is chosen and back down a second later.
    /// </summary>
    public GameObject emptyImg;
    void Start()
    {
        mee = this;
        myAudioSource = GetComponent<AudioSource>();
        // GameObject.Find returns only active objects, so each PlayN_ button must be active when
        // Start runs; a missed lookup leaves null and the later SetActive calls throw.
        play1_ = GameObject.Find("Play1_");
        play2_ = GameObject.Find("Play2_");
        play3_ = GameObject.Find("Play3_");
        play4_ = GameObject.Find("Play4_");
        play5_ = GameObject.Find("Play5_");
        play6_ = GameObject.Find("Play6_");
        play7_ = GameObject.Find("Play7_");
        play8_ = GameObject.Find("Play8_");
        play9_ = GameObject.Find("Play9_");
        play10_ = GameObject.Find("Play10_");


        // Only the first three buttons are switched on here; ActiveAllSoundPlayButtons switches on
        // all ten.
        play1_.SetActive(true);
        play2_.SetActive(true);
        play3_.SetActive(true);
    }
    public void ActiveAllSoundPlayButtons()
    {
        play1_.SetActive(true);
        play2_.SetActive(true);
        play3_.SetActive(true);
        play4_.SetActive(true);
        play5_.SetActive(true);
        play6_.SetActive(true);
        play7_.SetActive(true);
        play8_.SetActive(true);
        play9_.SetActive(true);
        play10_.SetActive(true);

    }
    /// <summary>
    /// Shrinks the warning to zero over 0.1 s with a spring ease. It is reached through Invoke by
    /// its name string, so renaming it breaks the delayed hide.
    /// </summary>
    void EmptyBtnBack()
    {
        iTween.ScaleTo(emptyImg, iTween.Hash("x", 0, "y", 0, "time", .1, "easetype", iTween.EaseType.spring));
    }
    /// <summary>
    /// Grows the warning to full size over 0.1 s with a spring ease.
    /// </summary>
    void EmptyBtnFront()
    {
        iTween.ScaleTo(emptyImg, iTween.Hash("x", 1, "y", 1, "time", .1, "easetype", iTween.EaseType.spring));
    }
    /// <summary>
    /// A slot counts as filled when PianoController.unitIndex equals its number or PlayerPrefs
    /// "SongKey_1" is 1. A missing key reads 0, so a slot with neither shows the empty warning. A
    /// filled slot hides its own play button and replays its take. SecondSong to TenthSong repeat
    /// this with their own number and key.
    /// </summary>
    public void FirstSong()
    {
        Debug.Log("firstSong Playing");
        if (PianoController.unitIndex != 1 && PlayerPrefs.GetInt("SongKey_1") != 1)
        {
            Debug.LogError("Its empty");
            EmptyBtnFront();
            Invoke("EmptyBtnBack", 1f);
        }
        else
        {
            // A hidden play button marks the slot as playing; the matching Pause method shows it
            // again.
            play1_.SetActive(false);
            // getalldata resets playValue to 0, so a slot always replays from its first hit, even
            // after a pause partway through.
            PianoController.mee.getalldata(1);
        }
        // Runs for both outcomes, so at most the chosen slot's button stays hidden; starting
        // another slot during replay switches playback through getalldata without a separate
        // pause.
        play2_.SetActive(true);
        play3_.SetActive(true);
        play4_.SetActive(true);
        play5_.SetActive(true);
        play6_.SetActive(true);
        play7_.SetActive(true);
        play8_.SetActive(true);
        play9_.SetActive(true);
        play10_.SetActive(true);

    }
    public void SecondSong()
    {

        if (PianoController.unitIndex != 2 && PlayerPrefs.GetInt("SongKey_2") != 1)
        {
            Debug.LogError("Its empty");
            EmptyBtnFront();
            Invoke("EmptyBtnBack", 1f);
        }
        else
        {
            play2_.SetActive(false);
            PianoController.mee.getalldata(2);
        }
        play1_.SetActive(true);
        play3_.SetActive(true);
        play4_.SetActive(true);
        play5_.SetActive(true);
        play6_.SetActive(true);
        play7_.SetActive(true);
        play8_.SetActive(true);
        play9_.SetActive(true);
        play10_.SetActive(true);

    }
    public void ThirdSong()
    {
        if (PianoController.unitIndex != 3 && PlayerPrefs.GetInt("SongKey_3") != 1)
        {
            Debug.LogError("Its empty");
            EmptyBtnFront();
            Invoke("EmptyBtnBack", 1f);
        }
        else
        {
            play3_.SetActive(false);
            PianoController.mee.getalldata(3);
        }
     
        play1_.SetActive(true);
        play2_.SetActive(true);
        play4_.SetActive(true);
        play5_.SetActive(true);
        play6_.SetActive(true);
        play7_.SetActive(true);
        play8_.SetActive(true);
        play9_.SetActive(true);
        play10_.SetActive(true);
    }
    public void ForthSong()
    {
        if (PianoController.unitIndex != 4 && PlayerPrefs.GetInt("SongKey_4") != 1)
        {
            Debug.LogError("Its empty");
            EmptyBtnFront();
            Invoke("EmptyBtnBack", 1f);
        }
        else
        {
            play4_.SetActive(false);
            PianoController.mee.getalldata(4);
        }
        play1_.SetActive(true);
        play2_.SetActive(true);
        play3_.SetActive(true);
        play5_.SetActive(true);
        play6_.SetActive(true);
        play7_.SetActive(true);
        play8_.SetActive(true);
        play9_.SetActive(true);
        play10_.SetActive(true);

    }
    public void FifthSong()
    {
        if (PianoController.unitIndex != 5 && PlayerPrefs.GetInt("SongKey_5") != 1)
        {
            Debug.LogError("Its empty");
            EmptyBtnFront();
            Invoke("EmptyBtnBack", 1f);
        }
        else
        {
            play5_.SetActive(false);
            PianoController.mee.getalldata(5);
        }
        play1_.SetActive(true);
        play2_.SetActive(true);
        play3_.SetActive(true);
        play4_.SetActive(true);
        play6_.SetActive(true);
        play7_.SetActive(true);
        play8_.SetActive(true);
        play9_.SetActive(true);
        play10_.SetActive(true);

    }
    public void SixthSong()
    {
        if (PianoController.unitIndex != 6 && PlayerPrefs.GetInt("SongKey_6") != 1)
        {
            Debug.LogError("Its empty");
            EmptyBtnFront();
            Invoke("EmptyBtnBack", 1f);
        }
        else
        {
            play6_.SetActive(false);
            PianoController.mee.getalldata(6);
        }
        play1_.SetActive(true);
        play2_.SetActive(true);
        play3_.SetActive(true);
        play4_.SetActive(true);
        play5_.SetActive(true);
        play7_.SetActive(true);
        play8_.SetActive(true);
        play9_.SetActive(true);
        play10_.SetActive(true);

    }
    public void SeventhSong()
    {
        if (PianoController.unitIndex != 7 && PlayerPrefs.GetInt("SongKey_7") != 1)
        {
            Debug.LogError("Its empty");
            EmptyBtnFront();
            Invoke("EmptyBtnBack", 1f);
        }
        else
        {
            play7_.SetActive(false);
            PianoController.mee.getalldata(7);
        }
        play1_.SetActive(true);
        play2_.SetActive(true);
        play3_.SetActive(true);
        play4_.SetActive(true);
        play5_.SetActive(true);
        play6_.SetActive(true);
        play8_.SetActive(true);
        play9_.SetActive(true);
        play10_.SetActive(true);

    }
    public void EightSong()
    {
        if (PianoController.unitIndex != 8 && PlayerPrefs.GetInt("SongKey_8") != 1)
        {
            Debug.LogError("Its empty");
            EmptyBtnFront();
            Invoke("EmptyBtnBack", 1f);
        }
        else
        {
            play8_.SetActive(false);
            PianoController.mee.getalldata(8);
        }
        play1_.SetActive(true);
        play2_.SetActive(true);
        play3_.SetActive(true);
        play4_.SetActive(true);
        play5_.SetActive(true);
        play6_.SetActive(true);
        play7_.SetActive(true);
        play9_.SetActive(true);
        play10_.SetActive(true);

    }
    public void NingthSong()
    {
        if (PianoController.unitIndex != 9 && PlayerPrefs.GetInt("SongKey_9") != 1)
        {
            Debug.LogError("Its empty");
            EmptyBtnFront();
            Invoke("EmptyBtnBack", 1f);
        }
        else
        {
            play9_.SetActive(false);
            PianoController.mee.getalldata(9);
        }
        play1_.SetActive(true);
        play2_.SetActive(true);
        play3_.SetActive(true);
        play4_.SetActive(true);
        play5_.SetActive(true);
        play6_.SetActive(true);
        play7_.SetActive(true);
        play8_.SetActive(true);
        play10_.SetActive(true);

    }
    public void TenthSong()
    {
        // unitIndex is 10 right after a save lands in the last slot; the next save wraps it to 1,
        // and slot 10 then counts as filled only through its SongKey_10 flag.
        if (PianoController.unitIndex != 10 && PlayerPrefs.GetInt("SongKey_10") != 1)
        {
            Debug.LogError("Its empty");
            EmptyBtnFront();
            Invoke("EmptyBtnBack", 1f);
        }
        else
        {
            play10_.SetActive(false);
            PianoController.mee.getalldata(10);
        }
        play1_.SetActive(true);
        play2_.SetActive(true);
        play3_.SetActive(true);
        play4_.SetActive(true);
        play5_.SetActive(true);
        play6_.SetActive(true);
        play7_.SetActive(true);
        play8_.SetActive(true);
        play9_.SetActive(true);

    }
    /// <summary>
    /// Clearing iPlay stops delaydec, so no further hits sound; clips already started play out, and
    /// playValue and delayValue stay where they were. Pause2 to Pause10 do the same for their own
    /// slot.
    /// </summary>
    public void Pause1()
    {
        play1_.SetActive(true);
        PianoController.mee.iPlay = false;

    }
    public void Pause2()
    {
        play2_.SetActive(true);
        PianoController.mee.iPlay = false;
    }
    public void Pause3()
    {
        play3_.SetActive(true);
        PianoController.mee.iPlay = false;
    }
    public void Pause4()
    {
        play4_.SetActive(true);
        PianoController.mee.iPlay = false;
    }
    public void Pause5()
    {
        play5_.SetActive(true);
        PianoController.mee.iPlay = false;
    }
    public void Pause6()
    {
        play6_.SetActive(true);
        PianoController.mee.iPlay = false;
    }
    public void Pause7()
    {
        play7_.SetActive(true);
        PianoController.mee.iPlay = false;
    }
    public void Pause8()
    {
        play8_.SetActive(true);
        PianoController.mee.iPlay = false;
    }
    public void Pause9()
    {
        play9_.SetActive(true);
        PianoController.mee.iPlay = false;
    }
    public void Pause10()
    {
        play10_.SetActive(true);
        PianoController.mee.iPlay = false;
    }
}
