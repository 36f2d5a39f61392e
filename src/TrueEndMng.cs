/*
 * Plays a tap-driven ending made of illustrated pages with fade-ins, followed by a closing card
 * with buttons. Awake caches the panel's named children and their sprite and tween components, and
 * Start shows page 1. Each nextTap call advances iTapNo and clears the page through resetObj. It
 * then either shows the next page or, on the fourth tap, moves toward the closing card.
 * WaitForScene reveals each page over time and enables the tap button last.
 */
using UnityEngine;
using System.Collections;

public class TrueEndMng : MonoBehaviour 
{
	public GameObject goPanelBase;
	
	private GameObject goIllust;
	private GameObject goText;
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
		// FindChild looks up direct children by exact name; a missing child returns null and the
		// following .gameObject access throws.
		goIllust = goPanelBase.transform.FindChild("Illust").gameObject;
		goText = goPanelBase.transform.FindChild("Text").gameObject;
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
	void Start () {
		goZoom.SetActive(false);
		goButtons.SetActive(false);
		goBlack.SetActive(true);
		
		uisIllust.spriteName = "common_ED1illust";
		uisText.spriteName = "common_ED1";
		
		StartCoroutine("WaitForScene");
		// StartCoroutine runs WaitForScene up to its first yield before returning, so this hides
		// the tap button after that first step; the coroutine shows it again 0.7 + 1.5 = 2.2
		// seconds later.
		goTextTapButton.SetActive(false);
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	private IEnumerator WaitForScene()
	{
		goBlack.SetActive(true);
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

		// resetObj runs before the switch, so a tap past the fourth matches no case and only
		// clears the page.
		resetObj();
		
		switch(iTapNo)
		{
		case 1:
			goPanelBase.audio.Play();
			uisIllust.spriteName = "common_ED2illust";
			uisText.spriteName = "common_ED2";
			StartCoroutine("WaitForScene");
			break;

		case 2:
			uisIllust.spriteName = "common_ED3illust";
			uisText.spriteName = "common_ED3";

			StartCoroutine("WaitForScene");
			break;

		case 3:
			uisIllust.spriteName = "common_ED4illust";
			uisText.spriteName = "common_ED4";
					
			StartCoroutine("WaitForScene");
			break;

		case 4:

			// Once the gallery flag is 1, the zoom step is skipped and the closing card shows at
			// once; zoomOutCard itself sets that flag.
			if(PlayerPrefs.GetInt("iGalleryNo08")==1) zoomOutCard();
			else goZoom.SetActive(true);
			
			break;
		}
	}
	
	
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
		PlayerPrefs.SetInt("iGalleryNo08",1);
		PlayerPrefs.SetInt("iTrueEnd",2);
		
		resetObj();
		
		goZoom.SetActive(false);
		uisText.spriteName = "common_ED5";
		twaText.enabled = true;
		goText.SetActive(true);
		goButtons.SetActive(true);
		goBlack.GetComponent<TweenAlpha>().enabled = true;
	}
	
	private void moreAppMove()
	{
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
