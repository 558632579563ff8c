/*
 * Plays the attached AudioSource when the button is pressed, but only while
 * PianoController.mee.clickOnDrums allows pad input.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class GreenButton : MonoBehaviour, IPointerDownHandler{
	AudioSource myAudioSource1;
	public int clickValue;
	public static GreenButton mee;
	public AudioClip whiteSound;
	
	void Start ()
	{
		mee = this;
		
		myAudioSource1 = GetComponent<AudioSource> ();
	}
	
	public void GreenBtnClick ()
	{
		myAudioSource1.Play ();
		
	}
	
	
	
	public void OnPointerDown (PointerEventData eventData)
	{
		Debug.Log("pointerdown");
		if(PianoController.mee.clickOnDrums)
		{
			GreenBtnClick();
		}
	}
	
}
