/*
 * Plays a five-page opening sequence of illustration and text, then loads "MainScene1". Awake
 * caches children of goPanelBase and their components. Start shows page one and runs WaitForScene,
 * which reveals the text after 0.7 seconds and the tap button 1.5 seconds later. nextTap, which is
 * not called in this class, counts pages, clears the screen with resetObj and shows the next page.
 */
using UnityEngine;
using System.Collections;

public class OpenningMng : MonoBehaviour
{
	public GameObject goPanelBase;

	private GameObject goIllust;
	private GameObject goText;
	private GameObject goBlack;
	private GameObject goTextTapButton;

	private UISprite uisIllust;
	private UISprite uisText;

	private TweenAlpha twaIllust;
	private TweenAlpha twaText;

	/// <summary>
	/// Starts at 0 while Start shows page 1; taps 1 to 4 show pages 2 to 5, tap 5 loads the scene,
	/// and any later tap only clears the screen.
	/// </summary>
	private	int iTapNo;

	//落ちちゃう音
	public AudioClip bgmFall;
	//ぶつかる音
	public AudioClip bgmHit;

	void Awake()
	{
		GameinfoScript.bGbMngFlg = true;

		goIllust = goPanelBase.transform.FindChild("Illust").gameObject;
		goText = goPanelBase.transform.FindChild("Text").gameObject;
		goTextTapButton = goPanelBase.transform.FindChild("TextTap").gameObject;

		goBlack = goPanelBase.transform.FindChild("Black").gameObject;

		uisIllust = goIllust.GetComponent<UISprite>();
		uisText = goText.GetComponent<UISprite>();

		twaIllust = goIllust.GetComponent<TweenAlpha>();
		twaText = goText.GetComponent<TweenAlpha>();
	}

	// Use this for initialization
	void Start ()
	{
		goBlack.SetActive(true);

		uisIllust.spriteName = "common_OP1illust";
		uisText.spriteName = "common_OP1";

		goIllust.SetActive(true);

		twaIllust.enabled = true;

		StartCoroutine(WaitForScene());

		// Runs after the coroutine starts, so the button stays hidden until WaitForScene turns it
		// back on 2.2 seconds later.
		goTextTapButton.SetActive(false);
	}
	
	// Update is called once per frame
	void Update ()
	{

	}

	IEnumerator WaitForScene()
	{
		goBlack.SetActive(true);
		goBlack.GetComponent<TweenAlpha>().enabled = true;

		yield return new WaitForSeconds(0.7f);

		goText.SetActive(true);

		twaText.enabled = true;

		yield return new WaitForSeconds(1.5f);
		
		goTextTapButton.SetActive(true);
	}

	void nextTap()
	{
		iTapNo++;

		resetObj();
		
		switch(iTapNo)
		{
		case 1:
		
			uisIllust.spriteName = "common_OP2illust";
			uisText.spriteName = "common_OP2";
	
			goIllust.SetActive(true);
			
			twaIllust.enabled = true;
			
			StartCoroutine(WaitForScene());
		
			break;
			
		case 2:
		
			uisIllust.spriteName = "common_OP3illust";
			uisText.spriteName = "common_OP3";
	
			goIllust.SetActive(true);
			
			twaIllust.enabled = true;

			StartCoroutine(WaitForScene());
		
			break;
		
		case 3:
		
			// PlayOneShot plays through this object's audio source without stopping sounds that
			// are already playing.
			audio.PlayOneShot(bgmFall);
			
			uisIllust.spriteName = "common_OP4illust";
			uisText.spriteName = "common_OP4";
	
			goIllust.SetActive(true);
			
			twaIllust.enabled = true;
			
			StartCoroutine(WaitForScene());
		
			break;
		
		case 4:
		
			audio.PlayOneShot(bgmHit);
			
			uisIllust.spriteName = "common_OP5illust";
			uisText.spriteName = "common_OP5";
	
			goIllust.SetActive(true);
			
			twaIllust.enabled = true;

			StartCoroutine(WaitForScene());
		
			break;
		
		case 5:

			Application.LoadLevel("MainScene1");
		
			break;
		}
	}

	/// <summary>
	/// Disabling and then resetting each tween returns it to its starting point, so enabling it for
	/// the next page replays the fade from the beginning.
	/// </summary>
	void resetObj()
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
}
