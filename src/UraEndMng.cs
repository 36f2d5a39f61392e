/*
 * Runs a second tap-driven ending of seven illustrated pages. It follows the same flow as
 * TrueEndMng but uses its own sprites and save keys, and a separate LastText object for the
 * closing card. Each tap moves iTapNo forward, and taps 1 to 6 show pages 2 to 7. The seventh tap
 * either shows the zoom object or, when iGalleryNo09 is already 1, goes straight to the closing
 * card.
 */
using UnityEngine;
using System.Collections;

public class UraEndMng : MonoBehaviour 
{
	public GameObject goPanelBase;
	
	private GameObject goIllust;
	private GameObject goText;
	private GameObject goLastText;
	private GameObject goBlack;
	private GameObject goTextTapButton;
	
	private GameObject goZoom;
	private GameObject goButtons;
	
	private UISprite uisIllust;
	private UISprite uisText;
	
	private TweenAlpha twaIllust;
	private TweenAlpha twaText;
	
	private int iTapNo;
	
	void Awake()
	{
		GameinfoScript.bGbMngFlg = true;

		goIllust = goPanelBase.transform.FindChild("Illust").gameObject;
		goText = goPanelBase.transform.FindChild("Text").gameObject;
		goLastText = goPanelBase.transform.FindChild("LastText").gameObject;
		goTextTapButton = goPanelBase.transform.FindChild("TextTap").gameObject;
		goBlack = goPanelBase.transform.FindChild("Black").gameObject;
		
		goZoom = goPanelBase.transform.FindChild("Zoom").gameObject;
		goButtons = goPanelBase.transform.FindChild("Buttons").gameObject;

		uisIllust = goIllust.GetComponent<UISprite>();
		uisText = goText.GetComponent<UISprite>();

		twaIllust = goIllust.GetComponent<TweenAlpha>();
		twaText = goText.GetComponent<TweenAlpha>();
		
	}
	
	// Use this for initialization
	void Start () 
	{
		goLastText.SetActive(false);
		goZoom.SetActive(false);
		goButtons.SetActive(false);
		goBlack.SetActive(true);
		
		uisIllust.spriteName = "common_UraEnd1illust";
		uisText.spriteName = "common_UraEnd1";
		StartCoroutine("WaitForScene");
		goTextTapButton.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	private IEnumerator WaitForScene()
	{
		goBlack.SetActive(true);
		// resetObj never deactivates Black, only rewinds its tween, so re-enabling that tween here
		// replays its fade on every page.
		goBlack.GetComponent<TweenAlpha>().enabled = true;
		goIllust.SetActive(true);
		twaIllust.enabled = true;
		
		yield return new WaitForSeconds(0.7f);
		
		goText.SetActive(true);
		twaText.enabled = true;
		
		yield return new WaitForSeconds(1.5f);		
		
		goTextTapButton.SetActive(true);
	}
	
	private void nextTap()
	{
		iTapNo += 1;
		// Clearing the page first means a tap after the seventh falls through the switch and
		// leaves the illust, text and tap button hidden.
		resetObj();
		
		switch(iTapNo)
		{
		case 1:
			uisIllust.spriteName = "common_UraEnd2illust";
			uisText.spriteName = "common_UraEnd2";
			StartCoroutine("WaitForScene");
			break;
		case 2:
			uisIllust.spriteName = "common_UraEnd3illust";
			uisText.spriteName = "common_UraEnd3";
			StartCoroutine("WaitForScene");
			break;
		case 3:
			uisIllust.spriteName = "common_UraEnd4illust";
			uisText.spriteName = "common_UraEnd4";
			StartCoroutine("WaitForScene");
			break;
		case 4:
			uisIllust.spriteName = "common_UraEnd5illust";
			uisText.spriteName = "common_UraEnd5";
			StartCoroutine("WaitForScene");
			break;
		case 5:
			uisIllust.spriteName = "common_UraEnd6illust";
			uisText.spriteName = "common_UraEnd6";
			StartCoroutine("WaitForScene");
			break;
		case 6:
			uisIllust.spriteName = "common_UraEnd7illust";
			uisText.spriteName = "common_UraEnd7";
			StartCoroutine("WaitForScene");
			break;
		case 7:
			if(PlayerPrefs.GetInt("iGalleryNo09")==1) zoomOutCard();
			else goZoom.SetActive(true);
			break;
		}
	}
	
	
	/// <summary>
	/// Disables both tweens before calling Reset, so they stay at their start state until
	/// WaitForScene or zoomOutCard enables them again.
	/// </summary>
	private void resetObj()
	{
		goTextTapButton.SetActive(false);
		goIllust.SetActive(false);
		goText.SetActive(false);
		
		twaIllust.enabled = false;
		twaText.enabled = false;
		
		twaIllust.Reset();
		twaText.Reset();
		
		goBlack.GetComponent<TweenAlpha>().Reset();
	}
	
	private void zoomOutCard()
	{
		// Writing these keys makes a later run of this ending skip the zoom step on the seventh
		// tap; iUraEnd is written only here, with the value 2.
		PlayerPrefs.SetInt("iGalleryNo09",1);
		PlayerPrefs.SetInt("iUraEnd",2);
		
		resetObj();
		
		goZoom.SetActive(false);
		// The closing card here is a separate LastText object rather than a sprite swap on Text.
		goLastText.SetActive(true);
		goButtons.SetActive(true);
		goBlack.GetComponent<TweenAlpha>().enabled = true;
	}
	
	private void moreAppMove()
	{
		// Uses Unity's Java bridge to fetch the current Android activity and pass it to the plugin
		// class's static showWall method, so this path works only in an Android player.
		AndroidJavaClass WPClass = new AndroidJavaClass("com.amoad.amoadsdk.unity.WallPlugin");
		AndroidJavaClass player = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject activity = player.GetStatic<AndroidJavaObject>("currentActivity");
		WPClass.CallStatic("showWall", activity);
	}
	
	private void toTitle()
	{
		Application.LoadLevel("TopScene");
	}
	
	private void toGallery()
	{
		Application.LoadLevel("GalleryScene");
	}
}
