/*
 * Drives a gallery screen of ten unlockable cards, each with a scripted talk. Awake looks up every
 * child object under goPanel by path. Start reads ten PlayerPrefs flags and hides the lock overlay
 * of each card whose flag is 1. It also shows the Zoom object with a sound when cards 1 to 9 are
 * open but card 10 is not, and zoomOutCard then stores card 10 as open. talkTouch opens the text
 * area for one card and sets the tap button's GameButtonManager, so later taps step through
 * longTalkTouch until the last line of a chain points the button at charTextReset, which closes
 * everything. Update, WaitForBlink and Blink pause and restart the eye animations of the large
 * character and the cat on a timer, while the fields hold the scene objects all these methods
 * switch on and off.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Gallery scene.
/// </summary>
public class GalleryScene : MonoBehaviour
{

	/// <summary>
	/// Root that every lookup in Awake searches under, and whose AudioSource is started and stopped
	/// as a talk closes and opens. It must be assigned before Awake runs, or the first lookup
	/// throws.
	/// </summary>
	public GameObject goPanel;
	/// <summary>
	/// Clip played once through this object's own AudioSource in Start, when cards 1 to 9 are
	/// unlocked and card 10 is not.
	/// </summary>
	public AudioClip bgmItemGet;
	/// <summary>
	/// Lock overlays, one per card, in the same order as goGallery1 to goGallery10. Start and
	/// zoomOutCard hide an overlay once its card is unlocked, and nothing in this class shows one
	/// again.
	/// </summary>
	GameObject goLock1;
	GameObject goLock2;
	GameObject goLock3;
	GameObject goLock4;
	GameObject goLock5;
	GameObject goLock6;
	GameObject goLock7;
	GameObject goLock8;
	GameObject goLock9;
	GameObject goLock10;
	/// <summary>
	/// Full-size card images. talkTouch and seeGallery activate one, and clearGallery deactivates
	/// all ten.
	/// </summary>
	GameObject goGallery1;
	GameObject goGallery2;
	GameObject goGallery3;
	GameObject goGallery4;
	GameObject goGallery5;
	GameObject goGallery6;
	GameObject goGallery7;
	GameObject goGallery8;
	GameObject goGallery9;
	GameObject goGallery10;
	/// <summary>
	/// Side characters shown beside the talk. Only steps that change speaker switch them, so one
	/// that is active stays on until a later step or charTextReset hides it.
	/// </summary>
	GameObject goGalleryCat;
	GameObject goGalleryCatEye;
	GameObject goGalleryKing;
	GameObject goGalleryQueen;
	/// <summary>
	/// Found under the queen's path, so activating it shows something only while goGalleryQueen is
	/// also active.
	/// </summary>
	GameObject goGalleryQueenAngry;
	GameObject goGalleryMadHatter;
	GameObject goGalleryRabbit;
	GameObject goGalleryTrump;
	/// <summary>
	/// Root of the large character. The six face objects are its children, so deactivating it hides
	/// every face in the hierarchy whatever their own active flags are.
	/// </summary>
	GameObject goCharaLarge;
	GameObject goCharaSmall;
	/// <summary>
	/// goTextAll is the parent of goTextBase, which in turn holds the text, the name base with its
	/// name and the tap button. A child only shows while every ancestor is active.
	/// </summary>
	GameObject goTextBase;
	GameObject goTextAll;
	GameObject goTextTap;
	GameObject goText;
	GameObject goNameText;
	GameObject goNameBase;
	
	/// <summary>
	/// Face layers of the large character, where 1 is the animated eye layer and 2 to 6 are
	/// expression layers. largeFaceChange keeps the eye layer on with expressions 2 to 5 and turns
	/// it off for 6.
	/// </summary>
	GameObject goFaceLarge1;
	GameObject goFaceLarge2;
	GameObject goFaceLarge3;
	GameObject goFaceLarge4;
	GameObject goFaceLarge5;
	GameObject goFaceLarge6;
	
	/// <summary>
	/// Eye animations that WaitForBlink disables and Blink re-enables, each only while its object
	/// is visible.
	/// </summary>
	UISpriteAnimation uisaFaceLarge1;
	UISpriteAnimation uisaFace1;
	UISpriteAnimation uisaGalleryCatEye;
	GameObject goZmCompCard;
	/// <summary>
	/// Shown by Start when cards 1 to 9 are unlocked and card 10 is not; zoomOutCard hides it.
	/// </summary>
	GameObject goZoom;
	/// <summary>
	/// Unlock flags copied from PlayerPrefs in Start. Only the value 1 counts as unlocked; any
	/// other value, including the 0 returned for a missing key, leaves the card locked.
	/// </summary>
	int iGalleryGetNo1;
	int iGalleryGetNo2;
	int iGalleryGetNo3;
	int iGalleryGetNo4;
	int iGalleryGetNo5;
	int iGalleryGetNo6;
	int iGalleryGetNo7;
	int iGalleryGetNo8;
	int iGalleryGetNo9;
	int iGalleryGetNo10;
	/// <summary>
	/// Sprites whose spriteName selects the speaker label and the line of dialogue. Every talk step
	/// sets both.
	/// </summary>
	UISprite uisNameText;
	UISprite uisText;
	/// <summary>
	/// Tap button controller. This class rewrites its functionName and strArgument to move the talk
	/// to its next step.
	/// </summary>
	GameButtonManager gbmTextTap;
	/// <summary>
	/// Seconds counted by Update since the last blink routine started; WaitForBlink sets it back to
	/// 0.
	/// </summary>
	private float fBlinkTime;
	
	//瞬き頻度
	private float  fClearBlinkTime = 0.8f;

	/// <summary>
	/// Looks up the scene objects.
	/// </summary>
	void Awake ()
	{
		// Awake runs before Start, so every field is filled by the time Start uses it. FindChild
		// returns null for a path that does not exist, and reading .gameObject on that throws, so
		// a renamed child in the scene stops Awake at that line.
		goLock1 = goPanel.transform.FindChild ("Lock/Photo1_Lock").gameObject;
		goLock2 = goPanel.transform.FindChild ("Lock/Photo2_Lock").gameObject;
		goLock3 = goPanel.transform.FindChild ("Lock/Photo3_Lock").gameObject;
		goLock4 = goPanel.transform.FindChild ("Lock/Photo4_Lock").gameObject;
		goLock5 = goPanel.transform.FindChild ("Lock/Photo5_Lock").gameObject;
		goLock6 = goPanel.transform.FindChild ("Lock/Photo6_Lock").gameObject;
		goLock7 = goPanel.transform.FindChild ("Lock/Photo7_Lock").gameObject;
		goLock8 = goPanel.transform.FindChild ("Lock/Photo8_Lock").gameObject;
		goLock9 = goPanel.transform.FindChild ("Lock/Photo9_Lock").gameObject;
		goLock10 = goPanel.transform.FindChild ("Lock/Photo10_Lock").gameObject;
		//キャラのロード
		goGalleryCat = goPanel.transform.FindChild ("TextAreaOpen/Char/Chara_Cat").gameObject;
		// The eye animation is looked up under the cat, so its activeInHierarchy also depends on
		// the cat's own active state.
		goGalleryCatEye = goGalleryCat.transform.FindChild ("EyeAnime").gameObject;
		goGalleryKing = goPanel.transform.FindChild ("TextAreaOpen/Char/Chara_King").gameObject;
		goGalleryQueen = goPanel.transform.FindChild ("TextAreaOpen/Char/Chara_queen").gameObject;
		// The angry object is found below the queen's path, which makes it the queen's child.
		goGalleryQueenAngry = goPanel.transform.FindChild ("TextAreaOpen/Char/Chara_queen/angry").gameObject;
		goGalleryMadHatter = goPanel.transform.FindChild ("TextAreaOpen/Char/Chara_MadHat").gameObject;
		goGalleryRabbit = goPanel.transform.FindChild ("TextAreaOpen/Char/Chara_Rabbit").gameObject;
		goGalleryTrump = goPanel.transform.FindChild ("TextAreaOpen/Char/Chara_trump").gameObject;
		goGallery1 = goPanel.transform.FindChild ("ZmGallery/Gallery1").gameObject;
		goGallery2 = goPanel.transform.FindChild ("ZmGallery/Gallery2").gameObject;
		goGallery3 = goPanel.transform.FindChild ("ZmGallery/Gallery3").gameObject;
		goGallery4 = goPanel.transform.FindChild ("ZmGallery/Gallery4").gameObject;
		goGallery5 = goPanel.transform.FindChild ("ZmGallery/Gallery5").gameObject;
		goGallery6 = goPanel.transform.FindChild ("ZmGallery/Gallery6").gameObject;
		goGallery7 = goPanel.transform.FindChild ("ZmGallery/Gallery7").gameObject;
		goGallery8 = goPanel.transform.FindChild ("ZmGallery/Gallery8").gameObject;
		goGallery9 = goPanel.transform.FindChild ("ZmGallery/Gallery9").gameObject;
		goGallery10 = goPanel.transform.FindChild ("ZmGallery/Gallery10").gameObject;
		// The face lookups further down search under this object, so it has to be found first.
		goCharaLarge = goPanel.transform.FindChild ("TextAreaOpen/Char/Alice/Chara_alice_Base").gameObject;
		goTextBase = goPanel.transform.FindChild ("TextAreaOpen/TextBase").gameObject;
		goTextAll = goPanel.transform.FindChild ("TextAreaOpen").gameObject;
		goTextTap = goPanel.transform.FindChild ("TextAreaOpen/TextBase/TapButton").gameObject;
		// Text and name are looked up from goTextBase rather than goPanel, so goTextBase must be
		// assigned before these lines.
		goText = goTextBase.transform.FindChild ("Text").gameObject;
		goNameText = goTextBase.transform.FindChild ("NameBase/Name").gameObject;
		goNameBase = goTextBase.transform.FindChild ("NameBase").gameObject;
		
		goFaceLarge1 = goCharaLarge.transform.FindChild ("EyeAnime").gameObject;
		goFaceLarge2 = goCharaLarge.transform.FindChild ("Chara_alice_happy").gameObject;
		goFaceLarge3 = goCharaLarge.transform.FindChild ("Chara_alice_smile").gameObject;
		goFaceLarge4 = goCharaLarge.transform.FindChild ("Chara_alice_surprise").gameObject;
		goFaceLarge5 = goCharaLarge.transform.FindChild ("Chara_alice_trouble").gameObject;
		goFaceLarge6 = goCharaLarge.transform.FindChild ("Chara_alice_trouble2").gameObject;
		// Components are fetched once here. Later methods only change their properties:
		// spriteName, enabled, functionName and strArgument.
		uisNameText = goNameText.GetComponent<UISprite>();
		uisText = goText.GetComponent<UISprite>();

		uisaFaceLarge1 = goFaceLarge1.GetComponent<UISpriteAnimation>();
		uisaGalleryCatEye = goGalleryCatEye.GetComponent<UISpriteAnimation>();
		gbmTextTap = goTextTap.GetComponent<GameButtonManager>();
		goZoom = goPanel.transform.FindChild ("Zoom").gameObject;
	}

	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start ()
	{
		// Zoom starts hidden and is shown below only when the final-card condition holds.
		goZoom.SetActive (false);
		// PlayerPrefs.GetInt returns 0 for a key that was never written, so a fresh install reads
		// every card as locked.
		iGalleryGetNo1 = PlayerPrefs.GetInt ("iGalleryNo01");
		iGalleryGetNo2 = PlayerPrefs.GetInt ("iGalleryNo02");
		iGalleryGetNo3 = PlayerPrefs.GetInt ("iGalleryNo03");
		iGalleryGetNo4 = PlayerPrefs.GetInt ("iGalleryNo04");
		iGalleryGetNo5 = PlayerPrefs.GetInt ("iGalleryNo05");
		iGalleryGetNo6 = PlayerPrefs.GetInt ("iGalleryNo06");
		iGalleryGetNo7 = PlayerPrefs.GetInt ("iGalleryNo07");
		iGalleryGetNo8 = PlayerPrefs.GetInt ("iGalleryNo08");
		iGalleryGetNo9 = PlayerPrefs.GetInt ("iGalleryNo09");
		iGalleryGetNo10 = PlayerPrefs.GetInt ("iGalleryNo10");
		// Each lock overlay is hidden on its own, so any mix of unlocked cards is shown. For
		// example, flags 1, 0, 1 for the first three cards leave only the second lock visible.
		if (iGalleryGetNo1 == 1) {
			goLock1.SetActive (false);
		}if (iGalleryGetNo2 == 1) {
			goLock2.SetActive (false);
		}if (iGalleryGetNo3 == 1) {
			goLock3.SetActive (false);
		}if (iGalleryGetNo4 == 1) {
			goLock4.SetActive (false);
		}if (iGalleryGetNo5 == 1) {
			goLock5.SetActive (false);
		}if (iGalleryGetNo6 == 1) {
			goLock6.SetActive (false);
		}if (iGalleryGetNo7 == 1) {
			goLock7.SetActive (false);
		}if (iGalleryGetNo8 == 1) {
			goLock8.SetActive (false);
		}if (iGalleryGetNo9 == 1) {
			goLock9.SetActive (false);
		}if (iGalleryGetNo10 == 1) {
			goLock10.SetActive (false);
		}
		// Card 10 is earned once cards 1 to 9 are all 1 while its own key is not yet 1. Example:
		// keys 01 to 09 hold 1 and key 10 is missing, so GetInt gives 0, the check passes, the
		// clip plays and Zoom appears. After zoomOutCard writes 1 to key 10, this block is skipped
		// on every later Start.
		if (PlayerPrefs.GetInt ("iGalleryNo10") != 1) {
			if (iGalleryGetNo1 == 1 && 
			    iGalleryGetNo2 == 1 &&
			    iGalleryGetNo3 == 1 &&
			    iGalleryGetNo4 == 1 &&
			    iGalleryGetNo5 == 1 &&
			    iGalleryGetNo6 == 1 &&
			    iGalleryGetNo7 == 1 &&
			    iGalleryGetNo8 == 1 &&
			    iGalleryGetNo9 == 1) {
						// Component.audio is the AudioSource on this same object. PlayOneShot
						// plays the clip without replacing what that source is already playing.
						audio.PlayOneShot (bgmItemGet);
						// Zoom stays shown until zoomOutCard hides it.
						goZoom.SetActive (true);
			}

		}
	}
	/// <summary>
	/// Counts frame time and starts a blink routine once more than fClearBlinkTime seconds have
	/// passed. WaitForBlink zeroes the counter before its first yield, so it is back at 0 in the
	/// same frame. A new routine therefore starts about every 0.8 s while earlier ones are still in
	/// their 5 to 15 s wait, and each routine re-enables the animations when its own wait ends.
	/// </summary>
	void Update()
	{
		fBlinkTime += Time.deltaTime;
		if (fClearBlinkTime < fBlinkTime) {
			StartCoroutine (WaitForBlink ());
		}
	}

	/// <summary>
	/// Waits for blink.
	/// </summary>
	/// <returns>The blink routine.</returns>
	IEnumerator WaitForBlink ()
	{
		// Zeroed first because StartCoroutine runs the routine up to its first yield at once.
		// Update therefore sees the reset counter on the next frame and does not start another
		// routine straight away.
		fBlinkTime = 0;
		// Only animations whose object is visible are disabled. activeInHierarchy checks the whole
		// parent chain, so an eye whose parent is hidden is skipped here.
		if (goFaceLarge1.activeInHierarchy) {
						uisaFaceLarge1.enabled = false;
		}
		if (goGalleryCatEye.activeInHierarchy) {
			uisaGalleryCatEye.enabled = false;
		}
		// Both animations are reset whether or not they were disabled above.
		uisaFaceLarge1.Reset ();
		uisaGalleryCatEye.Reset ();
		// Random.Range with float bounds gives a value from 5 to 15, and WaitForSeconds waits that
		// many seconds of scaled time before Blink runs.
		yield return new WaitForSeconds (UnityEngine.Random.Range (5f, 15f));
		Blink ();
	}

	/// <summary>
	/// Restarts the eye animations.
	/// </summary>
	void Blink ()
	{
		// Re-enables an animation only if its object is visible at this moment. If the large face
		// or the cat was hidden during the wait, that animation stays disabled until a later Blink
		// finds it visible.
		if (goFaceLarge1.activeInHierarchy) {
						uisaFaceLarge1.enabled = true;
		}
		if (goGalleryCatEye.activeInHierarchy) {
			uisaGalleryCatEye.enabled = true;
		}
	}

	/// <summary>
	/// Shows the gallery card.
	/// </summary>
	/// <param name="cardNo">Card no.</param>
	void seeGallery (int cardNo)
	{
		// Shows one card image for values 1 to 10 and does nothing for any other value. Earlier
		// cards are not hidden, so calling it with 3 and then 5 leaves both images active until
		// clearGallery runs.
		switch (cardNo) {
		case 1:
			goGallery1.SetActive (true);
			break;
		case 2:
			goGallery2.SetActive (true);
			break;
		case 3:
			goGallery3.SetActive (true);
			break;
		case 4:
			goGallery4.SetActive (true);
			break;
		case 5:
			goGallery5.SetActive (true);
			break;
		case 6:
			goGallery6.SetActive (true);
			break;
		case 7:
			goGallery7.SetActive (true);
			break;
		case 8:
			goGallery8.SetActive (true);
			break;
		case 9:
			goGallery9.SetActive (true);
			break;
		case 10:
			goGallery10.SetActive (true);
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Clears the gallery.
	/// </summary>
	void clearGallery ()
	{
		// Starts the panel's AudioSource, which talkTouch stopped, and then hides all ten card
		// images.
		goPanel.audio.Play ();
		goGallery1.SetActive (false);
		goGallery2.SetActive (false);
		goGallery3.SetActive (false);
		goGallery4.SetActive (false);
		goGallery5.SetActive (false);
		goGallery6.SetActive (false);
		goGallery7.SetActive (false);
		goGallery8.SetActive (false);
		goGallery9.SetActive (false);
		goGallery10.SetActive (false);
	}

	/// <summary>
	/// Starts the talk for a gallery card.
	/// </summary>
	/// <param name="GalleryNo">Gallery no.</param>
	void talkTouch (int GalleryNo)
	{
		// Stops the panel's AudioSource for the length of the talk; clearGallery and charTextReset
		// start it again.
		goPanel.audio.Stop ();
		// Every part of the text area is switched on here, including the tap button, because
		// charTextReset hides goTextAll and the other parts at the end of a previous talk.
		goTextAll.SetActive (true);
		goText.SetActive (true);
		goNameText.SetActive (true);
		goNameBase.SetActive (true);
		goTextTap.SetActive (true);
		// Each case picks the side character, the large face, the card image, the speaker and the
		// first line, then aims the button at longTalkTouch with the key of the card's second
		// line. Resetting functionName matters because the last step of every chain switched it to
		// charTextReset; without this, the first tap of the next talk would close it at once. Any
		// other number leaves the text area open with the sprites and button settings from the
		// previous talk.
		switch (GalleryNo) {
		case 1:
			goGalleryCat.SetActive (true);
			largeFaceChange (1);
			goGallery1.SetActive (true);

			// Cards 1, 5, 7, 8, 9 and 10 open with the Chara_NameAlice label, even where a
			// different side character is shown.
			uisNameText.spriteName = "Chara_NameAlice";
			uisText.spriteName = "GalleryCat_text01";
			gbmTextTap.functionName = "longTalkTouch";
			gbmTextTap.strArgument = "GalleryCat_text02";
			break;
		case 2:
			goGalleryRabbit.SetActive (true);
			largeFaceChange (5);
			goGallery2.SetActive (true);

			uisNameText.spriteName = "Chara_NameRabbit";
			uisText.spriteName = "GalleryRabbit_text01";
			gbmTextTap.functionName = "longTalkTouch";
			gbmTextTap.strArgument = "GalleryRabbit_text02";
			break;
		case 3:
			goGalleryMadHatter.SetActive (true);
			largeFaceChange (3);
			goGallery3.SetActive (true);

			uisNameText.spriteName = "Chara_NameMadHatter";
			uisText.spriteName = "GalleryHat_text01";
			gbmTextTap.functionName = "longTalkTouch";
			gbmTextTap.strArgument = "GalleryHat_text02";
			break;
		case 4:
			goGalleryTrump.SetActive (true);
			largeFaceChange (1);
			goGallery4.SetActive (true);

			uisNameText.spriteName = "Chara_NameTrump";
			uisText.spriteName = "GalleryTrump_text01";
			gbmTextTap.functionName = "longTalkTouch";
			gbmTextTap.strArgument = "GalleryTrump_text02";
			break;
		case 5:
			goGalleryKing.SetActive (true);
			largeFaceChange (5);
			goGallery5.SetActive (true);

			uisNameText.spriteName = "Chara_NameAlice";
			uisText.spriteName = "GalleryKing_text01";
			gbmTextTap.functionName = "longTalkTouch";
			gbmTextTap.strArgument = "GalleryKing_text02";
			break;
		case 6:
			goGalleryQueen.SetActive (true);
			largeFaceChange (1);
			goGallery6.SetActive (true);

			uisNameText.spriteName = "Chara_NameQueen";
			uisText.spriteName = "GalleryQueen_text01";
			gbmTextTap.functionName = "longTalkTouch";
			gbmTextTap.strArgument = "GalleryQueen_text02";
			break;
		case 7:
			goGalleryCat.SetActive (true);
			largeFaceChange (5);
			goGallery7.SetActive (true);

			uisNameText.spriteName = "Chara_NameAlice";
			uisText.spriteName = "GalleryBadEnd_text01";
			gbmTextTap.functionName = "longTalkTouch";
			gbmTextTap.strArgument = "GalleryBadEnd_text02";
			break;
		case 8:
			// Cards 8 and 10 activate no side character here. Card 10's chain brings the cat in on
			// its second line, and card 8's on its fourth.
			largeFaceChange (2);
			goGallery8.SetActive (true);

			uisNameText.spriteName = "Chara_NameAlice";
			uisText.spriteName = "GalleryTrueEnd_text01";
			gbmTextTap.functionName = "longTalkTouch";
			gbmTextTap.strArgument = "GalleryTrueEnd_text02";
			break;
		case 9:
			goGalleryCat.SetActive (true);
			largeFaceChange (2);
			goGallery9.SetActive (true);

			uisNameText.spriteName = "Chara_NameAlice";
			uisText.spriteName = "GalleryUraEnd_text01";
			gbmTextTap.functionName = "longTalkTouch";
			gbmTextTap.strArgument = "GalleryUraEnd_text02";
			break;
		case 10:
			largeFaceChange (2);
			goGallery10.SetActive (true);

			uisNameText.spriteName = "Chara_NameAlice";
			uisText.spriteName = "GalleryComplete_text01";
			gbmTextTap.functionName = "longTalkTouch";
			gbmTextTap.strArgument = "GalleryComplete_text02";
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Advances the talk to the given text.
	/// </summary>
	/// <param name="textype">Text sprite name.</param>
	void longTalkTouch (string textype)
	{
		switch (textype) {
		case "GalleryComplete_text02":
			// The cat is switched on here because talkTouch's card 10 case shows no side
			// character.
			goGalleryCat.SetActive (true);
			largeFaceChange (2);
			uisNameText.spriteName = "Chara_NameCat";
			uisText.spriteName = "GalleryComplete_text02";
			gbmTextTap.strArgument = "GalleryComplete_text03";
			break;
		case "GalleryComplete_text03":
			largeFaceChange (2);
			uisNameText.spriteName = "Chara_NameAlice";
			uisText.spriteName = "GalleryComplete_text03";
			gbmTextTap.strArgument = "GalleryComplete_text04";
			break;
		case "GalleryComplete_text04":
			largeFaceChange (2);
			uisNameText.spriteName = "Chara_NameCat";
			uisText.spriteName = "GalleryComplete_text04";
			gbmTextTap.strArgument = "GalleryComplete_text05";
			break;
		case "GalleryComplete_text05":
			// Shakes the large character vertically by 0.03 units for half a second. iTween.Hash
			// takes alternating key and value arguments.
			iTween.ShakePosition (goCharaLarge, iTween.Hash ("y",0.03, "time",0.5f));//振動
			largeFaceChange (4);
			uisNameText.spriteName = "Chara_NameAlice";
			uisText.spriteName = "GalleryComplete_text05";
			gbmTextTap.strArgument = "GalleryComplete_text06";
			break;
		case "GalleryComplete_text06":
			largeFaceChange (3);
			uisNameText.spriteName = "Chara_NameAlice";
			uisText.spriteName = "GalleryComplete_text06";
			gbmTextTap.strArgument = "GalleryComplete_text07";
			break;
		case "GalleryComplete_text07":
			// In this chain, each change of speaker hides the previous side character before
			// showing the next, so only one is visible at a time.
			goGalleryCat.SetActive (false);
			goGalleryMadHatter.SetActive (true);
			largeFaceChange (3);
			uisNameText.spriteName = "Chara_NameMadHatter";
			uisText.spriteName = "GalleryComplete_text07";
			gbmTextTap.strArgument = "GalleryComplete_text08";
			break;
		case "GalleryComplete_text08":
			iTween.ShakePosition (goCharaLarge, iTween.Hash ("y",0.03, "time",0.5f));//振動
			largeFaceChange (4);
			uisNameText.spriteName = "Chara_NameAlice";
			uisText.spriteName = "GalleryComplete_text08";
			gbmTextTap.strArgument = "GalleryComplete_text09";
			break;
		case "GalleryComplete_text09":
			goGalleryMadHatter.SetActive (false);
			goGalleryQueen.SetActive (true);
			// Both the queen and its angry child are turned on, because the child alone would not
			// be visible.
			goGalleryQueenAngry.SetActive (true);
			largeFaceChange (4);
			uisNameText.spriteName = "Chara_NameQueen";
			uisText.spriteName = "GalleryComplete_text09";
			gbmTextTap.strArgument = "GalleryComplete_text10";
			break;
		case "GalleryComplete_text10":
			// From here until text12, no side character is shown.
			goGalleryQueen.SetActive (false);
			goGalleryQueenAngry.SetActive (false);
			largeFaceChange (4);
			uisNameText.spriteName = "Chara_NameAlice";
			uisText.spriteName = "GalleryComplete_text10";
			gbmTextTap.strArgument = "GalleryComplete_text11";
			break;
		case "GalleryComplete_text11":
			largeFaceChange (2);
			uisNameText.spriteName = "Chara_NameAlice";
			uisText.spriteName = "GalleryComplete_text11";
			gbmTextTap.strArgument = "GalleryComplete_text12";
			break;
		case "GalleryComplete_text12":
			goGalleryCat.SetActive (true);
			largeFaceChange (2);
			uisNameText.spriteName = "Chara_NameCat";
			uisText.spriteName = "GalleryComplete_text12";
			// Only functionName changes. strArgument still holds GalleryComplete_text12, and
			// charTextReset takes no argument.
			gbmTextTap.functionName = "charTextReset";
			break;
////////ここからウラエンド
		case "GalleryUraEnd_text02":
			// This chain starts with the cat already shown by talkTouch's card 9 case.
			largeFaceChange (2);
			uisNameText.spriteName = "Chara_NameCat";
			uisText.spriteName = "GalleryUraEnd_text02";
			gbmTextTap.strArgument = "GalleryUraEnd_text03";
			break;
		case "GalleryUraEnd_text03":
			largeFaceChange (5);
			uisNameText.spriteName = "Chara_NameAlice";
			uisText.spriteName = "GalleryUraEnd_text03";
			gbmTextTap.strArgument = "GalleryUraEnd_text04";
			break;
		case "GalleryUraEnd_text04":
			// Side characters rotate cat, hatter, rabbit, then back to cat, and each step hides
			// the one before.
			goGalleryCat.SetActive (false);
			goGalleryMadHatter.SetActive (true);
			largeFaceChange (5);
			uisNameText.spriteName = "Chara_NameMadHatter";
			uisText.spriteName = "GalleryUraEnd_text04";
			gbmTextTap.strArgument = "GalleryUraEnd_text05";
			break;
		case "GalleryUraEnd_text05":
			goGalleryMadHatter.SetActive (false);
			goGalleryRabbit.SetActive (true);
			largeFaceChange (5);
			uisNameText.spriteName = "Chara_NameRabbit";
			uisText.spriteName = "GalleryUraEnd_text05";
			gbmTextTap.strArgument = "GalleryUraEnd_text06";
			break;
		case "GalleryUraEnd_text06":
			goGalleryRabbit.SetActive (false);
			goGalleryCat.SetActive (true);
			largeFaceChange (3);
			uisNameText.spriteName = "Chara_NameAlice";
			uisText.spriteName = "GalleryUraEnd_text06";
			gbmTextTap.strArgument = "GalleryUraEnd_text07";
			break;
		case "GalleryUraEnd_text07":
			largeFaceChange (3);
			uisNameText.spriteName = "Chara_NameCat";
			uisText.spriteName = "GalleryUraEnd_text07";
			gbmTextTap.functionName = "charTextReset";
			break;
////////ここからトゥルーエンド
		case "GalleryTrueEnd_text02":
			// Card 8 starts with no side character; the cat first appears at text04.
			largeFaceChange (3);
			uisNameText.spriteName = "Chara_NameAlice";
			uisText.spriteName = "GalleryTrueEnd_text02";
			gbmTextTap.strArgument = "GalleryTrueEnd_text03";
			break;
		case "GalleryTrueEnd_text03":
			largeFaceChange (5);
			uisNameText.spriteName = "Chara_NameAlice";
			uisText.spriteName = "GalleryTrueEnd_text03";
			gbmTextTap.strArgument = "GalleryTrueEnd_text04";
			break;
		case "GalleryTrueEnd_text04":
			goGalleryCat.SetActive (true);
			largeFaceChange (5);
			uisNameText.spriteName = "Chara_NameCat";
			uisText.spriteName = "GalleryTrueEnd_text04";
			gbmTextTap.strArgument = "GalleryTrueEnd_text05";
			break;
		case "GalleryTrueEnd_text05":
			iTween.ShakePosition (goCharaLarge, iTween.Hash ("y",0.03, "time",0.5f));//振動
			largeFaceChange (4);
			uisNameText.spriteName = "Chara_NameAlice";
			uisText.spriteName = "GalleryTrueEnd_text05";
			gbmTextTap.strArgument = "GalleryTrueEnd_text06";
			break;
		case "GalleryTrueEnd_text06":
			largeFaceChange (4);
			uisNameText.spriteName = "Chara_NameCat";
			uisText.spriteName = "GalleryTrueEnd_text06";
			gbmTextTap.strArgument = "GalleryTrueEnd_text07";
			break;
		case "GalleryTrueEnd_text07":
			// The cat is replaced by the queen and its angry child. Neither is hidden before the
			// final line, so charTextReset turns them off.
			goGalleryCat.SetActive (false);
			goGalleryQueen.SetActive (true);
			goGalleryQueenAngry.SetActive (true);
			largeFaceChange (4);
			uisNameText.spriteName = "Chara_NameQueen";
			uisText.spriteName = "GalleryTrueEnd_text07";
			gbmTextTap.strArgument = "GalleryTrueEnd_text08";
			break;
		case "GalleryTrueEnd_text08":
			largeFaceChange (2);
			uisNameText.spriteName = "Chara_NameAlice";
			uisText.spriteName = "GalleryTrueEnd_text08";
			gbmTextTap.functionName = "charTextReset";
			break;
////////ここからバッドエンド
		case "GalleryBadEnd_text02":
			// Card 7 already showed the cat, and no step of this chain changes side characters, so
			// the cat stays for all nine lines.
			largeFaceChange (5);
			uisNameText.spriteName = "Chara_NameCat";
			uisText.spriteName = "GalleryBadEnd_text02";
			gbmTextTap.strArgument = "GalleryBadEnd_text03";
			break;
		case "GalleryBadEnd_text03":
			largeFaceChange (5);
			uisNameText.spriteName = "Chara_NameAlice";
			uisText.spriteName = "GalleryBadEnd_text03";
			gbmTextTap.strArgument = "GalleryBadEnd_text04";
			break;
		case "GalleryBadEnd_text04":
			largeFaceChange (5);
			uisNameText.spriteName = "Chara_NameCat";
			uisText.spriteName = "GalleryBadEnd_text04";
			gbmTextTap.strArgument = "GalleryBadEnd_text05";
			break;
		case "GalleryBadEnd_text05":
			largeFaceChange (4);
			uisNameText.spriteName = "Chara_NameAlice";
			uisText.spriteName = "GalleryBadEnd_text05";
			gbmTextTap.strArgument = "GalleryBadEnd_text06";
			break;
		case "GalleryBadEnd_text06":
			largeFaceChange (5);
			uisNameText.spriteName = "Chara_NameCat";
			uisText.spriteName = "GalleryBadEnd_text06";
			gbmTextTap.strArgument = "GalleryBadEnd_text07";
			break;
		case "GalleryBadEnd_text07":
			// Face 6 turns the eye layer off, so Blink and WaitForBlink leave the large eye
			// animation's enabled state unchanged while this face shows.
			largeFaceChange (6);
			uisNameText.spriteName = "Chara_NameAlice";
			uisText.spriteName = "GalleryBadEnd_text07";
			gbmTextTap.strArgument = "GalleryBadEnd_text08";
			break;
		case "GalleryBadEnd_text08":
			largeFaceChange (6);
			uisNameText.spriteName = "Chara_NameCat";
			uisText.spriteName = "GalleryBadEnd_text08";
			gbmTextTap.strArgument = "GalleryBadEnd_text09";
			break;
		case "GalleryBadEnd_text09":
			largeFaceChange (5);
			uisNameText.spriteName = "Chara_NameAlice";
			uisText.spriteName = "GalleryBadEnd_text09";
			gbmTextTap.functionName = "charTextReset";
			break;
////////ここからノーマルエンド
		case "GalleryCat_text02":
			// Steps with no largeFaceChange call keep the face from the previous step, along with
			// the text parts shown when the talk opened.
			uisNameText.spriteName = "Chara_NameCat";
			uisText.spriteName = "GalleryCat_text02";
			gbmTextTap.strArgument = "GalleryCat_text03";
			break;
		case "GalleryCat_text03":
			largeFaceChange (5);
			uisNameText.spriteName = "Chara_NameAlice";
			uisText.spriteName = "GalleryCat_text03";
			gbmTextTap.strArgument = "GalleryCat_text04";
			break;
		case "GalleryCat_text04":
			uisNameText.spriteName = "Chara_NameCat";
			uisText.spriteName = "GalleryCat_text04";
			gbmTextTap.strArgument = "GalleryCat_text05";
			break;
		case "GalleryCat_text05":
			largeFaceChange (5);
			uisNameText.spriteName = "Chara_NameAlice";
			uisText.spriteName = "GalleryCat_text05";
			gbmTextTap.strArgument = "GalleryCat_text06";
			break;
		case "GalleryCat_text06":
			uisNameText.spriteName = "Chara_NameCat";
			uisText.spriteName = "GalleryCat_text06";
			gbmTextTap.strArgument = "GalleryCat_text07";
			break;
		case "GalleryCat_text07":
			largeFaceChange (4);
			uisNameText.spriteName = "Chara_NameAlice";
			uisText.spriteName = "GalleryCat_text07";
			gbmTextTap.strArgument = "GalleryCat_text08";
			break;
		case "GalleryCat_text08":
			uisNameText.spriteName = "Chara_NameCat";
			uisText.spriteName = "GalleryCat_text08";
			gbmTextTap.functionName = "charTextReset";
			break;
////////ここからワンダーエンド
		case "GalleryRabbit_text02":
			// Card 2 showed the rabbit in talkTouch, and this chain never switches side
			// characters.
			largeFaceChange (5);
			uisNameText.spriteName = "Chara_NameAlice";
			uisText.spriteName = "GalleryRabbit_text02";
			gbmTextTap.strArgument = "GalleryRabbit_text03";
			break;
		case "GalleryRabbit_text03":
			uisNameText.spriteName = "Chara_NameAlice";
			uisText.spriteName = "GalleryRabbit_text03";
			gbmTextTap.strArgument = "GalleryRabbit_text04";
			break;
		case "GalleryRabbit_text04":
			uisNameText.spriteName = "Chara_NameRabbit";
			uisText.spriteName = "GalleryRabbit_text04";
			gbmTextTap.strArgument = "GalleryRabbit_text05";
			break;
		case "GalleryRabbit_text05":
			largeFaceChange (4);
			uisNameText.spriteName = "Chara_NameAlice";
			uisText.spriteName = "GalleryRabbit_text05";
			gbmTextTap.strArgument = "GalleryRabbit_text06";
			break;
		case "GalleryRabbit_text06":
			largeFaceChange (1);
			uisNameText.spriteName = "Chara_NameRabbit";
			uisText.spriteName = "GalleryRabbit_text06";
			gbmTextTap.strArgument = "GalleryRabbit_text07";
			break;
		case "GalleryRabbit_text07":
			largeFaceChange (4);
			uisNameText.spriteName = "Chara_NameAlice";
			uisText.spriteName = "GalleryRabbit_text07";
			gbmTextTap.strArgument = "GalleryRabbit_text08";
			break;
		case "GalleryRabbit_text08":
			largeFaceChange (1);
			uisNameText.spriteName = "Chara_NameRabbit";
			uisText.spriteName = "GalleryRabbit_text08";
			gbmTextTap.strArgument = "GalleryRabbit_text09";
			break;
		case "GalleryRabbit_text09":
			largeFaceChange (1);
			uisNameText.spriteName = "Chara_NameRabbit";
			uisText.spriteName = "GalleryRabbit_text09";
			gbmTextTap.strArgument = "GalleryRabbit_text10";
			break;
		case "GalleryRabbit_text10":
			largeFaceChange (1);
			uisNameText.spriteName = "Chara_NameRabbit";
			uisText.spriteName = "GalleryRabbit_text10";
			gbmTextTap.strArgument = "GalleryRabbit_text11";
			break;
		case "GalleryRabbit_text11":
			largeFaceChange (6);
			uisNameText.spriteName = "Chara_NameAlice";
			uisText.spriteName = "GalleryRabbit_text11";
			gbmTextTap.functionName = "charTextReset";
			break;
////////ここからイッシューエンド
		case "GalleryHat_text02":
			// Card 3 showed the hatter, and it stays while the speaker label alternates each tap.
			largeFaceChange (3);
			uisNameText.spriteName = "Chara_NameAlice";
			uisText.spriteName = "GalleryHat_text02";
			gbmTextTap.strArgument = "GalleryHat_text03";
			break;
		case "GalleryHat_text03":
			largeFaceChange (1);
			uisNameText.spriteName = "Chara_NameMadHatter";
			uisText.spriteName = "GalleryHat_text03";
			gbmTextTap.strArgument = "GalleryHat_text04";
			break;
		case "GalleryHat_text04":
			largeFaceChange (1);
			uisNameText.spriteName = "Chara_NameAlice";
			uisText.spriteName = "GalleryHat_text04";
			gbmTextTap.strArgument = "GalleryHat_text05";
			break;
		case "GalleryHat_text05":
			largeFaceChange (1);
			uisNameText.spriteName = "Chara_NameMadHatter";
			uisText.spriteName = "GalleryHat_text05";
			gbmTextTap.strArgument = "GalleryHat_text06";
			break;
		case "GalleryHat_text06":
			largeFaceChange (1);
			uisNameText.spriteName = "Chara_NameAlice";
			uisText.spriteName = "GalleryHat_text06";
			gbmTextTap.strArgument = "GalleryHat_text07";
			break;
		case "GalleryHat_text07":
			largeFaceChange (1);
			uisNameText.spriteName = "Chara_NameMadHatter";
			uisText.spriteName = "GalleryHat_text07";
			gbmTextTap.strArgument = "GalleryHat_text08";
			break;
		case "GalleryHat_text08":
			largeFaceChange (4);
			uisNameText.spriteName = "Chara_NameAlice";
			uisText.spriteName = "GalleryHat_text08";
			gbmTextTap.strArgument = "GalleryHat_text09";
			break;
		case "GalleryHat_text09":
			largeFaceChange (4);
			uisNameText.spriteName = "Chara_NameMadHatter";
			uisText.spriteName = "GalleryHat_text09";
			gbmTextTap.strArgument = "GalleryHat_text10";
			break;
		case "GalleryHat_text10":
			largeFaceChange (4);
			uisNameText.spriteName = "Chara_NameAlice";
			uisText.spriteName = "GalleryHat_text10";
			gbmTextTap.functionName = "charTextReset";
			break;
////////ここからハッピーエンド
		case "GalleryTrump_text02":
			// The trump character from card 4 stays for the whole chain, and the large character
			// shakes once, at text04.
			largeFaceChange (1);
			uisNameText.spriteName = "Chara_NameAlice";
			uisText.spriteName = "GalleryTrump_text02";
			gbmTextTap.strArgument = "GalleryTrump_text03";
			break;
		case "GalleryTrump_text03":
			largeFaceChange (1);
			uisNameText.spriteName = "Chara_NameTrump";
			uisText.spriteName = "GalleryTrump_text03";
			gbmTextTap.strArgument = "GalleryTrump_text04";
			break;
		case "GalleryTrump_text04":
			iTween.ShakePosition (goCharaLarge, iTween.Hash ("y",0.03, "time",0.5f));//振動
			largeFaceChange (4);
			uisNameText.spriteName = "Chara_NameAlice";
			uisText.spriteName = "GalleryTrump_text04";
			gbmTextTap.strArgument = "GalleryTrump_text05";
			break;
		case "GalleryTrump_text05":
			largeFaceChange (4);
			uisNameText.spriteName = "Chara_NameTrump";
			uisText.spriteName = "GalleryTrump_text05";
			gbmTextTap.strArgument = "GalleryTrump_text06";
			break;
		case "GalleryTrump_text06":
			largeFaceChange (5);
			uisNameText.spriteName = "Chara_NameAlice";
			uisText.spriteName = "GalleryTrump_text06";
			gbmTextTap.strArgument = "GalleryTrump_text07";
			break;
		case "GalleryTrump_text07":
			largeFaceChange (2);
			uisNameText.spriteName = "Chara_NameAlice";
			uisText.spriteName = "GalleryTrump_text07";
			gbmTextTap.functionName = "charTextReset";
			break;
////////ここからキングエンド
		case "GalleryKing_text02":
			// The king from card 5 stays visible while the speaker alternates between
			// Chara_NameKing and Chara_NameAlice each tap.
			largeFaceChange (1);
			uisNameText.spriteName = "Chara_NameKing";
			uisText.spriteName = "GalleryKing_text02";
			gbmTextTap.strArgument = "GalleryKing_text03";
			break;
		case "GalleryKing_text03":
			largeFaceChange (4);
			uisNameText.spriteName = "Chara_NameAlice";
			uisText.spriteName = "GalleryKing_text03";
			gbmTextTap.strArgument = "GalleryKing_text04";
			break;
		case "GalleryKing_text04":
			largeFaceChange (4);
			uisNameText.spriteName = "Chara_NameKing";
			uisText.spriteName = "GalleryKing_text04";
			gbmTextTap.strArgument = "GalleryKing_text05";
			break;
		case "GalleryKing_text05":
			largeFaceChange (3);
			uisNameText.spriteName = "Chara_NameAlice";
			uisText.spriteName = "GalleryKing_text05";
			gbmTextTap.strArgument = "GalleryKing_text06";
			break;
		case "GalleryKing_text06":
			largeFaceChange (4);
			uisNameText.spriteName = "Chara_NameKing";
			uisText.spriteName = "GalleryKing_text06";
			gbmTextTap.strArgument = "GalleryKing_text07";
			break;
		case "GalleryKing_text07":
			largeFaceChange (5);
			uisNameText.spriteName = "Chara_NameAlice";
			uisText.spriteName = "GalleryKing_text07";
			gbmTextTap.strArgument = "GalleryKing_text08";
			break;
		case "GalleryKing_text08":
			largeFaceChange (5);
			uisNameText.spriteName = "Chara_NameKing";
			uisText.spriteName = "GalleryKing_text08";
			gbmTextTap.strArgument = "GalleryKing_text09";
			break;
		case "GalleryKing_text09":
			largeFaceChange (6);
			uisNameText.spriteName = "Chara_NameAlice";
			uisText.spriteName = "GalleryKing_text09";
			gbmTextTap.functionName = "charTextReset";
			break;
////////ここからクィーンエンド
		case "GalleryQueen_text02":
			// The queen from card 6 stays on. Its angry child is shown from text05 to text08 and
			// hidden at text09 and text10, so it is already off when charTextReset runs.
			largeFaceChange (2);
			uisNameText.spriteName = "Chara_NameAlice";
			uisText.spriteName = "GalleryQueen_text02";
			gbmTextTap.strArgument = "GalleryQueen_text03";
			break;
		case "GalleryQueen_text03":
			largeFaceChange (3);
			uisNameText.spriteName = "Chara_NameQueen";
			uisText.spriteName = "GalleryQueen_text03";
			gbmTextTap.strArgument = "GalleryQueen_text04";
			break;
		case "GalleryQueen_text04":
			largeFaceChange (4);
			uisNameText.spriteName = "Chara_NameAlice";
			uisText.spriteName = "GalleryQueen_text04";
			gbmTextTap.strArgument = "GalleryQueen_text05";
			break;
		case "GalleryQueen_text05":
			largeFaceChange (4);
			goGalleryQueenAngry.SetActive (true);
			uisNameText.spriteName = "Chara_NameQueen";
			uisText.spriteName = "GalleryQueen_text05";
			gbmTextTap.strArgument = "GalleryQueen_text06";
			break;
		case "GalleryQueen_text06":
			largeFaceChange (4);
			goGalleryQueenAngry.SetActive (true);
			uisNameText.spriteName = "Chara_NameAlice";
			uisText.spriteName = "GalleryQueen_text06";
			gbmTextTap.strArgument = "GalleryQueen_text07";
			break;
		case "GalleryQueen_text07":
			largeFaceChange (4);
			goGalleryQueenAngry.SetActive (true);
			uisNameText.spriteName = "Chara_NameQueen";
			uisText.spriteName = "GalleryQueen_text07";
			gbmTextTap.strArgument = "GalleryQueen_text08";
			break;
		case "GalleryQueen_text08":
			largeFaceChange (6);
			goGalleryQueenAngry.SetActive (true);
			uisNameText.spriteName = "Chara_NameAlice";
			uisText.spriteName = "GalleryQueen_text08";
			gbmTextTap.strArgument = "GalleryQueen_text09";
			break;
		case "GalleryQueen_text09":
			largeFaceChange (6);
			goGalleryQueenAngry.SetActive (false);
			uisNameText.spriteName = "Chara_NameQueen";
			uisText.spriteName = "GalleryQueen_text09";
			gbmTextTap.strArgument = "GalleryQueen_text10";
			break;
		case "GalleryQueen_text10":
			largeFaceChange (5);
			goGalleryQueenAngry.SetActive (false);
			uisNameText.spriteName = "Chara_NameAlice";
			uisText.spriteName = "GalleryQueen_text10";
			gbmTextTap.functionName = "charTextReset";
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Switches the face of the large character.
	/// </summary>
	/// <param name="faceNo">Face no.</param>
	protected void  largeFaceChange (int faceNo)
	{
		// The text parts are switched on first, so any call, even with 0 or an unknown number,
		// makes the text area visible again. charTextReset relies on calling this before it hides
		// them.
		goTextAll.SetActive (true);
		goTextBase.SetActive (true);
		goNameBase.SetActive (true);
		goNameText.SetActive (true);
		goText.SetActive (true);
	
		// Face 1 shows only the eye layer, 2 to 5 each add one expression layer over it, 6 shows
		// its layer alone, and 0 hides the large character and the text line. Any other number
		// changes no face. Example: largeFaceChange(4) leaves layers 1 and 4 on and 2, 3, 5 and 6
		// off, then activates the root.
		switch (faceNo) {
		case 0:
			// noLargeChar does not switch layer 6, but it hides the root, which hides layer 6 with
			// it.
			noLargeChar ();
			goText.SetActive (false);
			break;
		case 1:
			goFaceLarge1.SetActive (true);
			goFaceLarge2.SetActive (false);
			goFaceLarge3.SetActive (false);
			goFaceLarge4.SetActive (false);
			goFaceLarge5.SetActive (false);
			goFaceLarge6.SetActive (false);
			goCharaLarge.SetActive (true);
			break;
		case 2:
			goFaceLarge1.SetActive (true);
	
			goFaceLarge2.SetActive (true);
			goFaceLarge3.SetActive (false);
			goFaceLarge4.SetActive (false);
			goFaceLarge5.SetActive (false);
			goFaceLarge6.SetActive (false);
			goCharaLarge.SetActive (true);
			break;
		case 3:
			goFaceLarge1.SetActive (true);		
			goFaceLarge2.SetActive (false);
			goFaceLarge3.SetActive (true);
			goFaceLarge4.SetActive (false);
			goFaceLarge5.SetActive (false);
			goFaceLarge6.SetActive (false);
			goCharaLarge.SetActive (true);
			break;
		case 4:
			goFaceLarge1.SetActive (true);		
			goFaceLarge2.SetActive (false);
			goFaceLarge3.SetActive (false);
			goFaceLarge4.SetActive (true);
			goFaceLarge5.SetActive (false);
			goFaceLarge6.SetActive (false);
			goCharaLarge.SetActive (true);
			break;
		case 5:
			goFaceLarge1.SetActive (true);		
			goFaceLarge2.SetActive (false);
			goFaceLarge3.SetActive (false);
			goFaceLarge4.SetActive (false);
			goFaceLarge5.SetActive (true);
			goFaceLarge6.SetActive (false);
			goCharaLarge.SetActive (true);
			break;
		case 6:
			goFaceLarge1.SetActive (false);
			goFaceLarge2.SetActive (false);
			goFaceLarge3.SetActive (false);
			goFaceLarge4.SetActive (false);
			goFaceLarge5.SetActive (false);
			goFaceLarge6.SetActive (true);
			goCharaLarge.SetActive (true);
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Closes the talk and hides the characters.
	/// </summary>
	void  charTextReset ()
	{
		// This is where the last tap of a chain ends up. largeFaceChange(0) comes before the
		// SetActive(false) calls because it turns the text parts back on; in the other order the
		// text area would stay visible. The panel's AudioSource gets Play here and again inside
		// clearGallery, and the second Play restarts it. goTextTap is not switched, but hiding
		// goTextAll hides it along with its ancestors.
		goPanel.audio.Play ();
		clearGallery ();
		largeFaceChange (0);
		goTextAll.SetActive (false);
		goText.SetActive (false);
		goNameText.SetActive (false);
		goTextBase.SetActive (false);
		goNameBase.SetActive (false);
		goGalleryCat.SetActive (false);
		goGalleryKing.SetActive (false);
		goGalleryQueen.SetActive (false);
		goGalleryQueenAngry.SetActive (false);
		goGalleryMadHatter.SetActive (false);
		goGalleryRabbit.SetActive (false);
		goGalleryTrump.SetActive (false);
	}

	/// <summary>
	/// Hides the large character.
	/// </summary>
	void  noLargeChar ()
	{
		// Called only from largeFaceChange with 0. Each later face case from 1 to 6 sets all six
		// layers and the root again.
		goCharaLarge.SetActive (false);
		goFaceLarge1.SetActive (false);
		goFaceLarge2.SetActive (false);
		goFaceLarge3.SetActive (false);
		goFaceLarge4.SetActive (false);
		goFaceLarge5.SetActive (false);
	}

	/// <summary>
	/// Stores card 10 as unlocked, so Start's final-card check is skipped from then on. It also
	/// hides the zoom view and card 10's lock straight away instead of waiting for the next Start.
	/// </summary>
	void zoomOutCard ()
	{
		PlayerPrefs.SetInt ("iGalleryNo10", 1);
		goZoom.SetActive (false);
		goLock10.SetActive (false);
		}
}
