/*
 * Drives one Unity scene's screen: it fades in, opens view 7, plays idle eye blinks, runs a short
 * character dialogue, handles zooming in on and collecting a gallery card, and hosts two
 * left/right forest-walk puzzles. The dialogue is chained by rewriting the tap button's
 * functionName and strArgument, so each tap calls the next step. Each puzzle advances a tap
 * counter and sets one flag per correct step. When a puzzle's last step is right and all its flags
 * are set, a white-out coroutine runs and another scene loads. The forest and white-out coroutines
 * clear GameinfoScript.bGbMngFlg while they play and set it back when they finish.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class View3 : ViewObj3
{
    private void Awake()
    {
        objAwake();
    }

    // Use this for initialization
    void Start()
    {
        baseStart();

        // The black fade-in object is shown before either branch opens view 7.
        goBlackIn.SetActive(true);

        // Both branches end up opening view 7. The continue path also clears the title-continue
        // flag first.
        if (GameinfoScript.bTitleContinueFlg)
        {
            viewSaveStart();
        }
        else
        {
            footerViewChangeClick(7);
        }

        // The king card starts hidden. Only step 3 of progressesForestLast shows it again.
        goGalleryKingCard.SetActive(false);
    }

    void viewSaveStart()
    {
        GameinfoScript.bTitleContinueFlg = false;
        footerViewChangeClick(7);
    }

    void dataset()
    {
        DebugDataSet.setDebugData();
    }

    // Update is called once per frame
    void Update()
    {
        baseUpdate();

        // fBlinkTime keeps growing until it passes fClearBlinkTime. WaitForBlink sets it back to 0
        // before its first yield, so one crossing starts one coroutine.
        fBlinkTime += Time.deltaTime;

        if (fClearBlinkTime < fBlinkTime)
        {
            StartCoroutine(WaitForBlink());
        }
    }

    /// <summary>
    /// Freezes every eye animation whose object is active and rewinds all four. After a random 3 to
    /// 8 seconds, Blink switches them back on, and that restart is what looks like a blink.
    /// </summary>
    private IEnumerator WaitForBlink()
    {
        fBlinkTime = 0.0f;

        //まばたきをとめて
        if (goFace1.activeInHierarchy) { uisaFace1.enabled = false; }
        if (goFaceLarge1.activeInHierarchy) { uisaFaceLarge1.enabled = false; }
        if (goCatForestEyeAnime.activeInHierarchy) { uisaCatForestEyeAnime.enabled = false; }
        if (goCatEyeTextAnime.activeInHierarchy) { uisaCatEyeTextAnime.enabled = false; }

        uisaFace1.Reset();
        uisaFaceLarge1.Reset();
        uisaCatForestEyeAnime.Reset();
        uisaCatEyeTextAnime.Reset();

        yield return new WaitForSeconds(UnityEngine.Random.Range(3.0f, 8.0f));
        Blink();
    }

    /// <summary>
    /// Only animations whose objects are active in the hierarchy are switched back on.
    /// </summary>
    private void Blink()
    {
        if (goFace1.activeInHierarchy) { uisaFace1.enabled = true; }
        if (goFaceLarge1.activeInHierarchy) { uisaFaceLarge1.enabled = true; }
        if (goCatForestEyeAnime.activeInHierarchy) { uisaCatForestEyeAnime.enabled = true; }
        if (goCatEyeTextAnime.activeInHierarchy) { uisaCatEyeTextAnime.enabled = true; }
    }

    private void commentCler()
    {
        charTextReset();
        goCatOnText.SetActive(false);
    }



    void footerViewChangeClick(int paramViewNumber)
    {
        // View 4 leaves the scene. The tap sound plays, the black-out button gets intArgument 4
        // (the value blackSkipTouch tests), and a 0.3 s fade starts. baseFooterViewChangeClick
        // still runs afterwards for every view number, 4 included.
        if(paramViewNumber == 4)
        {
            audio.PlayOneShot(bgmButton);
            goBlackOut.GetComponent<GameButtonManager>().intArgument = 4;
            goHoushi.SetActive(false);
            StartCoroutine(WaitForBlackOut(4));
        }

        baseFooterViewChangeClick(paramViewNumber);
    }

    IEnumerator WaitForBlackOut(int paramViewNumber)
    {
        if (paramViewNumber == 4)
        {
            goBlackOut.SetActive(true);

            yield return new WaitForSeconds(0.3f);
            Application.LoadLevel("MainScene2");
        }
    }

    /// <summary>
    /// Loads MainScene2 at once for view 4, with no 0.3 s wait. Any other value does nothing.
    /// </summary>
    void blackSkipTouch(int paramViewNumber = 0)
    {
        if (paramViewNumber == 4)
        {
            Application.LoadLevel("MainScene2");
        }
    }

    //チャーコメント Start
    void comment(String[] argumentArr)
    {
        audio.PlayOneShot(bgmZoom);

        // argumentArr[0] must parse as an int, or int.Parse throws. argumentArr[1] selects the
        // dialogue.
        int iNowViewNo = int.Parse(argumentArr[0]);
        String textype = argumentArr[1];

        // The tap object is shown before the guard, so it is shown even when a comment is already
        // open.
        goTextTap.SetActive(true);

        //コメント表示
        if (bIsText)
        {
            return;
        }

        if (bIsText == false)
        {
            bIsText = true;

            switch (textype)
            {
                // Opens the cat's line and hides both footer buttons. The tap button is pointed at
                // longComment with "Chara_Text08" as the first step.
                case "Cat":
                    uisText.spriteName = "Chara_Text07";
                    goCatOnText.SetActive(true);
                    largeFaceChange(1);
					goTextTap.SetActive(true);
                    uisNameText.spriteName = "Chara_NameCat";
                    gbmTextTap.functionName = "longComment";
                    gbmTextTap.strArgument = "Chara_Text08";
					goFooterBtnRight.SetActive(false);
					goFooterBtnLeft.SetActive(false);
                    break;
            }
        }
    }

    /// <summary>
    /// Each tap shows one line and sets up the next: Text08 (Alice) to Text09 (Cat) to Text10
    /// (Alice). Text10 points the tap at charaText10Clear to close the dialogue. An unknown key
    /// only plays the sound.
    /// </summary>
    void longComment(string textype)
    {
        audio.PlayOneShot(bgmZoom);

        switch (textype)
        {
            case "Chara_Text08":
                uisText.spriteName = "Chara_Text08";
                uisNameText.spriteName = "Chara_NameAlice";
                gbmTextTap.strArgument = "Chara_Text09";
                gbmTextTap.functionName = "longComment";
                break;
            case "Chara_Text09":
                uisText.spriteName = "Chara_Text09";
                uisNameText.spriteName = "Chara_NameCat";
                gbmTextTap.strArgument = "Chara_Text10";
                gbmTextTap.functionName = "longComment";
                break;
            case "Chara_Text10":
                largeFaceChange(5);
                uisText.spriteName = "Chara_Text10";
                uisNameText.spriteName = "Chara_NameAlice";
                gbmTextTap.strArgument = String.Empty;
                gbmTextTap.functionName = "charaText10Clear";
                break;
        }
    }

    /// <summary>
    /// Ends the dialogue and brings back the footer buttons that the cat comment hid.
    /// </summary>
    void charaText10Clear()
    {
        commentCler();
		goFooterBtnRight.SetActive(true);
        goFooterBtnLeft.SetActive(true);
    }

    //ズーム開始時
    void zoomStartClick(String[] argumentArr)
    {
        audio.PlayOneShot(bgmZoom);

        int itemNo = int.Parse(argumentArr[0]);
        String zoomType = argumentArr[1];

        // Any open comment and any earlier zoom objects are cleared before the base zoom and the
        // new zoom object are set up.
        commentCler();
        zmObjAllNoneActive();
        baseZoomStartClick(zoomType, itemNo);

        switch (zoomType)
        {


            case "GalleryKing":
                goZmGalleryKing.SetActive(true);
                goTextAll.SetActive(true);
                goTextBase.SetActive(true);
                goText.SetActive(true);
                uisText.spriteName = "GalleryGetText_King";
                // The card caption hides the tap object, so this text cannot be tapped through to
                // more dialogue.
                goTextTap.SetActive(false);
                break;
		}
	}
        


    void correctRoot() {
        // All seven flags from progressesForest must be true. It saves iGimmickNo60 = 1 before the
        // white-out starts.
        if (correctFlg1 && correctFlg2 && correctFlg3 && correctFlg4 && correctFlg5 && correctFlg6 && correctFlg7) {
            PlayerPrefs.SetInt("iGimmickNo60", 1);
            goHoushi.SetActive(false);
            StartCoroutine(WaitForWhiteOut());
        }
    }

    IEnumerator WaitForWhiteOut()
    {
        GameinfoScript.bGbMngFlg = false;
        // bGbMngFlg stays false for the whole 4 s white-out and is set back just before MainScene4
        // loads.
        goWhiteOut.SetActive(true);

        //4秒止めて再生
        yield return new WaitForSeconds(4.0f);
        GameinfoScript.bGbMngFlg = true;

        Debug.Log("Crecct!!Happy!!!");
        Application.LoadLevel("MainScene4");
    }


    void correctLastRoot() {
        // Requires all four flags from progressesForestLast. It stops and hides the countdown
        // before the white-out.
        if (correctLastFlg1 && correctLastFlg2 && correctLastFlg3 && correctLastFlg4) {
            GameinfoScript.bCountDownFlg = false;
            goCountDown.SetActive(false);
            goHoushi.SetActive(false);
            StartCoroutine(WaitForLastWhiteOut());
        }
    }

    IEnumerator WaitForLastWhiteOut()
    {
        GameinfoScript.bGbMngFlg = false;
        goWhiteOut.SetActive(true);

        //4秒止めて再生
        yield return new WaitForSeconds(4.0f);
        GameinfoScript.bGbMngFlg = true;

        Debug.Log("Crecct!!Happy!!!Last!!!");
        // iUraEnd is saved as 1 only after the 4 s wait, just before UraEndScene loads.
        PlayerPrefs.SetInt("iUraEnd", 1);
        Application.LoadLevel("UraEndScene");
    }

    void progressesForest(string direction) {
        audio.PlayOneShot(bgmWalk);

        // The counter moves on with every tap, right or wrong. The 8th tap turns 8 into 0, which
        // hits default and only plays the walk sound, so the cycle is 8 taps long.
        iTouchNo++;

        if (iTouchNo > 7) {
            iTouchNo = 0;
        }
        Debug.Log("iTouchNo: " + iTouchNo);
        // The right order is Right, Left, Left, Right, Left, Right, Right. A wrong tap plays the
        // walk for the direction tapped and sets no flag. Flags are never cleared here, so a step
        // missed on one pass can only be set when the counter comes back to it. Example: Left on
        // tap 3 leaves correctFlg3 false, and that step waits for the 11th tap.
        switch (iTouchNo) {
            case 1:
                if (direction == "Right") {
                    StartCoroutine(WaitForForestRight());
                    correctFlg1 = true;
                } else {
                    StartCoroutine(WaitForForestLeft());
                    return;
                }
                break;
            case 2:
                if (direction == "Left") {
                    StartCoroutine(WaitForForestLeft());
                    correctFlg2 = true;
                } else {
                    StartCoroutine(WaitForForestRight());
                    return;
                }
                break;
            case 3:
                if (direction == "Left") {
                    StartCoroutine(WaitForForestLeft());
                    correctFlg3 = true;
                } else {
                    StartCoroutine(WaitForForestRight());
                    return;
                }
                break;
            case 4:
                if (direction == "Right") {
                    StartCoroutine(WaitForForestRight());
                    correctFlg4 = true;
                } else {
                    StartCoroutine(WaitForForestLeft());
                    return;
                }
                break;
            case 5:
                if (direction == "Left") {
                    StartCoroutine(WaitForForestLeft());
                    correctFlg5 = true;
                } else {
                    StartCoroutine(WaitForForestRight());
                    return;
                }
                break;
            case 6:
                if (direction == "Right") {
                    StartCoroutine(WaitForForestRight());
                    correctFlg6 = true;
                } else {
                    StartCoroutine(WaitForForestLeft());
                    return;
                }
                break;
            // The final correct step plays no walk and calls correctRoot at once. If any earlier
            // flag is still false, only the sound is heard.
            case 7:
                if (direction == "Right") {
                    correctFlg7 = true;
                    correctRoot();
                } else {
                    StartCoroutine(WaitForForestLeft());
                    return;
                }
                break;
            default:
                break;
        }
    }

    void progressesForestLast(string direction) {
        audio.PlayOneShot(bgmWalk);

        // The same counter scheme as progressesForest, but 4 steps: the 5th tap becomes 0 and does
        // nothing else.
        iTouchLastNo++;

        if (iTouchLastNo > 4) {
            iTouchLastNo = 0;
        }

        // The right order is Left, Right, Left, Left. A wrong tap at steps 1 to 3 hides the king
        // card. A wrong tap at step 4 does not.
        switch (iTouchLastNo) {
            case 1:
                if (direction == "Left") {
                    StartCoroutine(WaitForForestLeft());
                    correctLastFlg1 = true;
                } else {
                    goGalleryKingCard.SetActive(false);
                    StartCoroutine(WaitForForestRight());
                    return;
                }
                break;
            case 2:
                if (direction == "Right") {
                    StartCoroutine(WaitForForestRight());
                    correctLastFlg2 = true;
                } else {
                    StartCoroutine(WaitForForestLeft());
                    goGalleryKingCard.SetActive(false);
                    return;
                }
                break;
            case 3:
                if (direction == "Left") {
                    StartCoroutine(WaitForForestLeft());
                    // The card is shown only while iGalleryNo05 is 0. itemGet sets that key to 1
                    // when the card is collected, so it stops appearing.
                    if (PlayerPrefs.GetInt("iGalleryNo05") == 0) {
                        goGalleryKingCard.SetActive(true);
                    }
                    correctLastFlg3 = true;
                } else {
                    StartCoroutine(WaitForForestRight());
                    goGalleryKingCard.SetActive(false);
                    return;
                }
                break;
            case 4:
                if (direction == "Left") {
                    correctLastFlg4 = true;
                    correctLastRoot();
                } else {
                    StartCoroutine(WaitForForestRight());
                    return;
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Shows the black overlay and the right-walk object. Each tween is reset before it is enabled,
    /// so every tap replays it from the start. After 1.6 s both objects are hidden and bGbMngFlg is
    /// set back.
    /// </summary>
    IEnumerator WaitForForestRight()
    {
        GameinfoScript.bGbMngFlg = false;
        goDarkForestBlack.SetActive(true);
        goDarkForestRight.SetActive(true);
        twaDarkForestBlack.Reset();
        twpDarkForestRight.Reset();
        twaDarkForestBlack.enabled = true;
        twpDarkForestRight.enabled = true;

        //1.6秒止めて再生
        yield return new WaitForSeconds(1.6f);

        goDarkForestBlack.SetActive(false);
        goDarkForestRight.SetActive(false);
        GameinfoScript.bGbMngFlg = true;
    }

    /// <summary>
    /// The left-hand twin of WaitForForestRight, with the same 1.6 s timing and the same flag
    /// handling.
    /// </summary>
    IEnumerator WaitForForestLeft()
    {
        GameinfoScript.bGbMngFlg = false;
        goDarkForestBlack.SetActive(true);
        goDarkForestLeft.SetActive(true);
        twaDarkForestBlack.Reset();
        twpDarkForestLeft.Reset();
        twaDarkForestBlack.enabled = true;
        twpDarkForestLeft.enabled = true;

        //1.6秒止めて再生
        yield return new WaitForSeconds(1.6f);

        goDarkForestBlack.SetActive(false);
        goDarkForestLeft.SetActive(false);
        GameinfoScript.bGbMngFlg = true;
    }

    void zoomEndClick(String[] argumentArr)
    {
        audio.PlayOneShot(bgmCancel);

        int itemNo = int.Parse(argumentArr[0]);
        String zoomType = argumentArr[1];

        // The base zoom-end runs before the zoom objects are cleared and the item choice
        // background is turned off for itemNo.
        baseZoomEndClick(zoomType, itemNo);

        zmObjAllNoneActive();
        commentCler();

        chgItemChoiceBg(false, itemNo);
    }

    void itemGet(String itemType)
    {
        commentCler();

        baseZoomEndItemGet();

        int itemNo;
        // The king card always uses item number 0 with the card sound. Every other type takes its
        // number from itemGetNo.
        if (itemType == "GalleryKing") {
            itemNo = 0;
            audio.PlayOneShot(bgmCard);
        } else {
            itemNo = itemGetNo();
            audio.PlayOneShot(bgmItemGet);
        }

        baseItemGet(itemNo, itemType);

        switch (itemType)
        {
            case "GalleryKing":
                // Marks the card as collected, which is the key progressesForestLast checks before
                // showing the card again.
                PlayerPrefs.SetInt("iGalleryNo05", 1);
                goZmGalleryKing.SetActive(false);
                goGalleryKingCard.SetActive(false);
                break;
		}
    }

    /// <summary>
    /// Hides the zoom panel and the card zoom, clears bIsZoom, and destroys all zoom items. Both
    /// the zoom start and the zoom end call this.
    /// </summary>
    void zmObjAllNoneActive()
    {
        goPanelZoom.SetActive(false);
        goZmGalleryKing.SetActive(false);
        bIsZoom = false;
        destroyAllZmItem();
    }
}
