/*
 * Runs one room of the game. At start it shows view 13, or the view saved in PlayerPrefs when the
 * player continues. After that it answers footer, zoom, text and item calls by toggling
 * GameObjects, playing clips and saving puzzle state to PlayerPrefs. Two chained puzzles live
 * here: a seven-lamp sequence on the right wall saves iGimmickNo57 and opens the wall, and a
 * seven-dial colour lock behind it saves iGimmickNo58, which also changes the King and Queen
 * dialogue. Dialogue steps are chained by storing, in gbmTextTap, the method name and argument for
 * the next tap.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Photo1 → Photo2
/// </summary>
public class View6 : ViewObj6 {

	#region Awake(): 最初に呼ばれる
	/// <summary>
	/// Unity runs Awake before Start, so whatever objAwake prepares is ready for baseStart and the
	/// first view change.
	/// </summary>
	void Awake()
	{
		objAwake();

	}
	#endregion

	#region Start(): 最初に呼ばれる
	void Start()
	{
		baseStart();

		// A continued game restores the saved view, otherwise view 13 is shown. The black-in is
		// activated after either branch.
		if (GameinfoScript.bTitleContinueFlg == true) {
			viewSaveStart();
		} else {
			//受け取った数が13の場合は最初のビュー
			footerViewChangeClick(13);
		}

		// Field6のBlackInを開始
		goBlackIn.SetActive(true);
	}

	/// <summary>
	/// The continue flag is cleared first, so a later load of this scene starts fresh. Only saved
	/// values 13, 14 and 15 select a view here.
	/// </summary>
	private void viewSaveStart()
	{
		GameinfoScript.bTitleContinueFlg = false;

		//受け取った数が13の場合はView13
		if (PlayerPrefs.GetInt("iNowViewNo") == 13) {
			footerViewChangeClick(13);
		}

		//受け取った数が14の場合はView14
		if (PlayerPrefs.GetInt("iNowViewNo") == 14) {
			footerViewChangeClick(14);
		}

		//受け取った数が15の場合はView15
		if (PlayerPrefs.GetInt("iNowViewNo") == 15) {
			footerViewChangeClick(15);
		}
	}
	#endregion Start():

	/// <summary>
	/// fBlinkTime counts seconds since the last blink coroutine started. WaitForBlink zeroes it in
	/// its first step, which runs before StartCoroutine returns, so the next frame does not start
	/// another one.
	/// </summary>
	void Update()
	{
		//まばたき
		fBlinkTime += Time.deltaTime;
		if (fClearBlinkTime < fBlinkTime) {
			StartCoroutine(WaitForBlink());
		}
	}


	#region dataset(): 初期化
	void dataset()
	{
		DebugDataSet.setDebugData();
	}
	#endregion dataset():


	// < ---------- コルーチン開始 ---------- >

	#region まばたきの処理コルーチン
	/// <summary>
	/// まばたきの処理コルーチン
	/// </summary>
	IEnumerator WaitForBlink()
	{
		fBlinkTime = 0;

		//表示中のキャラクターのスプライトをオフ
		if (goFace1.activeInHierarchy == true) {
			uisaFace1.enabled = false;
		}
		if (goFaceLarge1.activeInHierarchy == true) {
			uisaFaceLarge1.enabled = false;
		}
		if (goQueenEyeAnime.activeInHierarchy == true) {
			uisaQueenEyeAnime.enabled = false;
		}

		//画像の挿げ替え時にアニメーションの途中から再開されないようリセットする
		uisaFace1.Reset();
		uisaFaceLarge1.Reset();
		uisaQueenEyeAnime.Reset();

		// The components stay disabled for a random 5 to 15 seconds before Blink re-enables them.
		// Update's counter keeps running during this wait.
		yield return new WaitForSeconds(Random.Range(5f, 15f));

		Blink();
	}
	#endregion 

	#region まばたきの処理
	/// <summary>
	/// まばたきの処理
	/// </summary>
	void Blink()
	{
		//表示キャラクターのスプライトをオン
		if (goFace1.activeInHierarchy == true) {
			// The same active-in-hierarchy test as in WaitForBlink is used, so a face hidden in
			// between stays disabled until a later cycle.
			uisaFace1.enabled = true;
		}
		if (goFaceLarge1.activeInHierarchy == true) {
			uisaFaceLarge1.enabled = true;
		}
		if (goQueenEyeAnime.activeInHierarchy == true) {
			uisaQueenEyeAnime.enabled = true;
		}
	}
	#endregion


	/// <summary>
	/// TextCler前に各オブジェクトを非アクティブに
	/// </summary>
	void commentCler()
	{

		//テキストの初期化
		charTextReset();

		//charTextのNameBase
		goKing.SetActive(false);
		goQueen.SetActive(false);
	}

	#region footerViewChangeClick(int paramViewNumber)
	/// <summary>
	/// ビューの遷移
	/// </summary>
	/// <param name="paramViewNumber">ビューNo</param>
	void footerViewChangeClick(int paramViewNumber)
	{
		//↑side
		if (paramViewNumber == 11) {
			//BGM 左
			audio.PlayOneShot(bgmButton);

			// View 11 belongs to another scene: the black-out button is given 11, and
			// WaitForBlackOut loads MainScene5. Values other than 11, 13, 14 and 15 do nothing.
			goBlackOut.GetComponent<GameButtonManager>().intArgument = 11;
			StartCoroutine(WaitForBlackOut());
		}
		//↓side
		else if (paramViewNumber == 14) {
			baseFooterViewChangeClick(paramViewNumber);

			// Once the lamp puzzle is saved as solved, view 14 shows goCorrectLight again, as
			// zoomEndClick does when leaving the RightWall zoom.
			if (PlayerPrefs.GetInt("iGimmickNo57") == 1) {
				goCorrectLight.SetActive(true);
			}

			// Every shown view ends with text and name bases cleared, so dialogue does not carry
			// over between views.
			commentCler();
		}
		//→side
		else if (paramViewNumber == 15) {
			baseFooterViewChangeClick(paramViewNumber);

			commentCler();
		}
		//屋根中央
		else if (paramViewNumber == 13) {
			baseFooterViewChangeClick(paramViewNumber);

			commentCler();
		}
	}
	#endregion


	#region < -------------------- 引数がnewObjのもの -------------------- >WaitFor...

	#region WaitForBlackOut()
	/// <summary>
	/// Gives the black-out 0.3 seconds before the load. blackSkipTouch(11) loads the same scene
	/// with no wait.
	/// </summary>
	IEnumerator WaitForBlackOut()
	{
		goBlackOut.SetActive(true);
		yield return new WaitForSeconds(0.3f);
		Application.LoadLevel("MainScene5");
	}
	#endregion

	/// <summary>
	/// SkipボタンのClickの処理
	/// </summary>
	void blackSkipTouch(int paramViewNumber = 0)
	{
		if (paramViewNumber == 11) {
			Application.LoadLevel("MainScene5");
		}
	}

	#endregion


	#region < -------------------- 引数がstringArrayのもの -------------------- >

	#region void comment(string[] argumentArr, int iDistinction = 0)

	#region comment(string[] argumentArr)
	/// <summary>
	/// charTextを表示させ、NameBaseのスプライトをセットする
	/// </summary>
	/// <param name="argumentArr">[0]: 数値, [1]: 喋ってる奴の名前</param>
	void comment(string[] argumentArr)
	{
		// Element 0 must be an integer string, or int.Parse throws before any sound plays.
		// openAliceDoor passes "0".
		int iNowViewNo = int.Parse(argumentArr[0]);
		string strName = argumentArr[1];

		// 音声
		if ( strName == "King" || strName == "Queen") {
			// The sound plays before the bIsText check, so a tap while a text is open still plays
			// it.
			audio.PlayOneShot( bgmZoom );
		} else if ( strName == "AliceDoor") {
			audio.PlayOneShot( bgmDoorClose1 );
		} else {
			audio.PlayOneShot( bgmButton );
		}

		goTextTap.SetActive(true);
		// While bIsText is true, a call stops here. This class sets the flag but never clears it.
		if (bIsText == true) {
			return;
		} else {
			bIsText = true;

			switch (strName) {
			case "King":
				goKing.SetActive(true);

				// With iGimmickNo58 at 2 the face switches to 6, the character shakes for 0.5 s,
				// and a single text is shown whose tap restores both footer buttons.
				if(PlayerPrefs.GetInt("iGimmickNo58") == 2) {
					largeFaceChange(6);

					//ブルブル震える
					iTween.ShakePosition(goCharaLarge, iTween.Hash("y",0.03,"time",0.5f));

					//画像の変更
					uisText .spriteName = "Chara_Text32" ;
					gbmTextTap.functionName = "commentClerFooterChange";
					gbmTextTap.strArgument = "Both";
				}else {
					largeFaceChange( 1);

					//画像の変更
					uisText 		.spriteName = "Chara_Text26" ;
					// The normal King chain is Chara_Text26, then longComment shows Chara_Text27
					// under Alice's name, then commentClerFooterChange("Both").
					gbmTextTap.functionName = "longComment";
					gbmTextTap.strArgument	= "Chara_Text27";
				}

				//画像の変更
				uisNameText	.spriteName = "Chara_NameKing" ;
				goTextTap.SetActive(true);
				goFooterBtnLeft.SetActive(false);
				goFooterBtnRight.SetActive(false);
				break;

			case "Queen":
				goQueen.SetActive(true);
				if(PlayerPrefs.GetInt("iGimmickNo58") == 2) {
					largeFaceChange(6);

					//ブルブル震える
					iTween.ShakePosition(goCharaLarge, iTween.Hash("y",0.03,"time",0.5f));

					// goQueenAngry is set in both branches, so it always matches the saved state
					// when the Queen speaks.
					goQueenAngry.SetActive(true);
					//画像の変更
					uisText .spriteName = "Chara_Text31" ;
					gbmTextTap.functionName = "commentClerFooterChange";
					gbmTextTap.strArgument = "Both";
				}else {
					largeFaceChange( 1);
					goQueenAngry.SetActive(false);

					//画像の変更
					uisText 		.spriteName = "Chara_Text23" ;
					// The Queen chain is one step longer: Chara_Text23, then Chara_Text24 for
					// Alice, then Chara_Text25 for the Queen, and that last step hands off to
					// commentClerFooterChange("Both").
					gbmTextTap.functionName = "longComment";
					gbmTextTap.strArgument	= "Chara_Text24";
				}
				//画像の変更
				uisNameText	.spriteName = "Chara_NameQueen" ;
				goTextTap.SetActive(true);
				goFooterBtnLeft.SetActive(false);
				goFooterBtnRight.SetActive(false);
				break;

			case "Tart":
				//画像の変更
				uisText.spriteName = "TextBase_word22" ;
				goTextTap.SetActive(true);
				faceChange( 2);
				gbmTextTap.functionName = "commentClerFooterChange";
				// The tart text leaves the footer as it was, and its tap passes "BothNone", which
				// hides both buttons.
				gbmTextTap.strArgument = "BothNone";
				break;

			case "AliceDoor":
				uisText .spriteName = "TextBase_word01" ;
				goTextTap.SetActive(true);
				faceChange( 5);
				// The locked-door text hides both footer buttons, and its tap brings back only the
				// right one.
				gbmTextTap.functionName = "commentClerFooterChange";	gbmTextTap.strArgument 		= "Right";
				goFooterBtnLeft.SetActive(false);
				goFooterBtnRight.SetActive(false);
				break;
			}
		}
	}
	#endregion

	#region longComment(string textType)
	/// <summary>
	/// チャットのやり取り
	/// </summary>
	/// <param name="textype"></param>
	void longComment(string textype)
	{
		// Each case moves the text one step and rewrites gbmTextTap for the next tap. A name not
		// listed changes nothing.
		switch (textype) {
		case "Chara_Text27":
			uisText.spriteName = "Chara_Text27";
			uisNameText.spriteName = "Chara_NameAlice";
			largeFaceChange(5);

			gbmTextTap.functionName = "commentClerFooterChange";
			gbmTextTap.strArgument = "Both";
			break;

		case "Chara_Text24":
			uisText.spriteName = "Chara_Text24";
			uisNameText.spriteName = "Chara_NameAlice";
			// functionName stays longComment here, so the next tap calls
			// longComment("Chara_Text25").
			gbmTextTap.strArgument = "Chara_Text25";
			largeFaceChange(5);
			break;

		case "Chara_Text25":
			uisText.spriteName = "Chara_Text25";
			uisNameText.spriteName = "Chara_NameQueen";

			gbmTextTap.functionName = "commentClerFooterChange";
			gbmTextTap.strArgument = "Both";
			break;
		}
	}
	#endregion

	#region commentClerFooterChange(string footerBtn)
	/// <summary>
	/// footerBtnをタップ可にする
	/// </summary>
	/// <param name="footerBtn"></param>
	void commentClerFooterChange(string footerBtn)
	{
		// The argument only picks which footer buttons change, and any other string leaves them
		// alone. The text and both name bases are cleared in every case.
		if (footerBtn == "Left") {
			goFooterBtnLeft.SetActive(true);
		} else if (footerBtn == "Right") {
			goFooterBtnRight.SetActive(true);
		} else if (footerBtn == "Both") {
			goFooterBtnLeft.SetActive(true);
			goFooterBtnRight.SetActive(true);
		} else if (footerBtn == "BothNone") {
			goFooterBtnLeft.SetActive(false);
			goFooterBtnRight.SetActive(false);
		}
		charTextReset();
		goKing.SetActive(false);
		goQueen.SetActive(false);



	}
	#endregion

	#endregion

	#region openAliceDoor()
	void openAliceDoor()
	{
		// Without the Alice key chosen, the locked-door text is shown and iTouchDoorNo does not
		// move.
		if(bItemChoiceKeyAliceFlg == true) {

			commentCler();

			// Touches with the key count up: 1 shows the first door frame, 2 starts
			// WaitForOpenAliceDoor, and later touches only clear the comment.
			iTouchDoorNo++;

			if (iTouchDoorNo == 1) {
				goRed.SetActive(false);

				// The key icon, and the step-ladder icon when iGimmickNo49 is 3, lose their
				// colliders so they no longer receive touches.
				goIconKeyAlice	.GetComponent<BoxCollider>().enabled = false;
				if(PlayerPrefs.GetInt("iGimmickNo49") == 3) {
					goIconStepLadder.GetComponent<BoxCollider>().enabled = false;
				}
				goPanel.audio.Stop();
				audio.PlayOneShot(bgmDoorOpen1);

				// The countdown is ended both on screen and in GameinfoScript, so an objAwake that
				// checks bCountDownFlg will not show it again.
				goCountDown.SetActive(false);
				GameinfoScript.bCountDownFlg = false;

				goOpenDoor1.SetActive(true);
				goFooterBtnLeft.SetActive(false);
				goFooterBtnRight.SetActive(false);
			} else if (iTouchDoorNo == 2) {
				// iTrueEnd is saved before the sequence, so it is stored even though TrueEndScene
				// loads about 4.6 seconds later.
				PlayerPrefs.SetInt("iTrueEnd", 1);
				StartCoroutine(WaitForOpenAliceDoor());
			}
		} else {
			comment(new string[] {0.ToString() , "AliceDoor"});
		}
	}

	IEnumerator WaitForOpenAliceDoor()
	{
		//操作許可を禁止
		GameinfoScript.bGbMngFlg = false;

		goFooterBtnLeft.SetActive(false);
		goFooterBtnRight.SetActive(false);
		goFooterZmOutBtn.SetActive(false);

		audio.PlayOneShot( bgmDoorOpen4 );
		iTween.ShakePosition(goPanelView11, iTween.Hash("x", 0.01f, "time", 4f));

		// The waits add up to 0.3 + 0.5 + 0.5 + 0.8 + 2.5 = 4.6 seconds, longer than the 4-second
		// shake. Input stays blocked until just before the load.
		yield return new WaitForSeconds(0.3f);
		audio.PlayOneShot( bgmAliceClear );

		// Frame 1 is swapped for frame 2. Frames 3, 4 and 5 are then added on top without hiding
		// earlier ones, and the white-out comes with frame 5.
		goOpenDoor1.SetActive(false);
		goOpenDoor2.SetActive(true);
		yield return new WaitForSeconds(0.5f);

		goOpenDoor3.SetActive(true);
		yield return new WaitForSeconds(0.5f);

		goOpenDoor4.SetActive(true);
		yield return new WaitForSeconds(0.8f);

		goOpenDoor5.SetActive(true);
		goWhiteOut.SetActive(true);

		yield return new WaitForSeconds(2.5f);

		//操作許可を復帰
		GameinfoScript.bGbMngFlg = true;

		Application.LoadLevel("TrueEndScene");
	}
	#endregion

	#endregion


	#region < -------------------- メモ -------------------- >

	#region	void zoomStartClick(string[] argumentArr, int iDistinction = 0)


	#region zoomStartClick(string[] argumentArr)
	/// <summary>
	/// ズームビューとゾーム用のオブジェクトをアクティブにする
	/// </summary>
	/// <param name="itemNo">Int.ToString()</param>
	/// <param name="zmInStirng">ビューの名前：GalleryCoat</param>
	void zoomStartClick(string[] argumentArr)
	{
		// Item number 0 means no zoom sound. The number also goes to baseZoomStartClick.
		int itemNo = int.Parse( argumentArr[0] );
		string zmInString = argumentArr[1];

		//音なし
		if (itemNo != 0) {
			audio.PlayOneShot( bgmZoom );
		}

		//commet(優先度1に下がる)クリア
		commentCler();

		//ZmObjのアクティブを全てfalseにする
		zmObjAllNoneActive();

		//共通処理
		baseZoomStartClick(zmInString, itemNo);

		//ズームビューの判定
		switch (zmInString) {


		// Clearing and the base setup run before this switch, so each case only turns on its own
		// objects. Other names get the base setup alone.
		case "Tart":
			goZmTart.SetActive(true);
			break;


		case "RightWall":
			goZmRightWall.SetActive(true);
			goZmRightWallClose.SetActive(true);
			goZmRightWallOpen.SetActive(false);

			// A solved wall is shown closed at depth 250 with its collider on and every lamp lit.
			// Unsolved, the lamp sequence restarts at step 0 and lamps 1 to 7 go dark.
			if (PlayerPrefs.GetInt("iGimmickNo57") == 1) {
				goZmRightWallClose.GetComponent<UISprite>().depth = 250;
				goZmRightWallClose.GetComponent<BoxCollider>().enabled = true;
				goZmCloseLightCenter.SetActive(true);
				goZmCloseLight1.SetActive(true);
				goZmCloseLight2.SetActive(true);
				goZmCloseLight3.SetActive(true);
				goZmCloseLight4.SetActive(true);
				goZmCloseLight5.SetActive(true);
				goZmCloseLight6.SetActive(true);
				goZmCloseLight7.SetActive(true);
			} else {
				iTouchNo = 0;
				goZmCloseLight1.SetActive(false);
				goZmCloseLight2.SetActive(false);
				goZmCloseLight3.SetActive(false);
				goZmCloseLight4.SetActive(false);
				goZmCloseLight5.SetActive(false);
				goZmCloseLight6.SetActive(false);
				goZmCloseLight7.SetActive(false);
			}
			break;
		}
	}
	#endregion

	#region zoomDoubleStartClick(string[] argumentArr)
	/// <summary>
	/// 割れないMagに使用する
	/// ズームビューとゾーム用のオブジェクトをアクティブにする
	/// </summary>
	/// <param name="Stirng">ビューNo</param>
	/// <param name="zmInStirng">ビューの名前：GalleryCoat</param>
	void zoomDoubleStartClick(string[] argumentArr)
	{
		// BGM 拡大
		audio.PlayOneShot( bgmZoom );
		// Unlike zoomStartClick, nothing is cleared first and the sound always plays, so zoom
		// objects already open stay active.
		int itemNo = int.Parse( argumentArr[0] );
		string zmInString = argumentArr[1];

		//共通処理
		baseZoomStartClick(zmInString, itemNo);
	}
	#endregion
	#endregion
	#region zoomEndClick

	#region zoomEndClick(string[] argumentArr)
	/// <summary>
	/// マグインアイテムのズームOutボタン（ズームを閉じる）
	/// </summary>
	/// <param name="strView"></param>
	/// <param name="zmInString"></param>
	void zoomEndClick(string[] argumentArr)
	{
		audio.PlayOneShot( bgmCancel );

		int itemNo = int.Parse( argumentArr[0] );
		string zmInString = argumentArr[1];

		// The item choice background goes off first, then the base closes the zoom, and then every
		// zoom view, zoom item and text is cleared.
		chgItemChoiceBg(false, itemNo);

		//共通処理
		baseZoomEndClick(zmInString, itemNo);

		zmObjAllNoneActive();

		//コメントクリア
		commentCler();

		//テキストクリア
		charTextReset();


		switch (zmInString) {
		// Leaving the solved RightWall zoom shows goCorrectLight, matching view 14 on entry.
		case "RightWall":
			if( PlayerPrefs.GetInt("iGimmickNo57") == 1) {
				goCorrectLight.SetActive(true);
			}
			break;
		}
	}
	#endregion

	#region zoomDoubleEndClick(string[] argumentArr)
	/// <summary>
	/// マグインアイテムのズームOutボタン（ズームを閉じる）
	/// </summary>
	/// <param name="strView"></param>
	/// <param name="zmInString"></param>
	void zoomDoubleEndClick(string[] argumentArr)
	{
		// BGM 閉じる
		audio.PlayOneShot( bgmCancel );

		int itemNo = int.Parse( argumentArr[0] );
		string zmInString = argumentArr[1];
	}
	#endregion
	#endregion

	#region takeItemFooter();
	/// <summary>
	/// Footerからのアイテムゲット
	/// </summary>
	/// <param name="itemType">Magか立体アイテムのどちらか</param>
	void itemGet(string itemType)
	{
		// Text is cleared and the zoom closed through baseZoomEndItemGet before itemGetNo supplies
		// the number that baseItemGet receives with itemType.
		charTextReset();

		//Zoom内のアイテムをした時に呼び出されるアイテム処理
		baseZoomEndItemGet();

		int itemNo = itemGetNo();

		// SE
		audio.PlayOneShot( bgmItemGet );

		//共通処理
		baseItemGet(itemNo, itemType);

	}
	#endregion

	#region zmObjAllNoneActive();
	/// <summary>
	/// ゾームビューがアクティブなのを全て非アクティブにする
	/// </summary>
	void zmObjAllNoneActive()
	{
		//ズームビューをオフにする
		goPanelZoom.SetActive(false);
		bIsZoom = false;
		goZmRightWall.SetActive(false);
		goZmTart.SetActive(false);



		//ゾーム用オブジェクトをオフにする
		destroyAllZmItem();
	}
	#endregion

	#region correctRoot()
	/// <summary>
	/// ランプの正解フラグ確認
	/// </summary>
	void correctRoot()
	{
		// Only a run with every step right arrives here with all six flags set. Success is saved
		// as iGimmickNo57 = 1, every lamp including the centre is lit, and the wall opens one
		// second later.
		if (correctFlg1 == true
		    && correctFlg2 == true
		    && correctFlg3 == true
		    && correctFlg4 == true
		    && correctFlg5 == true
		    && correctFlg6 == true) {
			PlayerPrefs.SetInt("iGimmickNo57", 1);

			//light系 すべて表示にしておく
			goZmCloseLightCenter.SetActive(true);
			goZmCloseLight1.SetActive(true);
			goZmCloseLight2.SetActive(true);
			goZmCloseLight3.SetActive(true);
			goZmCloseLight4.SetActive(true);
			goZmCloseLight5.SetActive(true);
			goZmCloseLight6.SetActive(true);
			goZmCloseLight7.SetActive(true);
			StartCoroutine(WaitForCorrectRootButton());
		}
	}

	IEnumerator WaitForCorrectRootButton()
	{
		//開く前音
		audio.PlayOneShot(bgmDoorKeyOpen);

		yield return new WaitForSeconds(1);

		//開く
		openWall();
	}
	#endregion

	#region openWall()
	void openWall()
	{
		goZmRightWallClose.SetActive(false);
		goZmRightWallOpen.SetActive(true);
		audio.PlayOneShot(bgmDoorOpen1);


		// If the colour lock is already solved, the dials are set to the values openDoorColor
		// checks (9, 3, 7, 1, 2, 8, 4) and the tart is shown. Otherwise the solved-colour object
		// is hidden.
		if (PlayerPrefs.GetInt("iGimmickNo58") != 0) {
			//色を変更
			goZmColorCorrect.SetActive(true);

			//2回目以降
			uisZmColor1.spriteName = "bg6Right_zmWall_9";
			uisZmColor2.spriteName = "bg6Right_zmWall_3";
			uisZmColor3.spriteName = "bg6Right_zmWall_7";
			uisZmColor4.spriteName = "bg6Right_zmWall_1";
			uisZmColor5.spriteName = "bg6Right_zmWall_2";
			uisZmColor6.spriteName = "bg6Right_zmWall_8";
			uisZmColor7.spriteName = "bg6Right_zmWall_4";

			goZmTartInRightWall.SetActive(true);
		}else{
			goZmColorCorrect.SetActive(false);
		}
	}
	#endregion




	/// <summary>
	/// 押した時の音を変えたいからここに記載
	/// </summary>
	/// <param name="direction">どのボタン => 正答率に影響するため。</param>
	void touchWall(int direction)
	{
		// iTouchNo is the step of the current run and wraps from 6 to 0. No case handles 0, so
		// that press only flashes a lamp. For example, after step 6 with direction 7 the next
		// press counts as 0, and the one after starts step 1.
		iTouchNo++;

		if (iTouchNo > 6) {
			iTouchNo = 0;
		}

		// The flash starts before the flags change, but its coroutine reads them only after 0.2 s,
		// by which time step 6 has set correctFlg6.
		lightButton(direction);

		audio.PlayOneShot( bgmSafeButton );

		switch (iTouchNo) {

		// The correct order is 4, 1, 5, 2, 3, 7. Step 1 clears the flags of the run before, so
		// all six must come right in one run.
		case 1:
			correctFlg1 = correctFlg2 = correctFlg3 = correctFlg4 = correctFlg5 = correctFlg6 = false;
			if (direction == 4) {
				correctFlg1 = true;
			} else {
				// A wrong press at steps 1 to 5 keeps the count running to 6, so that run cannot
				// succeed. Only a wrong press at step 6 resets the count to 0.
				return;
			}
			break;


		case 2:
			if (direction == 1) {
				correctFlg2 = true;
			} else {
				return;
			}
			break;


		case 3:
			if (direction == 5) {
				correctFlg3 = true;
			} else {
				return;
			}
			break;


		case 4:
			if (direction == 2) {
				correctFlg4 = true;
			} else {
				return;
			}
			break;


		case 5:
			if (direction == 3) {
				correctFlg5 = true;
			} else {
				return;
			}
			break;


		case 6:
			if (direction == 7) {
				correctFlg6 = true;
				correctRoot();
			} else {
				iTouchNo = 0;
				return;
			}
			break;
		}
	}

	#region WaitForlastCorrect()
	/// <summary>
	/// lightButtonに書くとそれぞれに2秒ずつ入るため。
	/// </summary>
	IEnumerator WaitForlastCorrect()
	{
		yield return new WaitForSeconds(2);
	}
	#endregion

	/// <summary>
	/// ボタンのライトを表示する。
	/// </summary>
	/// <param name="direction"></param>
	IEnumerator WaitForButtonTouch(int direction)
	{
		//操作許可を禁止
		GameinfoScript.bGbMngFlg = false;

		// Input is blocked for the 0.2-second flash while the wall shakes.
		switch (direction) {
		case 1:
			goZmCloseLight1.SetActive(true);
			break;

		case 2:
			goZmCloseLight2.SetActive(true);
			break;

		case 3:
			goZmCloseLight3.SetActive(true);
			break;

		case 4:
			goZmCloseLight4.SetActive(true);
			break;

		case 5:
			goZmCloseLight5.SetActive(true);
			break;

		case 6:
			goZmCloseLight6.SetActive(true);
			break;

		case 7:
			goZmCloseLight7.SetActive(true);
			break;
		}

		iTween.ShakePosition(goZmRightWall, iTween.Hash("x", 0.01f, "y", 0.01f, "time",0.2f));

		yield return new WaitForSeconds(0.2f);

		switch (direction) {
		case 1:
			goZmCloseLight1.SetActive(false);
			break;

		case 2:
			goZmCloseLight2.SetActive(false);
			break;

		case 3:
			goZmCloseLight3.SetActive(false);
			break;

		case 4:
			goZmCloseLight4.SetActive(false);
			break;

		case 5:
			goZmCloseLight5.SetActive(false);
			break;

		case 6:
			goZmCloseLight6.SetActive(false);
			break;

		case 7:
			// Lamp 7 stays lit only when this press completed the sequence and correctRoot lit
			// every lamp.
			if (correctFlg1 == true
			    && correctFlg2 == true
			    && correctFlg3 == true
			    && correctFlg4 == true
			    && correctFlg5 == true
			    && correctFlg6 == true) {
				goZmCloseLight7.SetActive(true);
			} else {
				goZmCloseLight7.SetActive(false);
			}
			break;
		}

		//操作許可を復帰
		GameinfoScript.bGbMngFlg = true;
	}

	/// <summary>
	/// Only directions 1 to 7 flash a lamp, but touchWall counts every press.
	/// </summary>
	void lightButton(int direction)
	{
		switch (direction) {
		case 1:
			StartCoroutine(WaitForButtonTouch(direction));
			break;

		case 2:
			StartCoroutine(WaitForButtonTouch(direction));
			break;

		case 3:
			StartCoroutine(WaitForButtonTouch(direction));
			break;

		case 4:
			StartCoroutine(WaitForButtonTouch(direction));
			break;

		case 5:
			StartCoroutine(WaitForButtonTouch(direction));
			break;

		case 6:
			StartCoroutine(WaitForButtonTouch(direction));
			break;

		case 7:
			StartCoroutine(WaitForButtonTouch(direction));
			break;
		}
	}

	#region カラーゲッチュ系
	protected void openDoorColor()
	{
		// This runs after every dial change, and the door opens only when all seven dials hold
		// these values at once.
		if (iLockPanelInput1 == 9
		    && iLockPanelInput2 == 3
		    && iLockPanelInput3 == 7
		    && iLockPanelInput4 == 1
		    && iLockPanelInput5 == 2
		    && iLockPanelInput6 == 8
		    && iLockPanelInput7 == 4) {
			StartCoroutine(waitForDoorOpen());
		}
	}
	IEnumerator waitForDoorOpen()
	{
		//動かせない
		GameinfoScript.bGbMngFlg = false;
		audio.PlayOneShot(bgmItemGet);
		PlayerPrefs.SetInt("iGimmickNo58", 1);

		goZmColorCorrect.SetActive(true);
		//正解

		yield return new WaitForSeconds(1);
		audio.PlayOneShot(bgmTaltFall);

		goZmTartInRightWall.SetActive(true);

		GameinfoScript.bGbMngFlg = true;
	}

	protected void inputDoorColor(string[] argumentArr)
	{
		// Once the lock is solved (state 1, or 2 after the tart is eaten), input is ignored.
		if ( PlayerPrefs.GetInt("iGimmickNo58") != 0) {
			return;
		}

		audio.PlayOneShot( bgmSafeButton );

		// Element 0 is dial 1 to 7 and element 1 the direction. Only "up" changes a dial; other
		// directions just play the sound.
		int iDialNo = int.Parse(argumentArr[0]);
		string upDown = argumentArr[1];

		if (upDown == "up") {
			switch (iDialNo) {
			case 1:
				// Each dial counts from 0 to iLockPanelMaxNum and then wraps to 0. The sprite name
				// is built from the value, so at 3 an up press gives 4 and bg6Right_zmWall_4.
				if (iLockPanelInput1 >= iLockPanelMaxNum) {
					iLockPanelInput1 = 0;
				} else {
					iLockPanelInput1++;
				}
				uisZmColor1.spriteName = "bg6Right_zmWall_" + (iLockPanelInput1).ToString();

				openDoorColor();
				break;

			case 2:
				if (iLockPanelInput2 >= iLockPanelMaxNum) {
					iLockPanelInput2 = 0;
				} else {
					iLockPanelInput2++;
				}
				uisZmColor2.spriteName = "bg6Right_zmWall_" + (iLockPanelInput2).ToString();

				openDoorColor();
				break;

			case 3:
				if (iLockPanelInput3 >= iLockPanelMaxNum) {
					iLockPanelInput3 = 0;
				} else {
					iLockPanelInput3++;
				}
				uisZmColor3.spriteName = "bg6Right_zmWall_" + (iLockPanelInput3).ToString();

				openDoorColor();
				break;

			case 4:
				if (iLockPanelInput4 >= iLockPanelMaxNum) {
					iLockPanelInput4 = 0;
				} else {
					iLockPanelInput4++;
				}
				uisZmColor4.spriteName = "bg6Right_zmWall_" + (iLockPanelInput4).ToString();

				openDoorColor();
				break;

			case 5:
				if (iLockPanelInput5 >= iLockPanelMaxNum) {
					iLockPanelInput5 = 0;
				} else {
					iLockPanelInput5++;
				}
				uisZmColor5.spriteName = "bg6Right_zmWall_" + (iLockPanelInput5).ToString();

				openDoorColor();
				break;

			case 6:
				if (iLockPanelInput6 >= iLockPanelMaxNum) {
					iLockPanelInput6 = 0;
				} else {
					iLockPanelInput6++;
				}
				uisZmColor6.spriteName = "bg6Right_zmWall_" + (iLockPanelInput6).ToString();

				openDoorColor();
				break;

			case 7:
				if (iLockPanelInput7 >= iLockPanelMaxNum) {
					iLockPanelInput7 = 0;
				} else {
					iLockPanelInput7++;
				}
				uisZmColor7.spriteName = "bg6Right_zmWall_" + (iLockPanelInput7).ToString();

				openDoorColor();
				break;
			}
		}
	}
	#endregion

	#endregion
}
