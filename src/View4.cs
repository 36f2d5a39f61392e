/*
 * Runs one puzzle scene built on ViewObj4: footer views 8, 9 and 10, plus a footer exit to view 4
 * that loads MainScene2. All progress is kept in PlayerPrefs integers (iGimmickNo*, iGalleryNo*,
 * iNowViewNo). View setup, zoom panels and dialogs read them to decide which objects show, and tap
 * handlers write them as puzzles advance, so the same flag tests recur across
 * footerViewChangeClick, zoomStartClick and zoomEndClick. Handlers are chained by string: a dialog
 * or zoom step rewrites functionName and strArgument on gbmTextTap or gbmFooterZmOutBtn to pick
 * the next handler. Selected inventory items live in bItemChoice*Flg fields, and the animation
 * coroutines clear GameinfoScript.bGbMngFlg until they finish.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;



public class View4 : ViewObj4 {

	/// <summary>
	/// objAwake runs before any view switch so the objects it prepares exist when a view is built.
	/// On a fresh start, view 8 opens while soundViewFlg is still false, so view 8 skips its button
	/// sound. The flag is set true only afterwards, so later footer taps play it.
	/// </summary>
	void Awake(){
		objAwake();
		if (GameinfoScript.bTitleContinueFlg) {
			viewSaveStart();
		} else {
			footerViewChangeClick(8);
			soundViewFlg = true;
		}
	}

	/// <summary>
	/// The continue flag is cleared first, so the saved view is restored only once per continue.
	/// iNowViewNo picks view 8, 9 or 10. Any other stored value, including the 0 that GetInt
	/// returns for a missing key, opens no view here. soundViewFlg is still false at this point, so
	/// a restored view 8 stays silent.
	/// </summary>
	void viewSaveStart () {
		GameinfoScript.bTitleContinueFlg = false;
		if (PlayerPrefs.GetInt("iNowViewNo") == 8) {
			footerViewChangeClick(8);
		}
		if (PlayerPrefs.GetInt("iNowViewNo") == 9) {
			footerViewChangeClick(9);
		}
		if (PlayerPrefs.GetInt("iNowViewNo") == 10) {
			footerViewChangeClick(10);
		}
		soundViewFlg = true;
	}


	/// <summary>
	/// When iGimmickNo32 is 1 (the value waitForOpenGate writes), the gate is placed at local x 235
	/// on load. A reloaded scene therefore shows the gate already moved instead of replaying its
	/// tween.
	/// </summary>
	void Start () {
		baseStart();
		if (PlayerPrefs.GetInt("iGimmickNo32") == 1) {
			goGate.transform.localPosition = new Vector3(235,0,0);
		}
		goBlackIn.SetActive(true);
	}

	void dataset(){
		DebugDataSet.setDebugData();
	}

	/// <summary>
	/// fBlinkTime grows every frame. Once it passes fClearBlinkTime, WaitForBlink starts. That
	/// coroutine zeroes fBlinkTime before its first yield, so one threshold crossing starts one
	/// coroutine and the count begins again.
	/// </summary>
	void Update()
	{
		fBlinkTime += Time.deltaTime;
		if( fClearBlinkTime < fBlinkTime){
			StartCoroutine( WaitForBlink() );
		}

	}
	
	/// <summary>
	/// Stops and rewinds the face sprite animations, holds a still face for a random 5 to 15
	/// seconds (a draw of 7.3 holds for 7.3 s), then lets Blink restart them.
	/// </summary>
	IEnumerator WaitForBlink()
	{
		fBlinkTime = 0f;
		
		// Only faces currently active in the hierarchy are disabled, but both animations are reset
		// either way.
		if (goFace1.activeInHierarchy){
			uisaFace1.enabled = false;
		}
		if (goFaceLarge1.activeInHierarchy){
			uisaFaceLarge1.enabled = false;
		}
		
		uisaFace1.Reset();
		uisaFaceLarge1.Reset();
		yield return new WaitForSeconds(Random.Range(5.0f,15.0f));
		Blink();
	}
	
	/// <summary>
	/// A face that is inactive now keeps its animation off until a later cycle finds it active.
	/// </summary>
	void Blink(){
		if (goFace1.activeInHierarchy){
			uisaFace1.enabled = true;
		}
		if (goFaceLarge1.activeInHierarchy){
			uisaFaceLarge1.enabled = true;
		}
	}







	


	/// <summary>
	/// Shared dialog teardown, called before most view, zoom and item changes. It resets the
	/// character text and clears the arrFlg that comment("WhiteRose") sets on the tap layer. It
	/// hides both large characters and destroys the driver zoom item made by zoomDoubleStartClick,
	/// so none of them outlive the dialog.
	/// </summary>
	void commentCler(){
		charTextReset();
		gbmTextTap.arrFlg = false;
		goMadhatter.SetActive(false);
		goRabbit.SetActive(false);

		Destroy(goZmItemDriver);
	}

	/// <summary>
	/// Each view number has its own block, and numbers other than 4, 8, 9 and 10 do nothing. Views
	/// 8, 9 and 10 call baseFooterViewChangeClick first, then set object visibility from
	/// PlayerPrefs, and normally end with commentCler.
	/// </summary>
	void footerViewChangeClick(int paramViewNumber){
		if (paramViewNumber == 4) {
			audio.PlayOneShot(bgmButton);
			// Stores 4 on the black-out button, the same value blackSkipTouch tests, so the scene
			// load can also be reached by that path during the 0.3 s fade.
			goBlackOut.GetComponent<GameButtonManager>().intArgument = 4;
			StartCoroutine(WaitForBlackOut(4));
		}

		if (paramViewNumber == 8) {
			Debug.Log("PlayerPrefs.GetInt(iGimmickNo56)" + PlayerPrefs.GetInt("iGimmickNo56"));
			if(soundViewFlg){
				audio.PlayOneShot(bgmButton);
			}
			baseFooterViewChangeClick(paramViewNumber);
			
			
			// The gate-open animation starts only when iGimmickNo30 is 1 and iGimmickNo32 is not
			// yet 1. waitForOpenGate writes 32 = 1 before its first yield, so it runs once per
			// save.
			if (PlayerPrefs.GetInt("iGimmickNo30") == 1 && PlayerPrefs.GetInt("iGimmickNo32") != 1) {
				StartCoroutine(waitForOpenGate());
			}
			// An opened gate loses its collider so it no longer takes taps.
			if (PlayerPrefs.GetInt("iGimmickNo32") == 1) {
				goGate.GetComponent<BoxCollider>().enabled = false;
			}
			
			// Picks which of the three driver objects show; the same decision table appears in
			// zoomStartClick and zoomEndClick, so a change must be made in all three. Because &&
			// binds tighter than ||, the first test is (29 == 1 and 56 is 2 or 4) or 49 == 3; with
			// 29 = 0 and 49 = 3 the first branch still wins.
			if (PlayerPrefs.GetInt("iGimmickNo3") == 2) {
				if (PlayerPrefs.GetInt("iGimmickNo29") == 1 && (PlayerPrefs.GetInt("iGimmickNo56") == 2 || PlayerPrefs.GetInt("iGimmickNo56") == 4) || PlayerPrefs.GetInt("iGimmickNo49") == 3) {
					goDriverOpenBase.SetActive(true);
					goDriverOpen.SetActive(false);
					goDriverClose.SetActive(false);
					goGate.transform.position = new Vector3(230,0,0);
					
				} else if (PlayerPrefs.GetInt("iGimmickNo29") == 1 && PlayerPrefs.GetInt("iGimmickNo56") == 0) {
					if (PlayerPrefs.GetInt("iGimmickNo30") == 1) {
						if (PlayerPrefs.GetInt("iGimmickNo32") == 0) {
							goDriverOpenBase.SetActive(false);
							goDriverOpen.SetActive(false);
							goDriverClose.SetActive(true);
						} else {
							goDriverOpenBase.SetActive(true);
							goDriverOpen.SetActive(true);
							goDriverClose.SetActive(false);
						}			
					} else {
						goDriverOpenBase.SetActive(false);
						goDriverOpen.SetActive(false);
						goDriverClose.SetActive(true);
					}
				} else {
					goDriverOpenBase.SetActive(true);
					goDriverOpen.SetActive(true);
					goDriverClose.SetActive(false);
					return;
				}
			} else {
				if (PlayerPrefs.GetInt("iGimmickNo30") == 1) {
					goDriverOpenBase.SetActive(true);
					goDriverOpen.SetActive(false);
					goDriverClose.SetActive(false);
					goGate.transform.position = new Vector3(230,0,0);
				} else {
					goDriverOpenBase.SetActive(false);
					goDriverOpen.SetActive(false);
					goDriverClose.SetActive(false);
				}
			}
			commentCler();
		}
		
		
		// kabinTouchNo restarts at 0 on each visit to view 9, so WaitForRose's two-second pause
		// depends on taps made during this visit only.
		if (paramViewNumber == 9) {
			kabinTouchNo = 0;
			audio.PlayOneShot(bgmButton);
			baseFooterViewChangeClick(paramViewNumber);
			
			if (PlayerPrefs.GetInt("iGimmickNo46") == 2) {
				goWhiteRose.SetActive(true);		
			}
			if (PlayerPrefs.GetInt("iGimmickNo34") == 1) {
				goTeaPotDirty.SetActive(false);
			}
			// The bottle hides for iGimmickNo33 of 1 (set when the bin is picked up) or 2.
			if (PlayerPrefs.GetInt("iGimmickNo33") == 1 || PlayerPrefs.GetInt("iGimmickNo33") == 2 ) {
				goBottle.SetActive(false);
			}
			// The card is set in both directions, so its visibility always matches iGalleryNo03.
			if (PlayerPrefs.GetInt("iGalleryNo03") == 1) {
				goCardHat.SetActive(false);
			} else {
				goCardHat.SetActive(true);
			}
			
			commentCler();
		}
		
		
		
		// View 10 plays no button sound in this class. Each object below is only switched on or
		// off by its own flag.
		if (paramViewNumber == 10) {
			
			baseFooterViewChangeClick(paramViewNumber);
			
			
			
			
			if (PlayerPrefs.GetInt("iGimmickNo48") == 2) {
				goDoorClose.SetActive(false);
				goDoorOpen.SetActive(true);
			}
			
			
			// The floor ladder hides for iGimmickNo49 of 1, 2 or 3. At 2, iGimmickNo56 then
			// chooses which wall ladder variant appears: 3 gives goLadderOnWall and 4 gives
			// goLadderChangeOnWall, matching the values ladderUse writes.
			if (PlayerPrefs.GetInt("iGimmickNo49") == 1 || PlayerPrefs.GetInt("iGimmickNo49") == 2 || PlayerPrefs.GetInt("iGimmickNo49") == 3) {
				goLadder.SetActive(false);
			}
			
			if (PlayerPrefs.GetInt("iGalleryNo02") == 1) {
				goCardRabbit.SetActive(false);
			} else {
				goCardRabbit.SetActive(true);
			}
			
			if (PlayerPrefs.GetInt("iGimmickNo49") == 2) {
				if (PlayerPrefs.GetInt("iGimmickNo56") == 3) {
					goLadderOnWall.SetActive(true);
				} else if (PlayerPrefs.GetInt("iGimmickNo56") == 4) {
					goLadderChangeOnWall.SetActive(true);
					// The changed wall ladder stops taking taps only when iGimmickNo55 is 1 and
					// the rabbit card is already collected.
					if (PlayerPrefs.GetInt("iGimmickNo55") == 1 && PlayerPrefs.GetInt("iGalleryNo02") == 1) {
						goLadderChangeOnWall.GetComponent<BoxCollider>().enabled  = false;
					}
				}
			}
			
			commentCler();
		}
	}
	
	
	/// <summary>
	/// The overlay is always activated, but only view 4 waits 0.3 s and then loads MainScene2. Any
	/// other value leaves the overlay showing.
	/// </summary>
	IEnumerator WaitForBlackOut(int paramViewNumber)
	{
		goBlackOut.SetActive(true);
		if (paramViewNumber == 4) {
			yield return new WaitForSeconds(0.3f);
			Application.LoadLevel("MainScene2");
		}


	}
	
	/// <summary>
	/// Loads MainScene2 at once for 4, without the fade delay. The default 0 does nothing.
	/// </summary>
	void blackSkipTouch(int paramViewNumber = 0){
		if (paramViewNumber == 4) {
			Application.LoadLevel("MainScene2");
		}
	}










	/// <summary>
	/// argumentArr[0] must parse as an int or int.Parse throws; callers in this class pass "0".
	/// argumentArr[1] chooses the subject. Sound and the tap layer are applied before the bIsText
	/// guard, so a repeated call while a dialog is open only replays sound.
	/// </summary>
	void comment(string[] argumentArr){
		

		int iNowViewNo = int.Parse(argumentArr[0]);
		string strArg = argumentArr[1]; 


		
		if (strArg =="Madhatter" || strArg =="Rabbit") {
			audio.PlayOneShot (bgmZoom);
		} else if (strArg == "Gate"){
			audio.PlayOneShot (bgmDoorClose2);
		} else {
			audio.PlayOneShot (bgmButton);
		}

		goTextTap.SetActive(true);
		if (bIsText) {
			return;
		}
		if (bIsText == false) {
			bIsText = true;


			// Each subject sets a text sprite and, where a conversation follows, stores the next
			// handler and key on gbmTextTap, so the next tap continues the chain.
			if (strArg == "Gate") {
				uisText.spriteName = "TextBase_word01";
				faceChange(1);
			} else if (strArg == "WallHole") {
				// Once iGimmickNo29 is 1 (written by openGate), this returns with bIsText already
				// set and no wall-hole text chosen.
				if (PlayerPrefs.GetInt("iGimmickNo29") == 1) {
					return;
				}
				uisText.spriteName = "TextBase_word16";
				faceChange(1);
			} else if (strArg == "Madhatter") {
				goMadhatter.SetActive(true);
				largeFaceChange(2);
				uisText.spriteName = "Chara_Text11";
				uisNameText.spriteName = "Chara_NameAlice";
				
				goTextTap.SetActive(true);
				gbmTextTap.functionName = "longComment";
				gbmTextTap.strArgument = "Chara_Text12";
				
				goFooterBtnLeft.SetActive(false);
			} else if (strArg == "Rabbit") {
				goRabbit.SetActive(true);
				largeFaceChange(1);
				
				goTextTap.SetActive(true);
				gbmTextTap.functionName = "longComment";
				if(PlayerPrefs.GetInt("iGimmickNo46") == 2){
					uisNameText.spriteName = "Chara_NameRabbit";
					uisText.spriteName = "Chara_Text22_1";
					gbmTextTap.strArgument = "Chara_Text22_2";
				}else{
					uisNameText.spriteName = "Chara_NameAlice";
					uisText.spriteName = "Chara_Text14";
					gbmTextTap.strArgument = "Chara_Text15";
				}
				
				goFooterBtnLeft.SetActive(false);
				
			} else if (strArg  == "WhiteRose") {  
				goRabbit.SetActive(true);
				largeFaceChange(1);
				
				uisNameText.spriteName = "Chara_NameRabbit";
				uisText.spriteName = "Chara_Text20";
				
				goTextTap.SetActive(true);
				gbmTextTap.functionName = "zoomStartClick";
				gbmTextTap.strArgument = "KeyTeacup";
				gbmTextTap.arrFlg = true;
				
				goFooterBtnLeft.SetActive(false);
				
			} else if (strArg == "Barrela") {
				
				if (PlayerPrefs.GetInt("iGimmickNo38") == 1) {
					uisText.spriteName = "TextBase_word18";
					faceChange(1);
				} else {
					uisText.spriteName = "TextBase_word17";
					faceChange(4);
				}

				goTextTap.SetActive(true);
				gbmTextTap.functionName = "commentClerFooterChange";
				gbmTextTap.strArgument = "BothOff";

			}
			
			
		}
	}


	
	
	/// <summary>
	/// A small state machine keyed by sprite name. Each case shows that text and speaker, then
	/// stores the next key, or hands off to commentClerFooterChange("Left") at the end of a chain.
	/// Example: "Chara_Text15" shows the rabbit's line and queues "Chara_Text16". An unknown key
	/// only plays the sound.
	/// </summary>
	void longComment(string textype){
		audio.PlayOneShot (bgmZoom);
		
		switch (textype) {
		case "Chara_Text12":
			uisText.spriteName = "Chara_Text12";
			uisNameText.spriteName = "Chara_NameMadHatter";
			gbmTextTap.strArgument = "Chara_Text13";
			gbmTextTap.functionName = "longComment";
			break;
		case "Chara_Text13":
			largeFaceChange(4);
			
			uisNameText.spriteName = "Chara_NameAlice";
			uisText.spriteName = "Chara_Text13";
			gbmTextTap.functionName = "commentClerFooterChange";
			gbmTextTap.strArgument = "Left";
			break;
		case "Chara_Text15":
			uisText.spriteName = "Chara_Text15";
			uisNameText.spriteName = "Chara_NameRabbit";
			gbmTextTap.strArgument = "Chara_Text16";
			gbmTextTap.functionName = "longComment";
			break;
		case "Chara_Text16":
			largeFaceChange(5);
			
			uisText.spriteName = "Chara_Text16";
			uisNameText.spriteName = "Chara_NameAlice";
			gbmTextTap.strArgument = "Chara_Text17";
			gbmTextTap.functionName = "longComment";
			break;
		case "Chara_Text17":
			largeFaceChange(1);
			
			uisNameText.spriteName = "Chara_NameRabbit";
			uisText.spriteName = "Chara_Text17";
			gbmTextTap.functionName = "commentClerFooterChange";
			gbmTextTap.strArgument = "Left";
			break;	
		case "Chara_Text22_2":
			largeFaceChange(5);
			
			uisNameText.spriteName = "Chara_NameAlice";
			uisText.spriteName = "Chara_Text22_2";
			gbmTextTap.strArgument = "Chara_Text22_3";
			gbmTextTap.functionName = "longComment";
			break;
		case "Chara_Text22_3":
			largeFaceChange(1);
			
			uisNameText.spriteName = "Chara_NameRabbit";
			uisText.spriteName = "Chara_Text22_3";
			gbmTextTap.functionName = "commentClerFooterChange";
			gbmTextTap.strArgument = "Left";
			break;				
			
		}
	}
	
	
	/// <summary>
	/// Closes the dialog, then restores the right and zoom-out buttons and hides the left one.
	/// </summary>
	void charTextResetFooter(){
		commentCler();
		goFooterBtnRight.SetActive(true);
		goFooterBtnLeft.SetActive(false);
		goFooterZmOutBtn.SetActive(true);
	}
	
	/// <summary>
	/// "Left", "Right", "Both" and "BothOff" set the two footer buttons. Any other string leaves
	/// them as they are, but the text is still reset and both characters are hidden.
	/// </summary>
	void commentClerFooterChange(string footerBtn){		
		
		if (footerBtn == "Left") {
			goFooterBtnLeft.SetActive(true);
			goFooterBtnRight.SetActive(false);
		} else if (footerBtn == "Right") {
			goFooterBtnLeft.SetActive(false);
			goFooterBtnRight.SetActive(true);
		} else if (footerBtn == "Both") {
			goFooterBtnLeft.SetActive(true);
			goFooterBtnRight.SetActive(true);
		} else if (footerBtn == "BothOff") {
			goFooterBtnLeft.SetActive(false);
			goFooterBtnRight.SetActive(false);
		}
		charTextReset();
		goRabbit.SetActive(false);
		goMadhatter.SetActive(false);
		
		
	}

	/// <summary>
	/// Started by itemGet("KeyTeacup"). For two seconds, input is blocked and the tap layer and
	/// zoom-out button are hidden while Chara_Text21 shows. It then swaps to the rabbit's
	/// Chara_Text22, restores input, and lets the next tap close with the left footer button shown.
	/// </summary>
	IEnumerator waitForRabbitTalk(){
		GameinfoScript.bGbMngFlg = false;
		commentCler();
		goFooterZmOutBtn.SetActive(false);
		goRabbit.SetActive(true);
		largeFaceChange(2);
		
		uisNameText.spriteName = "Chara_NameAlice";
		uisText.spriteName = "Chara_Text21";
		goTextTap.SetActive(false);
		goFooterBtnLeft.SetActive(false);
		goFooterZmOutBtn.SetActive(false);
		yield return new WaitForSeconds(2.0f);
		uisText.spriteName = "Chara_Text22";
		uisNameText.spriteName = "Chara_NameRabbit";
		GameinfoScript.bGbMngFlg = true;
		goTextTap.SetActive(true);
		gbmTextTap.functionName = "commentClerFooterChange";
		gbmTextTap.strArgument = "Left";
		gbmTextTap.arrFlg = false;
		goFooterZmOutBtn.SetActive(true);
	}
	
	/// <summary>
	/// Without the teacup key selected, this plays the locked sound and shows text while hiding the
	/// right footer button. The tap handler "Right" brings that button back.
	/// </summary>
	void openWareHouseDoor(){
		commentCler();
		if (bItemChoiceKeyTeacupFlg) {
			StartCoroutine(waitForOpenWareHouse());
		} else {
			audio.PlayOneShot(bgmDoorClose1);
			goFooterBtnRight.SetActive(false);
			uisText.spriteName = "TextBase_word01";
			goTextTap.SetActive(true);
			gbmTextTap.functionName = "commentClerFooterChange";
			gbmTextTap.strArgument = "Right";
			faceChange(1);
		}
	}
	
	/// <summary>
	/// iGimmickNo48 is written as 2 before the fade, so the open state is saved even if the scene
	/// changes during the 0.5 s wait. View 10 setup shows the open door from that value.
	/// </summary>
	IEnumerator waitForOpenWareHouse(){
		audio.PlayOneShot(bgmDoorKeyOpen);
		PlayerPrefs.SetInt("iGimmickNo48",2);
		costItemIcon(goIconKeyTeacup,gbmIconKeyTeacup);
		bItemChoiceKeyTeacupFlg = false;
		GameinfoScript.bGbMngFlg = false;
		goDoorClose.GetComponent<TweenAlpha>().enabled = true;
		yield return new WaitForSeconds(0.5f);
		audio.PlayOneShot(bgmDoorOpen1);
		goDoorClose.SetActive(false);
		goDoorOpen.SetActive(true);
		GameinfoScript.bGbMngFlg = true;
		
	}
	
	/// <summary>
	/// kabinTouchNo counts taps only while iGimmickNo46 is 1, and the count is taken before a rose
	/// use sets 46 to 2. Example: enter view 9 with 46 = 1 and tap once with the rose chosen; the
	/// count is 1, so WaitForRose pauses. An earlier empty tap would make it 2, and there would be
	/// no pause.
	/// </summary>
	void kabinTouch(){
		if (PlayerPrefs.GetInt("iGimmickNo46") == 1) {
			kabinTouchNo++;
		}
		if (bItemChoiceWhiteRoseFlg) {
			PlayerPrefs.SetInt("iGimmickNo46",2);
			costItemIcon(goIconWhiteRose,gbmIconWhiteRose);
			bItemChoiceWhiteRoseFlg = false;
			Destroy(goIconWhiteRose);
			StartCoroutine(WaitForRose());
		} else if (PlayerPrefs.GetInt("iGimmickNo46") == 2 && PlayerPrefs.GetInt("iGimmickNo48") == 0) {
			StartCoroutine(WaitForRose());
		}
	}
	
	/// <summary>
	/// The two-second pause happens only when kabinTouchNo is exactly 1. Otherwise the coroutine
	/// finishes within the StartCoroutine call, and input is blocked only for that moment.
	/// </summary>
	IEnumerator WaitForRose(){
		audio.PlayOneShot(bgmItemGet);
		GameinfoScript.bGbMngFlg = false;
		goWhiteRose.SetActive(true);
		if (kabinTouchNo == 1) {
			yield return new WaitForSeconds(2.0f);
		}
		comment(new string[]{"0","WhiteRose"});
		GameinfoScript.bGbMngFlg = true;
	}

	/// <summary>
	/// With the driver selected and iGimmickNo29 not yet 1, the driver is used up. The method sets
	/// 29 = 1 and 3 = 2, which feed the gate decision tables, and shows the raised switch. Any
	/// other tap falls through to the wall-hole comment.
	/// </summary>
	void openGate(){
		if (bItemChoiceDriverFlg && PlayerPrefs.GetInt("iGimmickNo29") != 1) {
			audio.PlayOneShot(bgmDoorKeyOpen);
			commentCler();
			PlayerPrefs.SetInt("iGimmickNo29",1);
			goZmWallSwitchDriverUp.SetActive(true);
			PlayerPrefs.SetInt("iGimmickNo3",2);
			costItemIcon(goIconDriver,gbmIconDriver);
			bItemChoiceDriverFlg = false;
			Destroy(goIconDriver);
			PlayerPrefs.SetInt("HintNext",1);
		} else {  
			comment(new string[]{"0","WallHole"});
		}
	}
	
	/// <summary>
	/// Sets iGimmickNo30, shakes the switch base 0.01 on x for 0.8 s, and swaps the raised switch
	/// for the lowered one. The gate itself opens later, when zoomEndClick sees 30 == 1 and 32 !=
	/// 1.
	/// </summary>
	void driverSwitchOn(){
		audio.PlayOneShot (bgmLadder);
		PlayerPrefs.SetInt("iGimmickNo30",1);
		iTween.ShakePosition(goZmWallSwitchBase, iTween.Hash("x", 0.01,  "time", 0.8f));
		goZmWallSwitchDriverUp.SetActive(false);
		goZmWallSwitchDriverDown.SetActive(true);
		goZmWallSwitchDriverDownDriver.SetActive(true);
	}
	
	/// <summary>
	/// Acts only with the cloth selected; otherwise it is silent. iGimmickNo34 = 1 is also what
	/// openBlueBoxNumber requires before the box code works.
	/// </summary>
	void touchTeapot(){
		if (bItemChoiceClothBarFlg) {
			audio.PlayOneShot(bgmTeapot);
			PlayerPrefs.SetInt("iGimmickNo34",1);
			goZmTeaPotDirty.SetActive(false);
			goZmTeaPotShine.SetActive(true);
			
			PlayerPrefs.SetInt("iGimmickNo6",2);
			costItemIcon(goIconClothBar,gbmIconClothBar);
			bItemChoiceClothBarFlg = false;
			Destroy(goIconClothBar);
		}
	}
	
	/// <summary>
	/// Ignored while a dialog is open. The tests run in order: iGimmickNo56 == 4 opens the gallery
	/// zoom and 3 shows text. A selected ladder is only used when 56 is neither, and anything else
	/// plays a sound.
	/// </summary>
	void touchRabbitCard(){
		if (bIsText) {
			return;
		}
		commentCler();
		if (PlayerPrefs.GetInt("iGimmickNo56") == 4) {
			zoomStartClick(new string[]{"0","GalleryRabbit"});
		} else if (PlayerPrefs.GetInt("iGimmickNo56") == 3){
			uisText.spriteName = "TextBase_word19_1";
			goTextTap.SetActive(true);
			faceChange(6);
			goFooterBtnRight.SetActive(false);
			gbmTextTap.functionName = "commentClerFooterChange";
			gbmTextTap.strArgument = "Right";
		} else if (bItemChoiceStepLadderFlg) {
			ladderUse();
		} else {
			audio.PlayOneShot(bgmCarrot);
		}
	}
	
	void ladderAreaTouch(){
		if (bItemChoiceStepLadderFlg) {
			ladderUse();
		}
	}
	
	/// <summary>
	/// iGimmickNo49 decides the next iGimmickNo56: 3 gives 4 and 1 gives 3. 49 is then set to 2 in
	/// every case and the ladder icon is used up. Example: 49 = 1 gives 56 = 3 and 49 = 2, so view
	/// 10 later shows goLadderOnWall.
	/// </summary>
	void ladderUse(){
		audio.PlayOneShot(bgmZoom);
		if (PlayerPrefs.GetInt("iGimmickNo49") == 3) {
			PlayerPrefs.SetInt("iGimmickNo56",4);
			goLadderChangeOnWall.SetActive(true);
		}
		if (PlayerPrefs.GetInt("iGimmickNo49") == 1) {
			PlayerPrefs.SetInt("iGimmickNo56",3);
			goLadderOnWall.SetActive(true);
		}
		PlayerPrefs.SetInt("iGimmickNo49",2);
		costItemIcon(goIconStepLadder,gbmIconStepLadder);
		bItemChoiceStepLadderFlg = false;
		
	}

	//--------------------------------------zoomStartClick↓---------------------------------


	void zoomStartClick(string[] argumentArr){
		
		// Internal callers pass "0", so their zooms open without the zoom sound; only a nonzero
		// item number plays it.
		int itemNo = int.Parse(argumentArr[0]);
		string strArg = argumentArr[1]; 
		if (itemNo != 0) {
			audio.PlayOneShot (bgmZoom);
		}
		
		

		
		// Dialog and all zoom panels are cleared before baseZoomStartClick, so objects from a
		// previous zoom do not stay on screen.
		commentCler();
		zmObjAllNoneActive();
		
		baseZoomStartClick(strArg,itemNo);
		
		
		
		// Uses the same flag table as view 8, applied to the three switch objects. Keep it in step
		// with footerViewChangeClick and zoomEndClick.
		if (strArg == "GateSwitch") {
			goZmWallSwitchBase.SetActive(true);
			if (PlayerPrefs.GetInt("iGimmickNo3") == 2) {
				if (PlayerPrefs.GetInt("iGimmickNo29") == 1 && (PlayerPrefs.GetInt("iGimmickNo56") == 2 || PlayerPrefs.GetInt("iGimmickNo56") == 4) || PlayerPrefs.GetInt("iGimmickNo49") == 3) {
					goZmWallSwitchDriverUp.SetActive(false);
					goZmWallSwitchDriverDownDriver.SetActive(false);
					goZmWallSwitchDriverDown.SetActive(true);
					
				} else if (PlayerPrefs.GetInt("iGimmickNo29") == 1 && PlayerPrefs.GetInt("iGimmickNo56") == 0) {
					if (PlayerPrefs.GetInt("iGimmickNo30") == 1) {
						if (PlayerPrefs.GetInt("iGimmickNo32") == 0) {
							goZmWallSwitchDriverUp.SetActive(true);
							goZmWallSwitchDriverDownDriver.SetActive(false);
							goZmWallSwitchDriverDown.SetActive(false);
						} else {
							goZmWallSwitchDriverUp.SetActive(false);
							goZmWallSwitchDriverDownDriver.SetActive(true);
							goZmWallSwitchDriverDown.SetActive(true);
						}			
					} else {
						goZmWallSwitchDriverUp.SetActive(true);
						goZmWallSwitchDriverDownDriver.SetActive(false);
						goZmWallSwitchDriverDown.SetActive(false);
					}
				} else {
					goZmWallSwitchDriverUp.SetActive(false);
					goZmWallSwitchDriverDownDriver.SetActive(true);
					goZmWallSwitchDriverDown.SetActive(true);
					return;
				}
			} else {
				if (PlayerPrefs.GetInt("iGimmickNo30") == 1) {
					goZmWallSwitchDriverUp.SetActive(false);
					goZmWallSwitchDriverDownDriver.SetActive(false);
					goZmWallSwitchDriverDown.SetActive(true);
				} else {
					goZmWallSwitchDriverUp.SetActive(false);
					goZmWallSwitchDriverDownDriver.SetActive(false);
					goZmWallSwitchDriverDown.SetActive(false);
				}
			}
			
		} else if (strArg == "GalleryMadHatter") {
			goZmGalleryMadHatter.SetActive(true);
			goTextAll.SetActive(true);
			goTextBase.SetActive(true);
			goText.SetActive(true);
			uisText.spriteName = "GalleryGetText_Hat";
			goTextTap.SetActive(false);
		} else if (strArg == "GalleryRabbit") {
			goZmGalleryRabbit.SetActive(true);
			goTextAll.SetActive(true);
			goTextBase.SetActive(true);
			goText.SetActive(true);
			uisText.spriteName = "GalleryGetText_Rabbit";
			goTextTap.SetActive(false);
		}  else if (strArg == "TeaPot") {
			goZmTeaPot.SetActive(true);
			if (PlayerPrefs.GetInt("iGimmickNo34")  == 1) {
				goZmTeaPotDirty.SetActive(false);
				goZmTeaPotShine.SetActive(true);				
			} else {
				goZmTeaPotDirty.SetActive(true);
			}
		} else if (strArg == "BlueBox") {
			goZmBlueBox.SetActive(true);
			if (PlayerPrefs.GetInt("iGimmickNo35")  == 1) {
				goZmBlueBoxClose.SetActive(false);
				goZmBlueBoxOpen.SetActive(true);
				if (PlayerPrefs.GetInt("iGimmickNo36")  == 1 || PlayerPrefs.GetInt("iGimmickNo36")  == 2) {
					goZmItemKeyYellowInBlueBox.SetActive(false);
				} else {
					goZmItemKeyYellowInBlueBox.SetActive(true);
				}
			} else {
				goZmBlueBoxClose.SetActive(true);
				goZmBlueBoxOpen.SetActive(false);
			}
		} else if (strArg == "Barrela") {
			goZmBarrela.SetActive(true);
			if (PlayerPrefs.GetInt("iGimmickNo38")  == 1) {
				goZmBarrelaDestroy.SetActive(true);
				if (PlayerPrefs.GetInt("iGimmickNo47") == 1) {
					goZmItemKeyGrayRoseInBarrela.SetActive(true);
				}
			} else {
				goZmBarrelaDestroy.SetActive(false);
			}
			if (PlayerPrefs.GetInt("iGalleryNo01") == 1) {
				goZmGalleryCatOverBarrela.SetActive(false);
			} else {
				goZmGalleryCatOverBarrela.SetActive(true);
			}
		}
		
		
	}
	
	
	/// <summary>
	/// Opens a second zoom on top of the current one without clearing it. Each branch then points
	/// the zoom-out button at zoomDoubleEndClick with its own key, so closing returns to the first
	/// zoom and does not exit entirely.
	/// </summary>
	void zoomDoubleStartClick(string[] argumentArr){
		
		audio.PlayOneShot (bgmZoom);

		int itemNo = int.Parse(argumentArr[0]);
		string strArg = argumentArr[1]; 
		
		baseZoomStartClick(strArg,itemNo);
		
		
		
		
		if (strArg == "GalleryCat") {
			goZmBg2.SetActive(true);
			goZmGalleryCat.SetActive(true);
			goTextAll.SetActive(true);
			goTextBase.SetActive(true);
			goText.SetActive(true);
			uisText.spriteName = "GalleryGetText_Cat";
			goTextTap.SetActive(false);
			
			gbmFooterZmOutBtn.functionName = "zoomDoubleEndClick";
			gbmFooterZmOutBtn.strArgument = "GalleryCat";
			gbmFooterZmOutBtn.arrFlg = true;
			
		} else if (strArg == "Driver") {
			goZmBg2.SetActive(true);
			goZmItemBase.SetActive(true);
			goZmItemDriver = Instantiate(Resources.Load("Prefabs/ZmItems/Item_ZmDriver")) as GameObject;
			
			instantZmItemStateChange(goZmItemDriver);
			goZmItemDriver.GetComponent<BoxCollider>().enabled = true;
			uisText.spriteName = "TextItem_driver";
			goTextTap.SetActive(false);
			
			faceChange(1);
			
			gbmFooterZmOutBtn.functionName = "zoomDoubleEndClick";
			gbmFooterZmOutBtn.strArgument = "Driver";
			gbmFooterZmOutBtn.arrFlg = true;
		} else if (strArg == "KeyYellow") {
			goZmBg2.SetActive(true);
			goZmItemBase.SetActive(true);
			goZmItemKeyYellow = Instantiate(Resources.Load("Prefabs/ZmItems/Item_ZmKeyYellow")) as GameObject;
			
			instantZmItemStateChange(goZmItemKeyYellow);
			goZmItemKeyYellow.GetComponent<BoxCollider>().enabled = true;
			uisText.spriteName = "TextItem_KeyYellow";
			goTextTap.SetActive(false);
			
			faceChange(2);
			
			gbmFooterZmOutBtn.functionName = "zoomDoubleEndClick";
			gbmFooterZmOutBtn.strArgument = "KeyYellow";
			gbmFooterZmOutBtn.arrFlg = true;
		} else if (strArg == "KeyRose") {
			goZmBg2.SetActive(true);
			goZmItemBase.SetActive(true);
			goZmItemKeyRose = Instantiate(Resources.Load("Prefabs/ZmItems/Item_ZmKeyRose")) as GameObject;
			instantZmItemStateChange(goZmItemKeyRose);
			goZmItemKeyRose.GetComponent<BoxCollider>().enabled = true;
			// The washed-key sprite and text apply only when iGimmickNo47 is 1; otherwise the
			// prefab's own sprite stays and the text is unchanged.
			if (PlayerPrefs.GetInt("iGimmickNo47") == 1) {
				goZmItemKeyRose.GetComponent<UISprite>().spriteName = "item_KeyRose";
				uisText.spriteName = "TextItem_KeyRose";
				goTextTap.SetActive(false);
				faceChange(3);
			}			
			
			gbmFooterZmOutBtn.functionName = "zoomDoubleEndClick";
			gbmFooterZmOutBtn.strArgument = "KeyRose";
			gbmFooterZmOutBtn.arrFlg = true;
		} else if (strArg == "Bin") {
			goZmBg2.SetActive(true);
			goZmItemBase.SetActive(true);
			goZmItemBin = Instantiate(Resources.Load("Prefabs/ZmItems/Item_ZmBin")) as GameObject;
			instantZmItemStateChange(goZmItemBin);
			
			if (PlayerPrefs.GetInt("iGimmickNo39") == 1) {
				goZmItemBin.GetComponent<UISprite>().spriteName = "item_binWater";
				uisText.spriteName = "TextItem_binWater";
				goTextTap.SetActive(false);
				faceChange(2);
			} else {
				uisText.spriteName = "TextItem_bin";
				goTextTap.SetActive(false);
				faceChange(2);
			}
			// The bin's collider is enabled only while iGimmickNo33 is not 1; itemGet("Bin")
			// writes 1, so a taken bin cannot be taken again.
			if (PlayerPrefs.GetInt("iGimmickNo33")  != 1) {
				goZmItemBin.GetComponent<BoxCollider>().enabled = true;
			}
			
			
			
			gbmFooterZmOutBtn.functionName = "zoomDoubleEndClick";
			gbmFooterZmOutBtn.strArgument = "Bin";
			gbmFooterZmOutBtn.arrFlg = true;
		}
	}
	
	
	
	/// <summary>
	/// Teardown order: the base handler runs first, then zoom objects and dialog are cleared, then
	/// the item-choice background for itemNo is turned off. After the per-key steps, the gate table
	/// below runs for every key. Leaving any zoom therefore re-syncs the driver objects and may
	/// start waitForOpenGate.
	/// </summary>
	void zoomEndClick(string[] argumentArr){
		
		audio.PlayOneShot (bgmCancel);
		
		int itemNo = int.Parse(argumentArr[0]);
		string strArg = argumentArr[1]; 
		
		baseZoomEndClick(strArg,itemNo);
		
		
		
		zmObjAllNoneActive();
		commentCler();
		chgItemChoiceBg(false,itemNo);
		
		if(strArg == "TeaPot"){
			if (PlayerPrefs.GetInt("iGimmickNo34")  == 1) {
				goTeaPotDirty.SetActive(false);	
			} 
		}
		
		// For GateSwitch the gate table runs twice. The coroutine's first run writes iGimmickNo32
		// = 1 at once, so the second pass sees 32 == 1 and does not start it again.
		if (strArg == "GateSwitch") {
			if (PlayerPrefs.GetInt("iGimmickNo3") == 2) {
				if (PlayerPrefs.GetInt("iGimmickNo29") == 1 && (PlayerPrefs.GetInt("iGimmickNo56") == 2 || PlayerPrefs.GetInt("iGimmickNo56") == 4) || PlayerPrefs.GetInt("iGimmickNo49") == 3) {
					goDriverOpenBase.SetActive(true);
					goDriverOpen.SetActive(false);
					goDriverClose.SetActive(false);
					goGate.transform.position = new Vector3(230,0,0);
					goGate.GetComponent<BoxCollider>().enabled = false;
				} else if (PlayerPrefs.GetInt("iGimmickNo29") == 1 && PlayerPrefs.GetInt("iGimmickNo56") == 0) {
					if (PlayerPrefs.GetInt("iGimmickNo30") == 1) {
						goDriverOpenBase.SetActive(true);
						goDriverOpen.SetActive(true);
						goDriverClose.SetActive(false);
						if (PlayerPrefs.GetInt("iGimmickNo32") != 1) {
							StartCoroutine( waitForOpenGate() );
						}			
					} else {
						goDriverOpenBase.SetActive(false);
						goDriverOpen.SetActive(false);
						goDriverClose.SetActive(true);
					}
				} else {
					goDriverOpenBase.SetActive(true);
					goDriverOpen.SetActive(true);
					goDriverClose.SetActive(false);
					return;
				}
			} else {
				if (PlayerPrefs.GetInt("iGimmickNo30") == 1) {
					goDriverOpenBase.SetActive(true);
					goDriverOpen.SetActive(false);
					goDriverClose.SetActive(false);
					if(PlayerPrefs.GetInt("iGimmickNo32") != 1){
						StartCoroutine( waitForOpenGate() );
					}
				} else {
					goDriverOpenBase.SetActive(false);
					goDriverOpen.SetActive(false);
					goDriverClose.SetActive(false);
				}
			}
			
		} else if (strArg == "Barrela") {
			// Leaving the barrel with the hammer still selected deselects it and restores the
			// icon's itemChoiceOn handler.
			if (bItemChoiceHammerFlg) {
				gbmIconHammer.functionName = "itemChoiceOn";
				bItemChoiceHammerFlg = false;
				chgItemChoiceBg(false,gbmIconHammer.intArgument);
			}
		}

		if (PlayerPrefs.GetInt("iGimmickNo3") == 2) {
			if (PlayerPrefs.GetInt("iGimmickNo29") == 1 && (PlayerPrefs.GetInt("iGimmickNo56") == 2 || PlayerPrefs.GetInt("iGimmickNo56") == 4) || PlayerPrefs.GetInt("iGimmickNo49") == 3) {
				goDriverOpenBase.SetActive(true);
				goDriverOpen.SetActive(false);
				goDriverClose.SetActive(false);
			} else if (PlayerPrefs.GetInt("iGimmickNo29") == 1 && PlayerPrefs.GetInt("iGimmickNo56") == 0) {
				if (PlayerPrefs.GetInt("iGimmickNo30") == 1) {
					goDriverOpenBase.SetActive(true);
					goDriverOpen.SetActive(true);
					goDriverClose.SetActive(false);
					if (PlayerPrefs.GetInt("iGimmickNo32") != 1) {
						StartCoroutine( waitForOpenGate() );
					}
				} else {
					goDriverOpenBase.SetActive(false);
					goDriverOpen.SetActive(false);
					goDriverClose.SetActive(true);
				}
			} else {
				// Returns for the same flag case in which the view 8 table returns, leaving the
				// driver objects as the per-key step set them.
				return;
			}
		} else {
			if (PlayerPrefs.GetInt("iGimmickNo30") == 1) {
				goDriverOpenBase.SetActive(true);
				goDriverOpen.SetActive(false);
				goDriverClose.SetActive(false);
				if(PlayerPrefs.GetInt("iGimmickNo32") != 1){
					StartCoroutine( waitForOpenGate() );
				}
			} else {
				goDriverOpenBase.SetActive(false);
				goDriverOpen.SetActive(false);
				goDriverClose.SetActive(false);
			}
		}
	}
	/// <summary>
	/// iGimmickNo32 is written before the first yield, which every caller's 32 != 1 check relies on
	/// to avoid a second start. The panel shakes for 2.1 s, just past the 2.0 s wait. The collider
	/// and input are restored only after the tween has had that time.
	/// </summary>
	IEnumerator waitForOpenGate(){
		audio.PlayOneShot(bgmDoorOpen3);
		PlayerPrefs.SetInt("iGimmickNo32",1);
		GameinfoScript.bGbMngFlg = false;
		commentCler();
		goFooterZmOutBtn.SetActive(false);
		iTween.ShakePosition(goPanelView8, iTween.Hash("x", 0.01,  "time", 2.1f));
		twpGate.enabled = true;
		yield return new WaitForSeconds(2.0f);
		goGate.GetComponent<BoxCollider>().enabled  = false;
		GameinfoScript.bGbMngFlg = true;
		goFooterZmOutBtn.SetActive(true);
	}
	
	
	/// <summary>
	/// With the hammer selected the barrel breaks (iGimmickNo38 = 1). The hammer is used up only if
	/// iGimmickNo40 is also 1; example: with 40 = 0 it stays selected. Without the hammer, the
	/// barrel comment shows.
	/// </summary>
	void clashBarrela(){
		if (bItemChoiceHammerFlg) {
			audio.PlayOneShot(bgmClash);
			PlayerPrefs.SetInt("iGimmickNo38",1);
			goZmBarrelaDestroy.SetActive(true);
			uisText.spriteName = "TextBase_word18";
			goTextTap.SetActive(false);
			faceChange(1);
			
			if (PlayerPrefs.GetInt("iGimmickNo38") == 1 && PlayerPrefs.GetInt("iGimmickNo40") == 1) {
				PlayerPrefs.SetInt("iGimmickNo37",2);
				
				costItemIcon(goIconHammer,gbmIconHammer);
				bItemChoiceHammerFlg = false;
			}
		} else {
			comment(new string[]{"0","Barrela"});
		}
		
	}
	
	
	/// <summary>
	/// A selected, still-empty bin fills: iGimmickNo39 = 1, and the icon and zoom are refreshed
	/// through zoomDoubleStartClick, which reads 39 for the water sprite. A selected rose key is
	/// washed only when iGimmickNo45 is 1. A filled bin tapped again does nothing.
	/// </summary>
	void getWaterInBin(){
		if (bItemChoiceBinFlg) {
			if (PlayerPrefs.GetInt("iGimmickNo39") != 1) {
				PlayerPrefs.SetInt("iGimmickNo39",1);
				goIconBin.transform.FindChild("Img").gameObject.GetComponent<UISprite>().spriteName = "itemIcon_binWater";
				audio.PlayOneShot(bgmWater1);
				
				zoomDoubleStartClick(new string[]{"0","Bin"});
			}
		} else if (bItemChoiceKeyRoseFlg) {
			if (PlayerPrefs.GetInt("iGimmickNo45") == 1) {
				PlayerPrefs.SetInt("iGimmickNo45",2);
				costItemIcon(goIconKeyRose,gbmIconKeyRose);
				bItemChoiceKeyRoseFlg = false;
				StartCoroutine(waitForWashKey());
			}
		} else {
			comment(new string[]{"0","Barrela"});
		}
	}
	
	/// <summary>
	/// iGimmickNo47 = 1 is saved before any wait. The pink key shows at once, the gray one joins at
	/// 1 s, and the pink one hides at 3 s. Zoom-out and input stay blocked for those 3 s.
	/// </summary>
	IEnumerator waitForWashKey(){
		GameinfoScript.bGbMngFlg = false;
		commentCler();
		audio.PlayOneShot (bgmWater1);
		PlayerPrefs.SetInt("iGimmickNo47",1);
		goFooterZmOutBtn.SetActive(false);
		goZmItemKeyPinkRoseInBarrela.SetActive(true);;
		yield return new WaitForSeconds(1.0f);
		goZmItemKeyGrayRoseInBarrela.SetActive(true);
		yield return new WaitForSeconds(2.0f);
		goZmItemKeyPinkRoseInBarrela.SetActive(false);
		GameinfoScript.bGbMngFlg = true;
		goFooterZmOutBtn.SetActive(true);
		
	}
	
	/// <summary>
	/// Each branch destroys its instantiated zoom item and points the zoom-out button back at
	/// zoomEndClick. Driver also resets the argument to "GateSwitch", so the outer exit re-checks
	/// the gate. Bin also deselects the bin item and restores its icon handler.
	/// </summary>
	void zoomDoubleEndClick(string[] argumentArr){
		

		
		audio.PlayOneShot (bgmCancel);
		
		int itemNo = int.Parse(argumentArr[0]);
		string strArg = argumentArr[1]; 
		
		
		if (strArg == "GalleryCat") {
			goZmBg2.SetActive(false);
			goZmGalleryCat.SetActive(false);
			commentCler();
			gbmFooterZmOutBtn.functionName = "zoomEndClick";
			
		} else if (strArg == "Driver") {
			goZmBg2.SetActive(false);
			goZmItemBase.SetActive(false);
			Destroy(goZmItemDriver);
			commentCler();
			
			gbmFooterZmOutBtn.functionName = "zoomEndClick";
			gbmFooterZmOutBtn.strArgument = "GateSwitch";
		} else if (strArg == "KeyYellow") {
			goZmBg2.SetActive(false);
			goZmItemBase.SetActive(false);
			Destroy(goZmItemKeyYellow);
			commentCler();
			
			gbmFooterZmOutBtn.functionName = "zoomEndClick";
		} else if (strArg == "KeyRose") {
			goZmBg2.SetActive(false);
			goZmItemBase.SetActive(false);
			Destroy(goZmItemKeyRose);
			commentCler();
			
			gbmFooterZmOutBtn.functionName = "zoomEndClick";
		} else if (strArg == "Bin") {
			goZmBg2.SetActive(false);
			goZmItemBase.SetActive(false);
			Destroy(goZmItemBin);
			commentCler();
			
			gbmFooterZmOutBtn.functionName = "zoomEndClick";
			
			bItemChoiceBinFlg = false;
			chgItemChoiceBg(false,gbmIconBin.intArgument);
			gbmIconBin.functionName = "itemChoiceOn";
		}
		
		
	}
	
	
	
	/// <summary>
	/// Gallery cards get item number 0 and the card sound; other items get their slot from
	/// itemGetNo. Each item branch writes its flag, records the icon with setPPItemIcon and builds
	/// an icon under ParrentItemIconObj. It then positions the icon and gives it the itemChoiceOn
	/// handler.
	/// </summary>
	void itemGet(string itemType){
		
		commentCler();
		baseZoomEndItemGet();
		int itemNo;
		if (itemType == "GalleryRabbit" || itemType == "GalleryCat" || itemType == "GalleryMadHatter") {
			itemNo = 0;
			audio.PlayOneShot(bgmCard);
		} else {
			itemNo = itemGetNo();
			audio.PlayOneShot(bgmItemGet);
		}
		baseItemGet(itemNo,itemType);

		
		
		if (itemType == "GalleryMadHatter") {
			PlayerPrefs.SetInt("iGalleryNo03",1);
			Debug.Log("PlayerPrefs.GetInt(iGalleryNo03): " + PlayerPrefs.GetInt("iGalleryNo03"));
			goZmGalleryMadHatter.SetActive(false);
			goCardHat.SetActive(false);
		}
		
		if (itemType == "GalleryCat") {
			PlayerPrefs.SetInt("iGalleryNo01",1);
			Debug.Log("PlayerPrefs.GetInt(iGalleryNo01): " + PlayerPrefs.GetInt("iGalleryNo01"));
			goZmGalleryCat.SetActive(false);
			goZmGalleryCatOverBarrela.SetActive(false);
		}
		
		if (itemType == "GalleryRabbit") {
			PlayerPrefs.SetInt("iGalleryNo02",1);
			Debug.Log("PlayerPrefs.GetInt(iGalleryNo02): " + PlayerPrefs.GetInt("iGalleryNo02"));
			goZmGalleryRabbit.SetActive(false);
			goCardRabbit.SetActive(false);
		}
		
		
		// zoomStartClick reopens the switch zoom from the new flags first, and only then is the
		// driver on the switch hidden; in the reverse order the zoom setup would overwrite that.
		if (itemType == "Driver") {
			PlayerPrefs.SetInt("iGimmickNo3",1);
			setPPItemIcon(itemNo,itemType);
			zoomStartClick(new string[]{"0","GateSwitch"});
			
			goIconDriver = Instantiate(Resources.Load("Prefabs/ItemIcon/Icondriver")) as GameObject;
			goIconDriver.transform.parent = ParrentItemIconObj.transform;
			gbmIconDriver = goIconDriver.GetComponent<GameButtonManager>();
			
			itemIconPosition(goIconDriver,itemNo);
			
			itemIconGbmChange(gbmIconDriver,itemNo,itemType,"itemChoiceOn");
			
			goZmWallSwitchDriverDownDriver.SetActive(false);
		}
		
		if (itemType == "Bin") {
			PlayerPrefs.SetInt("iGimmickNo33",1);
			setPPItemIcon(itemNo,itemType);
			
			goIconBin = Instantiate(Resources.Load("Prefabs/ItemIcon/Iconbin")) as GameObject;
			goIconBin.transform.parent = ParrentItemIconObj.transform;
			gbmIconBin = goIconBin.GetComponent<GameButtonManager>();
			
			itemIconPosition(goIconBin,itemNo);
			
			itemIconGbmChange(gbmIconBin,itemNo,itemType,"itemChoiceOn");
			
			Destroy(goZmItemBin);
			goBottle.SetActive(false);
		}
		
		if (itemType == "KeyYellow") {
			PlayerPrefs.SetInt("iGimmickNo36",1);
			setPPItemIcon(itemNo,itemType);
			
			goIconKeyYellow = Instantiate(Resources.Load("Prefabs/ItemIcon/IconKeyYellow")) as GameObject;
			goIconKeyYellow.transform.parent = ParrentItemIconObj.transform;
			gbmIconKeyYellow = goIconKeyYellow.GetComponent<GameButtonManager>();
			
			itemIconPosition(goIconKeyYellow,itemNo);
			
			itemIconGbmChange(gbmIconKeyYellow,itemNo,itemType,"itemChoiceOn");
			
			Destroy(goZmItemKeyYellow);
			goZmItemKeyYellowInBlueBox.SetActive(false);
		}
		// Setting iGimmickNo48 to 1 ends kabinTouch's replay of the rose scene, which needs 48 ==
		// 0.
		if (itemType == "KeyTeacup") {
			PlayerPrefs.SetInt("iGimmickNo48",1);
			setPPItemIcon(itemNo,itemType);
			
			goIconKeyTeacup = Instantiate(Resources.Load("Prefabs/ItemIcon/IconKeyTeacup")) as GameObject;
			goIconKeyTeacup.transform.parent = ParrentItemIconObj.transform;
			gbmIconKeyTeacup = goIconKeyTeacup.GetComponent<GameButtonManager>();
			
			itemIconPosition(goIconKeyTeacup,itemNo);
			
			itemIconGbmChange(gbmIconKeyTeacup,itemNo,itemType,"itemChoiceOn");
			
			Destroy(goZmItemKeyTeacup);
			
			StartCoroutine(waitForRabbitTalk());
		}
		if (itemType == "StepLadder") {
			setPPItemIcon(itemNo,itemType);
			goIconStepLadder = Instantiate(Resources.Load("Prefabs/ItemIcon/IconStepLadder")) as GameObject;
			goIconStepLadder.transform.parent = ParrentItemIconObj.transform;
			gbmIconStepLadder = goIconStepLadder.GetComponent<GameButtonManager>();
			GameObject goIconStepLadderSprite = goIconStepLadder.transform.FindChild("Img").gameObject;
			
			// The checks depend on their order. The 0 check runs before the later branches reset
			// iGimmickNo56 to 0, so it cannot overwrite their iGimmickNo49. Example: 56 = 4 gives
			// 49 = 3, 31 = 1, 56 = 0 and the stepladder2 icon; ladderUse later turns 49 = 3 back
			// into 56 = 4.
			if (PlayerPrefs.GetInt("iGimmickNo56") == 0) {
				PlayerPrefs.SetInt("iGimmickNo49",1);
				goIconStepLadderSprite.GetComponent<UISprite>().spriteName = "itemIcon_stepladder";
			}
			if (PlayerPrefs.GetInt("iGimmickNo56") == 2 || PlayerPrefs.GetInt("iGimmickNo56") == 4) {
				PlayerPrefs.SetInt("iGimmickNo49",3);
				PlayerPrefs.SetInt("iGimmickNo31",1);
				PlayerPrefs.SetInt("iGimmickNo56",0);
				goIconStepLadderSprite.GetComponent<UISprite>().spriteName = "itemIcon_stepladder2";
			}
			if (PlayerPrefs.GetInt("iGimmickNo56") == 1 || PlayerPrefs.GetInt("iGimmickNo56") == 3) {
				PlayerPrefs.SetInt("iGimmickNo49",1);
				PlayerPrefs.SetInt("iGimmickNo31",1);
				PlayerPrefs.SetInt("iGimmickNo56",0);
				goIconStepLadderSprite.GetComponent<UISprite>().spriteName = "itemIcon_stepladder";
			}
			
			itemIconPosition(goIconStepLadder,itemNo);
			
			itemIconGbmChange(gbmIconStepLadder,itemNo,itemType,"itemChoiceOn");
			
			goLadder.SetActive(false);
			goLadderOnWall.SetActive(false);
			goLadderChangeOnWall.SetActive(false);
		}
		if (itemType == "KeyRose") {
			// When iGimmickNo47 is not 1, only the slot lookup and baseItemGet above have run for
			// this key.
			if (PlayerPrefs.GetInt("iGimmickNo47") == 1) {
				PlayerPrefs.SetInt("iGimmickNo45",3);
				PlayerPrefs.SetInt("iGimmickNo47",2);
				
				setPPItemIcon(itemNo,itemType);
				goIconKeyRose = Instantiate(Resources.Load("Prefabs/ItemIcon/IconKeyRose")) as GameObject;
				goIconKeyRose.transform.parent = ParrentItemIconObj.transform;
				gbmIconKeyRose = goIconKeyRose.GetComponent<GameButtonManager>();
				goIconKeyRose.transform.FindChild("Img").GetComponent<UISprite>().spriteName = "itemIcon_KeyRose";
				
				itemIconPosition(goIconKeyRose,itemNo);
				
				itemIconGbmChange(gbmIconKeyRose,itemNo,itemType,"itemChoiceOn");
				
				Destroy(goZmItemKeyRose);
				goZmItemKeyGrayRoseInBarrela.SetActive(false);
			}
			
		}
		
	}
	
	/// <summary>
	/// Hides every zoom panel, clears bIsZoom and destroys the instantiated zoom items; zoom starts
	/// and zoom ends both call it.
	/// </summary>
	void zmObjAllNoneActive(){
		goPanelZoom.SetActive(false);
		bIsZoom = false;
		goZmWallSwitchBase.SetActive(false);
		goZmTeaPot.SetActive(false);
		goZmBlueBox.SetActive(false);
		goZmBarrela.SetActive(false);
		destroyAllZmItem();
	}
	
	/// <summary>
	/// Called after each dial change. The box opens only for dials 5, 1, 2 with the teapot flag 34
	/// set; example: 5-1-1, then dial 3 up gives 5-1-2 and starts the coroutine.
	/// </summary>
	protected void openBlueBoxNumber(){
		if (iLockPanelInput1 ==5 && iLockPanelInput2 ==1 && iLockPanelInput3 ==2 && PlayerPrefs.GetInt("iGimmickNo34") == 1) {
			StartCoroutine(waitForBlueBoxOpen());
		}
	}
	
	/// <summary>
	/// The open flag iGimmickNo35 is written only after 1.5 s of sounds. Input is blocked
	/// throughout, and the yellow key appears unless it has already been taken.
	/// </summary>
	IEnumerator waitForBlueBoxOpen(){
		GameinfoScript.bGbMngFlg = false;
		audio.PlayOneShot(bgmDoorKeyOpen);
		yield return new WaitForSeconds(1.0f);
		audio.PlayOneShot(bgmBoxOpen);
		yield return new WaitForSeconds(0.5f);
		PlayerPrefs.SetInt("iGimmickNo35",1);
		goZmBlueBoxClose.SetActive(false);
		goZmBlueBoxOpen.SetActive(true);
		if (PlayerPrefs.GetInt("iGimmickNo36") != 1) {
			goZmItemKeyYellowInBlueBox.SetActive(true);
		} else {
			goZmItemKeyYellowInBlueBox.SetActive(false);
		}
		GameinfoScript.bGbMngFlg = true;
	}
	
	
	
	
	/// <summary>
	/// Only "up" changes a dial; other directions and unknown dial numbers just play the sound. A
	/// dial at or above iLockPanelMaxNum wraps to 0, otherwise it rises by one, so it cycles 0 to
	/// max. Its sprite name is "NumberBlue" plus the new value.
	/// </summary>
	protected void inputBlueBoxNumber(string[] argumentArr){
		audio.PlayOneShot(bgmSafeButton);
		int iDialNo = int.Parse(argumentArr[0]);
		string upDown = argumentArr[1]; 
		if (upDown == "up") {
			switch (iDialNo) {
			case 1:
				if (iLockPanelInput1>=iLockPanelMaxNum) {
					iLockPanelInput1 = 0;
				} else {
					iLockPanelInput1++;
				}

			uisZmBlueBoxNo1.spriteName = "NumberBlue"+iLockPanelInput1.ToString();
				openBlueBoxNumber();
				break;
			case 2:
				if (iLockPanelInput2>=iLockPanelMaxNum) {
					iLockPanelInput2 = 0;
				} else {
					iLockPanelInput2++;
				}

				uisZmBlueBoxNo2.spriteName = "NumberBlue"+iLockPanelInput2.ToString();
				openBlueBoxNumber();
				break;
			case 3:
				if (iLockPanelInput3>=iLockPanelMaxNum) {
					iLockPanelInput3 = 0;
				} else {
					iLockPanelInput3++;
				}

				uisZmBlueBoxNo3.spriteName = "NumberBlue"+iLockPanelInput3.ToString();
				openBlueBoxNumber();
				break;
			}		
		}
	}
	



	
}
