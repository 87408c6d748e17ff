/*
 * Plays a five-second countdown of images and beeps, then a "Go" image, and then runs a round
 * timer down to zero. Start starts the music on another object, prepares the beep source and
 * launches CDTimer. CDTimer sets one CDImg flag at a time, and OnGUI draws the image for whichever
 * flag is set, plus the remaining seconds. Update pulses the Go image's size while the pulse flags
 * are active, and subtracts frame time from clockTime once CDTimer sets CountDown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Fishing : MonoBehaviour
{
	public Texture2D ImgFive;
	public Texture2D ImgFour;
	public Texture2D ImgThree;
	public Texture2D ImgTwo;
	public Texture2D ImgOne;
	public Texture2D ImgGo;

	public bool CDImg5;
	public bool CDImg4;
	public bool CDImg3;
	public bool CDImg2;
	public bool CDImg1;
	public bool CDImgGo;

	public bool expandGo;
	public bool deflateGo;
	public bool expandGochk;
	public bool deflateGochk;
	public float GoHeight;
	public float GoWidth;

	public AudioClip CDAudio;
	public AudioClip CDGo;
	public AudioClip FishingMusic;
	public AudioClip EndFishMusic;
	public AudioClip Music;
	public AudioSource Aud;

	public GameObject AudObject;
	public AudioSource Aud1;

	public float clockTime = 20f; //現在時間
	public float CountDownZero;
	public bool CountDown;

	private void Start()
	{
		Aud1 = AudObject.GetComponent<AudioSource>();
		Aud1.clip = FishingMusic;
		Aud1.Play();
		Aud = GetComponent<AudioSource>();
		Aud.clip = CDAudio;
		// GoWidth starts at 60% of screen width, then Update moves it at 4/3 screen height per
		// second; at 900 px height that is 1200 px/s, so a swing from 450 to 900 takes about 0.375
		// s.
		GoHeight = Screen.width * 0.6f;
		GoWidth = Screen.width * 0.6f;
		StartCoroutine(CDTimer());
		expandGo = true;
	}

	IEnumerator CDTimer()
	{
		yield return new WaitForSeconds(1);
		Aud.Play();
		CDImg5 = true;
		yield return new WaitForSeconds(1);
		Aud.Play();
		CDImg5 = false;
		CDImg4 = true;
		yield return new WaitForSeconds(1);
		Aud.Play();
		CDImg4 = false;
		CDImg3 = true;
		yield return new WaitForSeconds(1);
		Aud.Play();
		CDImg3 = false;
		CDImg2 = true;
		yield return new WaitForSeconds(1);
		Aud.Play();
		CDImg2 = false;
		CDImg1 = true;
		yield return new WaitForSeconds(1);
		Aud.clip = CDGo;
		Aud.Play();
		CDImg1 = false;
		CDImgGo = true;
		yield return new WaitForSeconds(1.1f);
		CDImgGo = false;
		// Clearing all four pulse flags ends the loop in Update; if any one stays set, it would
		// restart the next phase.
		expandGo = false;
		deflateGo = false;
		expandGochk = false;
		deflateGochk = false;
		CountDown = true;
		StopCoroutine(CDTimer());
	}
	void OnGUI()
	{
		// The font is two-thirds of 10% of screen height, matching the label rect's height; at
		// 1080 px that gives 72.
		GUI.skin.label.fontSize = (int)(Screen.height * 0.1f * 2f / 3f);
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		GUI.Label(new Rect(Screen.width / 2 - 50, 10, 100, Screen.height * 0.1f * 2 / 3), clockTime.ToString("0"));
		if (CDImg5)
		{
			// The square's side is half the screen width, so it is offset by a quarter width on
			// both axes to center it.
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width * 0.25f, Screen.height / 2 - (Screen.width * 0.25f), Screen.width * 0.5f, Screen.width * 0.5f), ImgFive);
		}
		if (CDImg4)
		{
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width * 0.25f, Screen.height / 2 - (Screen.width * 0.25f), Screen.width * 0.5f, Screen.width * 0.5f), ImgFour);
		}
		if (CDImg3)
		{
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width * 0.25f, Screen.height / 2 - (Screen.width * 0.25f), Screen.width * 0.5f, Screen.width * 0.5f), ImgThree);
		}
		if (CDImg2)
		{
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width * 0.25f, Screen.height / 2 - (Screen.width * 0.25f), Screen.width * 0.5f, Screen.width * 0.5f), ImgTwo);
		}
		if (CDImg1)
		{
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width * 0.25f, Screen.height / 2 - (Screen.width * 0.25f), Screen.width * 0.5f, Screen.width * 0.5f), ImgOne);
		}
		if (CDImgGo)
		{
			GUI.DrawTexture(new Rect(Screen.width / 2 - GoWidth / 2, Screen.height / 2 - GoWidth / 2, GoWidth, GoWidth), ImgGo);
		}
	}

	void Update()
	{
		if (expandGo)
		{
			deflateGochk = false;
			GoWidth += (Screen.height * 4 / 3f) * Time.deltaTime;
			if (GoWidth > Screen.height)
			{
				GoWidth = Screen.height;
				expandGo = false;
				expandGochk = true;
			}
		}
		// Reaching full size sets expandGochk, which starts shrinking in the same frame; reaching
		// half size sets deflateGochk, which turns expandGo back on, so the size cycles.
		if (expandGochk)
		{
			deflateGo = true;
		}
		if (deflateGo)
		{
			expandGochk = false;
			GoWidth -= (Screen.height * 4 / 3f) * Time.deltaTime;
			if (GoWidth < Screen.height * 0.5f)
			{
				GoWidth = Screen.height * 0.5f;
				deflateGochk = true;
				deflateGo = false;
			}

		}
		if (deflateGochk)
		{
			expandGo = true;

		}
		if (CountDown)
		{
			clockTime -= Time.deltaTime;
			// Clamping to zero keeps the label from showing a negative value, and clearing
			// CountDown stops further subtraction.
			if (clockTime < 0)
			{
				clockTime = 0;
				CountDown = false;
			}
		}
	}
}
