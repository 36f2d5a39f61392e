/*
 * Runs one room of a Unity puzzle scene. It switches between three in-room views and two scene
 * exits, and opens zoom panels and second-level zooms. It spawns zoom items and inventory icons
 * from Resources prefabs and plays the scripted tart, screw, shelf, tile, water and door
 * sequences. Progress lives in PlayerPrefs integer keys, usually 0 for untouched, 1 for taken or
 * done and 2 for used up; every zoom rebuild and view change reads these keys back to decide what
 * to show. Taps arrive as string arrays whose element 0 is an integer position and element 1 a
 * type name. The next tap is routed by rewriting functionName, intArgument and strArgument on the
 * text-tap and footer-exit GameButtonManagers. Coroutines clear GameinfoScript.bGbMngFlg while
 * they animate and set it back when done.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class View1 : ViewObj1
{
    /// <summary>
    /// Unity calls Awake on active objects before any Start, so objAwake here always runs before
    /// baseStart in Start.
    /// </summary>
    private void Awake()
    {
        this.objAwake();
    }

    /// <summary>
    /// Only acts when GameinfoScript.getAhelpShowFlg returns 0. In that case input is blocked for 3
    /// seconds, then help is shown and the black cover that Start switched on is hidden. For any
    /// other value the coroutine ends at once and changes nothing.
    /// </summary>
    private IEnumerator WaitForHelp()
    {
        if (GameinfoScript.getAhelpShowFlg() == 0)
        {
            // Cleared for the duration of the wait and restored before showHelp, the same bracket
            // that several coroutines in this class put around their animations.
            GameinfoScript.bGbMngFlg = false;
            yield return new WaitForSeconds(3);
            GameinfoScript.bGbMngFlg = true;
            showHelp();
            goBlackIn.SetActive(false);
        }
        yield break;
    }

    private void Start()
    {
        // baseStart runs first, so the cover, the help check and the starting view below all act
        // on a view the base has already set up.
        base.baseStart();
        this.goBlackIn.SetActive(true);
        // itemGet sets iGimmickNo1 to 1 when the blue key is taken and shelfOpen sets it to 2 when
        // the key is used. The delayed help is therefore scheduled only while that key is still
        // untouched.
        if (PlayerPrefs.GetInt("iGimmickNo1") == 0)
        {
            base.StartCoroutine(this.WaitForHelp());
        }
        // Picks the first view in priority order: a title-screen continue restores the saved view;
        // a pending ToHeartDoor request opens view 3; anything else opens view 1.
        if (GameinfoScript.bTitleContinueFlg)
        {
            this.viewSaveStart();
        }
        else if (PlayerPrefs.GetInt("ToHeartDoor") == 1)
        {
            // Cleared before switching, so the request is acted on once. A later normal Start then
            // falls through to view 1.
            PlayerPrefs.SetInt("ToHeartDoor", 0);
            this.footerViewChangeClick(3);
        }
        else
        {
            this.footerViewChangeClick(1);
        }
    }

    private void viewSaveStart()
    {
        // Cleared first so the continue path runs only once per title continue.
        GameinfoScript.bTitleContinueFlg = false;
        // The three checks pick the view saved under iNowViewNo. For example, a saved 2 calls
        // footerViewChangeClick(2). A value outside 1 to 3 switches no view at all.
        if (PlayerPrefs.GetInt("iNowViewNo") == 1)
        {
            this.footerViewChangeClick(1);
        }
        if (PlayerPrefs.GetInt("iNowViewNo") == 2)
        {
            this.footerViewChangeClick(2);
        }
        if (PlayerPrefs.GetInt("iNowViewNo") == 3)
        {
            this.footerViewChangeClick(3);
        }
    }

    private void dataset()
    {
        DebugDataSet.setDebugData();
    }

    private void Update()
    {
        // Time.deltaTime accumulates real frame time, so fBlinkTime counts seconds since the last
        // WaitForBlink began.
        this.fBlinkTime += Time.deltaTime;
        // WaitForBlink sets fBlinkTime to 0 in the same frame it is started, because a coroutine
        // runs synchronously up to its first yield. Each crossing of the threshold therefore
        // starts exactly one WaitForBlink.
        if (this.fClearBlinkTime < this.fBlinkTime)
        {
            base.StartCoroutine(this.WaitForBlink());
        }
    }

    /// <summary>
    /// Freezes the face animations, waits a random 5 to 15 seconds, then lets Blink restart them.
    /// Update keeps counting from 0 meanwhile. If fClearBlinkTime is shorter than the random wait,
    /// another WaitForBlink starts before this one reaches Blink.
    /// </summary>
    private IEnumerator WaitForBlink()
    {
        this.fBlinkTime = 0f;
        // Only faces currently active in the hierarchy are stopped. An inactive face keeps
        // whatever enabled state it had.
        if (this.goFace1.activeInHierarchy)
        {
            this.uisaFace1.enabled = false;
        }
        if (this.goFaceLarge1.activeInHierarchy)
        {
            this.uisaFaceLarge1.enabled = false;
        }
        // Both animations are reset whether or not their objects are active, so a face shown later
        // starts from its first frame.
        this.uisaFace1.Reset();
        this.uisaFaceLarge1.Reset();
        // Random.Range with float arguments can return either end, so the pause is anywhere from
        // 5.0 to 15.0 seconds.
        yield return new WaitForSeconds(UnityEngine.Random.Range(5f, 15f));
        this.Blink();
        yield break;
    }

    private void Blink()
    {
        // Re-enables only the faces active at this moment. A face that was inactive here stays
        // disabled until a later Blink finds it active.
        if (this.goFace1.activeInHierarchy)
        {
            this.uisaFace1.enabled = true;
        }
        if (this.goFaceLarge1.activeInHierarchy)
        {
            this.uisaFaceLarge1.enabled = true;
        }
    }

    /// <summary>
    /// Clears the character text and hides the two cutscene figures that WaitForEat shows. View
    /// changes, zoom changes and several puzzle actions call it so no earlier dialogue stays on
    /// screen.
    /// </summary>
    private void commentCler()
    {
        this.charTextReset();
        this.goAngryTrump.SetActive(false);
        this.goQueen.SetActive(false);
    }

    /// <summary>
    /// Numbers 1 to 3 switch between in-room views through the base and then re-hide or re-show
    /// objects whose puzzles are already solved. Numbers 4 and 11 leave the scene through the
    /// black-out coroutine. Any other number does nothing.
    /// </summary>
    private void footerViewChangeClick(int paramViewNumber)
    {
        if (paramViewNumber == 1)
        {
            this.baseFooterViewChangeClick(paramViewNumber);
            // The curtain object is hidden once iGimmickNo6 is 1 or 2, which itemGet sets to 1
            // when the cloth bar is taken.
            if (PlayerPrefs.GetInt("iGimmickNo6") == 1 || PlayerPrefs.GetInt("iGimmickNo6") == 2)
            {
                this.goCartain.SetActive(false);
            }
            this.commentCler();
        }
        else if (paramViewNumber == 2)
        {
            this.baseFooterViewChangeClick(paramViewNumber);
            // The blue key in the room is hidden once it has been taken (1) or used on the shelf
            // (2).
            if (PlayerPrefs.GetInt("iGimmickNo1") == 1 || PlayerPrefs.GetInt("iGimmickNo1") == 2)
            {
                this.goKeyBlue.SetActive(false);
            }
            // The closed box is hidden once iGimmickNo8 is 1 (box taken) or 2 (box used up when
            // the rabbit key is taken).
            if (PlayerPrefs.GetInt("iGimmickNo8") == 1 || PlayerPrefs.GetInt("iGimmickNo8") == 2)
            {
                this.goBoxClose.SetActive(false);
            }
            // The tart shows only at exactly 1. When WaitForEat sets 2 after the third bite, this
            // view hides it, as it does for 0.
            if (PlayerPrefs.GetInt("iGimmickNo58") == 1)
            {
                this.goTartOnTable.SetActive(true);
            }
            else
            {
                this.goTartOnTable.SetActive(false);
            }
            this.commentCler();
        }
        else if (paramViewNumber == 3)
        {
            this.baseFooterViewChangeClick(paramViewNumber);
            // The broken tile shows only once WaitForClashTile has written iGimmickNo40 = 1.
            if (PlayerPrefs.GetInt("iGimmickNo40") == 1)
            {
                this.goTileClash.SetActive(true);
            }
            else
            {
                this.goTileClash.SetActive(false);
            }
            this.commentCler();
        }
        else if (paramViewNumber == 4)
        {
            // The destination number is stored on the black-out's GameButtonManager before fading.
            // blackSkipTouch switches on the same two values, 4 and 11.
            this.goBlackOut.GetComponent<GameButtonManager>().intArgument = 4;
            base.StartCoroutine(this.WaitForBlackOut(4));
        }
        else if (paramViewNumber == 11)
        {
            this.goBlackOut.GetComponent<GameButtonManager>().intArgument = 11;
            base.StartCoroutine(this.WaitForBlackOut(11));
        }
    }

    private IEnumerator WaitForBlackOut(int paramViewNumber)
    {
        // The black-out is shown at once, and the scene load follows 0.3 seconds later. For 11,
        // ToHeartDoor is cleared just before MainScene5 is loaded.
        this.goBlackOut.SetActive(true);
        if (paramViewNumber == 4)
        {
            yield return new WaitForSeconds(0.3f);
            Application.LoadLevel("MainScene2");
        }

        if (paramViewNumber == 11)
        {
            yield return new WaitForSeconds(0.3f);
            PlayerPrefs.SetInt("ToHeartDoor", 0);
            Application.LoadLevel("MainScene5");
        }
        yield break;
    }

    /// <summary>
    /// Loads the destination straight away without the 0.3-second wait. Unlike WaitForBlackOut it
    /// leaves ToHeartDoor unchanged for 11. With the default 0 or any other value it loads nothing.
    /// </summary>
    private void blackSkipTouch(int paramViewNumber = 0)
    {
        if (paramViewNumber == 4)
        {
            Application.LoadLevel("MainScene2");
        }
        if (paramViewNumber == 11)
        {
            Application.LoadLevel("MainScene5");
        }
    }

    private void comment(string[] argumentArr)
    {
        // argumentArr[0] must be an integer string, because int.Parse throws FormatException
        // otherwise. Element 1 selects the message.
        int iNowViewNo = int.Parse(argumentArr[0]);
        string bgmFlg = argumentArr[1];
        this.goTextTap.SetActive(true);
        // Door keys get their own door sound, BoxClosePoint plays nothing, and every other key
        // plays the button sound.
        if (bgmFlg == "HeartDoor")
        {
            this.audio.PlayOneShot(this.bgmDoorClose2);
        }
        else if (bgmFlg == "RabbitDoor")
        {
            this.audio.PlayOneShot(this.bgmDoorClose1);
        }
        else if (bgmFlg != "BoxClosePoint")
        {
            this.audio.PlayOneShot(this.bgmButton);
        }

        // bIsText is set to true at the end of the first call and this class never sets it back to
        // false. Once it is set, only the tile and water actions below can still happen, and no
        // new message is shown.
        if (this.bIsText)
        {
            // The tile breaks only with the hammer selected and iGimmickNo40 not yet 1, so a
            // broken tile cannot be broken twice.
            if (bgmFlg == "Tile" && this.bItemChoiceHammerFlg && PlayerPrefs.GetInt("iGimmickNo40") != 1)
            {
                this.clashTile();
            }
            // Water is poured only with the bin selected, iGimmickNo41 still 0 (nothing poured
            // yet) and iGimmickNo39 already 1. Any other combination does nothing.
            if (bgmFlg == "Bin2Over" && this.bItemChoiceBinFlg && PlayerPrefs.GetInt("iGimmickNo41") == 0 && PlayerPrefs.GetInt("iGimmickNo39") == 1)
            {
                this.waterInHole();
            }
        }
        else if (!this.bIsText)
        {
            this.bIsText = true;
            // Each case sets the message sprite and face and points the next tap on gbmTextTap at
            // commentClerFooterChange. The argument passed there chooses which footer arrows come
            // back. For example, HeartDoor hides both arrows now and the next tap restores only
            // the right one.
            switch (bgmFlg)
            {
                case "BoxClosePoint":
                    // goZmBg2 is hidden because BoxClosePoint can reach here from
                    // zoomDoubleStartClick, which otherwise would have shown it.
                    this.goZmBg2.SetActive(false);
                    this.uisText.spriteName = "TextBase_word04";
                    this.faceChange(6);
                    //----footerChange
                    this.gbmTextTap.functionName = "commentClerFooterChange";
                    this.gbmTextTap.strArgument = "BothNone";
                    break;
                case "HeartDoor":
                    //----commentTextChange
                    this.goFooterBtnLeft.SetActive(false);
                    this.goFooterBtnRight.SetActive(false);
                    this.uisText.spriteName = "TextBase_word01";
                    this.faceChange(1);
                    //----footerChange
                    this.gbmTextTap.functionName = "commentClerFooterChange";
                    this.gbmTextTap.strArgument = "Right";
                    break;
                case "RabbitDoor":
                    //----commentTextChange
                    this.goFooterBtnLeft.SetActive(false);
                    this.goFooterBtnRight.SetActive(false);
                    this.uisText.spriteName = "TextBase_word01";
                    this.faceChange(1);
                    //----footerChange
                    this.gbmTextTap.functionName = "commentClerFooterChange";
                    this.gbmTextTap.strArgument = "Both";
                    break;
                case "Tile":
                    // With the hammer selected the tile breaks (if not already broken) and no
                    // message appears. Without it, a message is shown and both footer arrows stay
                    // hidden after the tap.
                    if (this.bItemChoiceHammerFlg)
                    {
                        if (PlayerPrefs.GetInt("iGimmickNo40") != 1)
                        {
                            this.clashTile();
                        }
                    }
                    else
                    {
                        this.uisText.spriteName = "TextBase_word06";
                        this.faceChange(5);
                        //----footerChange
                        this.goFooterBtnLeft.SetActive(false);
                        this.goFooterBtnRight.SetActive(false);
                        this.gbmTextTap.functionName = "commentClerFooterChange";
                        this.gbmTextTap.strArgument = "BothNone";
                    }
                    break;
                case "Bin2Over":
                    // With the bin selected but the conditions unmet, this case shows nothing.
                    // Without the bin selected it shows a message.
                    if (this.bItemChoiceBinFlg)
                    {
                        if (PlayerPrefs.GetInt("iGimmickNo39") == 1 && PlayerPrefs.GetInt("iGimmickNo41") == 0)
                        {
                            this.waterInHole();
                        }
                    }
                    else
                    {
                        this.uisText.spriteName = "TextBase_word04";
                        this.faceChange(6);
                        //----footerChange
                        this.gbmTextTap.functionName = "commentClerFooterChange";
                        this.gbmTextTap.strArgument = "BothNone";
                    }
                    break;
            }
        }
    }

    private void longComment(string textype)
    {
        this.audio.PlayOneShot(this.bgmButton);
        switch (textype)
        {
            case "alice":

                break;
        }
    }

    /// <summary>
    /// This is the method the text-tap button calls after a message. Left, Right and Both re-enable
    /// the named footer arrows; BothNone hides both. Any other string leaves the arrows as they
    /// are, and in every case the comment is cleared afterwards.
    /// </summary>
    private void commentClerFooterChange(string footerBtn)
    {
        this.audio.PlayOneShot(this.bgmZoom);
        if (footerBtn == "Left")
        {
            this.goFooterBtnLeft.SetActive(true);
        }
        else if (footerBtn == "Right")
        {
            this.goFooterBtnRight.SetActive(true);
        }
        else if (footerBtn == "Both")
        {
            this.goFooterBtnLeft.SetActive(true);
            this.goFooterBtnRight.SetActive(true);
        }
        else if (footerBtn == "BothNone")
        {
            this.goFooterBtnLeft.SetActive(false);
            this.goFooterBtnRight.SetActive(false);
        }
        this.commentCler();
    }

    private void screwRemove(string screw)
    {
        // With the driver selected, the named screw starts its removal animation unless its key
        // (iGimmickNo5 for right, iGimmickNo4 for left) is already 1. An already removed screw
        // does nothing, and so does any screw name other than right or left.
        if (this.bItemChoiceDriverFlg)
        {
            if (screw == "right")
            {
                if (PlayerPrefs.GetInt("iGimmickNo5") != 1)
                {
                    base.StartCoroutine(this.screwRightWait());
                }
            }
            else if (screw == "left" && PlayerPrefs.GetInt("iGimmickNo4") != 1)
            {
                base.StartCoroutine(this.screwLeftWait());
            }
        }
        else
        {
            this.audio.PlayOneShot(this.bgmButton);
            // Without the driver, the message appears while at least one screw remains. Once both
            // are 1, only the button sound plays.
            if (PlayerPrefs.GetInt("iGimmickNo5") != 1 || PlayerPrefs.GetInt("iGimmickNo4") != 1)
            {
                this.uisText.spriteName = "TextBase_word02";
                this.goTextTap.SetActive(true);
                this.gbmTextTap.functionName = "commentClerFooterChange";
                this.gbmTextTap.strArgument = "BothNone";
                this.faceChange(1);
            }
        }
    }

    /// <summary>
    /// The right screw fades through its TweenAlpha for 1 second while input is blocked, and is
    /// then hidden and recorded as removed. If the left screw was already out, this is the second
    /// screw, so the right curtain starts to shake.
    /// </summary>
    private IEnumerator screwRightWait()
    {
        this.audio.PlayOneShot(this.bgmScrew);
        GameinfoScript.bGbMngFlg = false;
        this.goZmRightCartainScrew.GetComponent<TweenAlpha>().enabled = true;
        yield return new WaitForSeconds(1);
        this.goZmRightCartainScrew.SetActive(false);
        GameinfoScript.bGbMngFlg = true;
        PlayerPrefs.SetInt("iGimmickNo5", 1);
        if (PlayerPrefs.GetInt("iGimmickNo4") == 1)
        {
            // A looping ShakePosition keeps running until stopped, so the curtain keeps trembling
            // for as long as the object lives. The 0.005 is the vertical shake amount.
            iTween.ShakePosition(this.goZmRightCartainInZm, iTween.Hash(new object[] { "y", 0.005f, "looptype", iTween.LoopType.loop }));
        }
    }

    /// <summary>
    /// Mirror of screwRightWait for the left side. Whichever screw is removed second starts the
    /// shake on its own curtain object.
    /// </summary>
    private IEnumerator screwLeftWait()
    {
        this.audio.PlayOneShot(this.bgmScrew);
        GameinfoScript.bGbMngFlg = false;
        this.goZmLeftCartainScrew.GetComponent<TweenAlpha>().enabled = true;
        yield return new WaitForSeconds(1);
        this.goZmLeftCartainScrew.SetActive(false);
        GameinfoScript.bGbMngFlg = true;
        PlayerPrefs.SetInt("iGimmickNo4", 1);
        if (PlayerPrefs.GetInt("iGimmickNo5") == 1)
        {
            iTween.ShakePosition(this.goZmLeftCartainInZm, iTween.Hash(new object[] { "y", 0.005f, "looptype", iTween.LoopType.loop }));
        }
    }

    private void shelfOpen(string color)
    {
        // The comment is cleared before any branch, so an earlier message never stays under the
        // shelf animation.
        this.commentCler();
        if (color == "blue")
        {
            // State 2 means the blue shelf was unlocked before. The door is reopened without the
            // key animation, and the driver inside appears only while iGimmickNo3 is still 0 (not
            // taken). The touch area's collider is switched off so the open door no longer
            // triggers shelfOpen.
            if (PlayerPrefs.GetInt("iGimmickNo1") == 2)
            {
                this.audio.PlayOneShot(this.bgmShelfOpen);
                if (PlayerPrefs.GetInt("iGimmickNo3") == 0)
                {
                    this.goZmDriverInBlueOpen.SetActive(true);
                }
                else
                {
                    this.goZmDriverInBlueOpen.SetActive(false);
                }
                this.goZmBlueOpen.SetActive(true);
                this.goZmBlueTouch.GetComponent<BoxCollider>().enabled = false;
            }
            else if (this.bItemChoiceKeyBlueFlg)
            {
                // Progress is written and the key icon used up before the 1.2-second animation.
                // The shelf therefore counts as open even if the player leaves during it.
                PlayerPrefs.SetInt("iGimmickNo2", 1);
                this.costItemIcon(this.goIconKeyBlue, this.gbmIconKeyBlue);
                PlayerPrefs.SetInt("iGimmickNo1", 2);
                base.StartCoroutine(this.waitForShelfOpen(color));
            }
            else if (PlayerPrefs.GetInt("iGimmickNo2") != 1)
            {
                this.audio.PlayOneShot(this.bgmWood);
                this.uisText.spriteName = "TextBase_word01";
                this.goTextTap.SetActive(true);
                this.gbmTextTap.functionName = "commentClerFooterChange";
                this.gbmTextTap.strArgument = "BothNone";
                this.faceChange(1);
            }
        }
        else if (color == "yellow")
        {
            // The yellow shelf follows the same pattern keyed on iGimmickNo36. Here the key icon
            // and state 2 are written inside waitForShelfOpen instead of before it.
            if (PlayerPrefs.GetInt("iGimmickNo36") == 2)
            {
                this.audio.PlayOneShot(this.bgmShelfOpen);
                if (PlayerPrefs.GetInt("iGimmickNo37") == 0)
                {
                    this.goZmHammerInYellowOpen.SetActive(true);
                }
                else
                {
                    this.goZmHammerInYellowOpen.SetActive(false);
                }
                this.goZmYellowOpen.SetActive(true);
                this.goZmYellowTouch.GetComponent<BoxCollider>().enabled = false;
            }
            else if (this.bItemChoiceKeyYellowFlg)
            {
                base.StartCoroutine(this.waitForShelfOpen(color));
            }
            else if (PlayerPrefs.GetInt("iGimmickNo37") == 0)
            {
                this.audio.PlayOneShot(this.bgmWood);
                this.uisText.spriteName = "TextBase_word01";
                this.goTextTap.SetActive(true);
                this.gbmTextTap.functionName = "commentClerFooterChange";
                this.gbmTextTap.strArgument = "BothNone";
                this.faceChange(1);
            }
        }
    }

    /// <summary>
    /// Input is blocked for about 1.2 seconds: 1 second of key sound, then the opening sound and
    /// 0.2 seconds more before the open door appears.
    /// </summary>
    private IEnumerator waitForShelfOpen(string color)
    {
        GameinfoScript.bGbMngFlg = false;
        this.audio.PlayOneShot(this.bgmDoorKeyOpen);
        yield return new WaitForSeconds(1);
        this.audio.PlayOneShot(this.bgmShelfOpen);
        yield return new WaitForSeconds(0.2f);
        if (color == "blue")
        {
            // The driver shows inside the opened blue shelf unless it was already taken
            // (iGimmickNo3 = 1).
            if (PlayerPrefs.GetInt("iGimmickNo3") == 1)
            {
                this.goZmDriverInBlueOpen.SetActive(false);
            }
            else
            {
                this.goZmDriverInBlueOpen.SetActive(true);
            }
            this.goZmBlueOpen.SetActive(true);
            this.goZmBlueTouch.GetComponent<BoxCollider>().enabled = false;
        }
        else if (color == "yellow")
        {
            // If the hammer is already taken, only the hammer object is hidden, and the yellow key
            // is neither used up nor iGimmickNo36 changed. Otherwise the shelf is marked 2, the
            // yellow key icon is used up, and the hammer appears.
            if (PlayerPrefs.GetInt("iGimmickNo37") == 1)
            {
                this.goZmHammerInYellowOpen.SetActive(false);
            }
            else
            {
                PlayerPrefs.SetInt("iGimmickNo36", 2);
                this.costItemIcon(this.goIconKeyYellow, this.gbmIconKeyYellow);
                this.goZmHammerInYellowOpen.SetActive(true);
            }
            this.goZmYellowOpen.SetActive(true);
            this.goZmYellowTouch.GetComponent<BoxCollider>().enabled = false;
        }
        GameinfoScript.bGbMngFlg = true;
        yield break;
    }

    /// <summary>
    /// itemNo is the zoom position. 0 is used for an internal redraw after an item is taken, and in
    /// that case no zoom sound plays.
    /// </summary>
    private void zoomStartClick(string[] argumentArr)
    {
        // argumentArr[0] must parse as an integer. Element 1 is the zoom type that picks the case
        // below.
        int itemNo = int.Parse(argumentArr[0]);
        string instantItemPrf = argumentArr[1];
        if (itemNo != 0)
        {
            this.audio.PlayOneShot(this.bgmZoom);
        }
        this.commentCler();
        // Every fixed zoom object is switched off and spawned zoom items are destroyed first. Each
        // case below then only turns on what its own zoom shows.
        this.zmObjAllNoneActive();
        base.baseZoomStartClick(instantItemPrf, itemNo);
        switch (instantItemPrf)
        {
            case "Table":
                this.goZmTable.SetActive(true);
                // iGimmickNo58 at 1 or 2 means the tart is on the table, and at 2 it has been
                // eaten. Anything else shows the plain table, where the blue key lies until it is
                // taken.
                if (PlayerPrefs.GetInt("iGimmickNo58") == 1 || PlayerPrefs.GetInt("iGimmickNo58") == 2)
                {
                    // The dish tap count restarts every time this zoom opens, so the six taps in
                    // dishTouch must happen within one visit.
                    this.iDishTouchNo = 0;
                    this.goZmTartBase.SetActive(true);
                    this.goZmDish.SetActive(true);
                    this.goZmDishChange.SetActive(false);
                    // For an eaten tart the tart base stops taking taps and the last tart stage
                    // (goZmTart4) is shown. In both tart states the dish takes taps only after the
                    // Alice key has been taken (iGimmickNo59 not 0).
                    if (PlayerPrefs.GetInt("iGimmickNo58") == 2)
                    {
                        this.goZmTartBase.GetComponent<BoxCollider>().enabled = false;
                        if (PlayerPrefs.GetInt("iGimmickNo59") == 0)
                        {
                            this.goZmDish.GetComponent<BoxCollider>().enabled = false;
                        }
                        else
                        {
                            this.goZmDish.GetComponent<BoxCollider>().enabled = true;
                        }
                        this.goZmTart1.SetActive(false);
                        this.goZmTart2.SetActive(false);
                        this.goZmTart3.SetActive(false);
                        this.goZmTart4.SetActive(true);
                    }
                    else
                    {
                        this.goZmTartBase.GetComponent<BoxCollider>().enabled = true;
                        if (PlayerPrefs.GetInt("iGimmickNo59") == 0)
                        {
                            this.goZmDish.GetComponent<BoxCollider>().enabled = false;
                        }
                        else
                        {
                            this.goZmDish.GetComponent<BoxCollider>().enabled = true;
                        }
                        // The uneaten stage comes from iTartTouchNo: 1 shows goZmTart2, 2 shows
                        // goZmTart3, and 3 shows goZmTart4. At 0 no case matches and the tart
                        // objects keep their previous state.
                        switch (this.iTartTouchNo)
                        {
                            case 1:
                                this.goZmTart1.SetActive(false);
                                this.goZmTart2.SetActive(true);
                                this.goZmTart3.SetActive(false);
                                this.goZmTart4.SetActive(false);
                                break;
                            case 2:
                                this.goZmTart1.SetActive(false);
                                this.goZmTart2.SetActive(false);
                                this.goZmTart3.SetActive(true);
                                this.goZmTart4.SetActive(false);
                                break;
                            case 3:
                                this.goZmTart1.SetActive(false);
                                this.goZmTart2.SetActive(false);
                                this.goZmTart3.SetActive(false);
                                this.goZmTart4.SetActive(true);
                                break;
                        }
                    }
                    if (PlayerPrefs.GetInt("iGimmickNo59") == 0)
                    {
                        this.goZmKeyAliceOnTable.SetActive(true);
                    }
                    else
                    {
                        this.goZmKeyAliceOnTable.SetActive(false);
                    }
                    // The gallery card stays on the table until itemGet writes iGalleryNo06 = 1.
                    if (PlayerPrefs.GetInt("iGalleryNo06") == 1)
                    {
                        this.goZmGalleryQueenOnTable.SetActive(false);
                    }
                    else
                    {
                        this.goZmGalleryQueenOnTable.SetActive(true);
                    }
                }
                else
                {
                    this.goZmTartBase.SetActive(false);
                    this.goZmDish.SetActive(false);
                    this.goZmDishChange.SetActive(false);
                    this.goZmGalleryQueenOnTable.SetActive(false);
                    // The blue key lies on the table only while iGimmickNo1 is neither 1 (taken)
                    // nor 2 (used).
                    if (PlayerPrefs.GetInt("iGimmickNo1") == 1 || PlayerPrefs.GetInt("iGimmickNo1") == 2)
                    {
                        this.goZmKeyBlueOnTable.SetActive(false);
                    }
                    else
                    {
                        this.goZmKeyBlueOnTable.SetActive(true);
                    }
                }
                break;
            case "LeftCartain":
                // The flag records which curtain zoom is open. zoomDoubleEndClick and the ClothBar
                // case of itemGet use it to return to the same curtain.
                this.bLeftCartainTouchFlg = true;
                this.goZmLeftCartain.SetActive(true);
                this.goZmLeftCartainInZm.SetActive(true);
                // The screw shows until the left screw is removed (iGimmickNo4 = 1). After that,
                // the curtain itself is hidden once the cloth bar has been taken (iGimmickNo6 is 1
                // or 2).
                if (PlayerPrefs.GetInt("iGimmickNo4") == 1)
                {
                    this.goZmLeftCartainScrew.SetActive(false);
                    if (PlayerPrefs.GetInt("iGimmickNo6") == 1 || PlayerPrefs.GetInt("iGimmickNo6") == 2)
                    {
                        this.goZmLeftCartainInZm.SetActive(false);
                    }
                }
                else
                {
                    this.goZmLeftCartainScrew.SetActive(true);
                    if (PlayerPrefs.GetInt("iGimmickNo4") == 1 && PlayerPrefs.GetInt("iGimmickNo5") == 1)
                    {
                        iTween.ShakePosition(this.goZmLeftCartainInZm, iTween.Hash(new object[] { "y", 0.005f, "looptype", iTween.LoopType.loop }));
                    }
                }
                break;
            case "RightCartain":
                // Right-side mirror of the LeftCartain case, keyed on iGimmickNo5 for its screw.
                this.bRightCartainTouchFlg = true;
                this.goZmRightCartain.SetActive(true);
                this.goZmRightCartainInZm.SetActive(true);
                if (PlayerPrefs.GetInt("iGimmickNo5") == 1)
                {
                    this.goZmRightCartainScrew.SetActive(false);
                    if (PlayerPrefs.GetInt("iGimmickNo6") == 1 || PlayerPrefs.GetInt("iGimmickNo6") == 2)
                    {
                        this.goZmRightCartainInZm.SetActive(false);
                    }
                }
                else
                {
                    this.goZmRightCartainScrew.SetActive(true);
                    if (PlayerPrefs.GetInt("iGimmickNo4") == 1 && PlayerPrefs.GetInt("iGimmickNo5") == 1)
                    {
                        iTween.ShakePosition(this.goZmRightCartainInZm, iTween.Hash(new object[] { "y", 0.005f, "looptype", iTween.LoopType.loop }));
                    }
                }
                break;
            case "Shelf":
                // shelfOpen disables these colliders when a door opens, so they are re-armed on
                // each visit. An already unlocked door reappears only when its touch area is
                // tapped and shelfOpen finds state 2.
                this.goZmBlueTouch.GetComponent<BoxCollider>().enabled = true;
                this.goZmYellowTouch.GetComponent<BoxCollider>().enabled = true;
                this.goZmShelf.SetActive(true);
                break;
            case "Tile":
                this.goZmTile.SetActive(true);
                this.goZmTileCoverBase.SetActive(true);
                // The tile cover stays closed until WaitForClashTile writes iGimmickNo40 = 1.
                // After that, the bin frames show the water stage.
                if (PlayerPrefs.GetInt("iGimmickNo40") != 1)
                {
                    this.goZmTileCoverClose.SetActive(true);
                    this.goZmTileCoverOpen.SetActive(false);
                }
                else
                {
                    this.goZmTileCoverClose.SetActive(false);
                    this.goZmTileCoverOpen.SetActive(true);
                    // Frame choice, for example: if nothing is poured (41 = 0), only goBin1 shows.
                    // If water is poured but the bin is not yet taken (41 = 1, 42 = 0), goBin4 and
                    // goBin5 show. After the bin is taken, only the little water shows when
                    // iGimmickNo44 is 1, and only goBin5 shows otherwise.
                    if (PlayerPrefs.GetInt("iGimmickNo41") == 1)
                    {
                        if (PlayerPrefs.GetInt("iGimmickNo42") == 0)
                        {
                            Debug.Log("waterIn");
                            this.goBin1.SetActive(false);
                            this.goBin2.SetActive(false);
                            this.goBin3.SetActive(false);
                            this.goBin4.SetActive(true);
                            this.goBin5.SetActive(true);
                        }
                        else if (PlayerPrefs.GetInt("iGimmickNo42") == 1 || PlayerPrefs.GetInt("iGimmickNo42") == 2)
                        {
                            if (PlayerPrefs.GetInt("iGimmickNo44") == 1)
                            {
                                this.goBin1.SetActive(false);
                                this.goBin2.SetActive(false);
                                this.goBin3.SetActive(false);
                                this.goBin4.SetActive(false);
                                this.goBin5.SetActive(false);
                                this.golittleWater.SetActive(true);
                            }
                            else
                            {
                                this.goBin1.SetActive(false);
                                this.goBin2.SetActive(false);
                                this.goBin3.SetActive(false);
                                this.goBin4.SetActive(false);
                                this.goBin5.SetActive(true);
                                this.golittleWater.SetActive(false);
                            }
                        }
                    }
                    else
                    {
                        this.goBin1.SetActive(true);
                        this.goBin2.SetActive(false);
                        this.goBin3.SetActive(false);
                        this.goBin4.SetActive(false);
                        this.goBin5.SetActive(false);
                    }
                }
                break;
            case "Top":
                this.goZmShelfTop.SetActive(true);
                if (PlayerPrefs.GetInt("iGimmickNo8") == 1 || PlayerPrefs.GetInt("iGimmickNo8") == 2)
                {
                    this.goZmBoxOnShelf.SetActive(false);
                }
                else
                {
                    this.goZmBoxOnShelf.SetActive(true);
                }
                break;
            case "KeyBlue":
                this.goZmItemBase.SetActive(true);
                // Resources.Load returns null for a missing path, and Instantiate then throws, so
                // each prefab path here must exist under a Resources folder.
                this.goZmItemKeyBlue = Instantiate(Resources.Load("Prefabs/ZmItems/Item_ZmKeyBlue")) as GameObject;
                base.instantZmItemStateChange(this.goZmItemKeyBlue);
                // The description and face appear only when the blue key is in the held state 1.
                if (PlayerPrefs.GetInt("iGimmickNo1") == 1)
                {
                    this.uisText.spriteName = "TextItem_KeyBlue";
                    this.goTextTap.SetActive(false);
                    this.faceChange(1);
                }
                break;
            case "Bar":
                this.goZmItemBase.SetActive(true);
                this.goZmItemBar = Instantiate(Resources.Load("Prefabs/ZmItems/Item_ZmBar")) as GameObject;
                base.instantZmItemStateChange(this.goZmItemBar);
                // After the bar is taken (iGimmickNo7 = 1) its zoom copy stops taking taps. Before
                // that, leaving this zoom goes through zmItemBarOff instead of the plain exit.
                if (PlayerPrefs.GetInt("iGimmickNo7") == 1)
                {
                    this.goZmItemBar.GetComponent<BoxCollider>().enabled = false;
                }
                else
                {
                    this.goZmItemBar.GetComponent<BoxCollider>().enabled = true;
                    this.gbmFooterZmOutBtn.functionName = "zmItemBarOff";
                }
                this.uisText.spriteName = "TextItem_bar";
                this.goTextTap.SetActive(false);
                this.faceChange(2);
                break;
            case "BoxClose":
                this.goZmItemBase.SetActive(true);
                // The open box with the rabbit key shows once the lock is solved (iGimmickNo9 = 1)
                // and the key is not yet taken. The closed box, which opens zoomBox on tap, shows
                // while the box is held, unsolved and its key not taken. Otherwise nothing is
                // spawned.
                if (PlayerPrefs.GetInt("iGimmickNo9") == 1 && PlayerPrefs.GetInt("iGimmickNo10") != 1)
                {
                    this.goZmItemBoxOpen = Instantiate(Resources.Load("Prefabs/ZmItems/Item_ZmBoxOpen")) as GameObject;
                    base.instantZmItemStateChange(this.goZmItemBoxOpen);
                    this.goZmItemBoxOpen.transform.FindChild("Item_ZmRabbitKeyInBox").gameObject.SetActive(true);
                    this.uisText.spriteName = "TextItem_KeyRabbit";
                    this.goTextTap.SetActive(false);
                    this.faceChange(2);
                }
                else if (PlayerPrefs.GetInt("iGimmickNo8") == 1 && PlayerPrefs.GetInt("iGimmickNo10") != 1 && PlayerPrefs.GetInt("iGimmickNo9") != 1)
                {
                    this.goZmItemBoxClose = Instantiate(Resources.Load("Prefabs/ZmItems/Item_ZmBoxClose")) as GameObject;
                    base.instantZmItemStateChange(this.goZmItemBoxClose);
                    this.goZmItemBoxClose.GetComponent<BoxCollider>().enabled = true;
                    this.goZmItemBoxClose.GetComponent<GameButtonManager>().functionName = "zoomBox";
                    this.uisText.spriteName = "TextItem_Box";
                    this.goTextTap.SetActive(false);
                    this.faceChange(2);
                }
                break;
            case "KeyRabbit":
                this.goZmItemBase.SetActive(true);
                this.goZmItemKeyRabbit = Instantiate(Resources.Load("Prefabs/ZmItems/Item_ZmKeyRabbit")) as GameObject;
                base.instantZmItemStateChange(this.goZmItemKeyRabbit);
                // The rabbit key's description appears only while it is held (iGimmickNo10 = 1).
                if (PlayerPrefs.GetInt("iGimmickNo10") == 1)
                {
                    this.uisText.spriteName = "TextItem_KeyRabbit";
                    this.goTextTap.SetActive(false);
                    this.faceChange(2);
                }
                break;
            case "Tart":
                this.goZmTartBase.SetActive(true);
                this.goZmTart1.SetActive(true);
                // The first tart stage shows by default and is swapped for the last stage once
                // iGimmickNo58 is 2.
                if (PlayerPrefs.GetInt("iGimmickNo58") == 2)
                {
                    this.goZmTart1.SetActive(false);
                    this.goZmTart4.SetActive(true);
                }
                this.goZmTable.SetActive(true);
                break;
        }
    }

    private void eatTart()
    {
        // The counter is incremented before the switch, so the first bite plays step 1. From the
        // fourth tap on, only the sound plays and the counter keeps growing, since this class
        // never resets it.
        this.audio.PlayOneShot(this.bgmMog);
        this.iTartTouchNo++;
        switch (this.iTartTouchNo)
        {
            case 1:
                base.StartCoroutine(this.WaitForEat(this.iTartTouchNo));
                break;
            case 2:
                base.StartCoroutine(this.WaitForEat(this.iTartTouchNo));
                break;
            case 3:
                base.StartCoroutine(this.WaitForEat(this.iTartTouchNo));
                break;
        }
    }

    /// <summary>
    /// Input is blocked throughout. Each bite fades the current tart stage for 0.3 seconds and
    /// swaps in the next. The third bite marks the tart eaten and plays the cutscene, which holds
    /// input for about 9.6 seconds (0.3 + 3.3 + 2 + 2 + 2) before countDownStart.
    /// </summary>
    private IEnumerator WaitForEat(int iTartTouchNo)
    {
        GameinfoScript.bGbMngFlg = false;
        // All three fades are rewound first, so the stage that becomes active next starts its
        // TweenAlpha from the beginning.
        this.goZmTart1.GetComponent<TweenAlpha>().Reset();
        this.goZmTart2.GetComponent<TweenAlpha>().Reset();
        this.goZmTart3.GetComponent<TweenAlpha>().Reset();
        switch (iTartTouchNo)
        {
            case 1:
                this.goZmTart1.GetComponent<TweenAlpha>().enabled = true;
                yield return new WaitForSeconds(0.3f);
                this.goZmTart1.SetActive(false);
                this.goZmTart2.SetActive(true);
                break;
            case 2:
                this.goZmTart2.GetComponent<TweenAlpha>().enabled = true;
                yield return new WaitForSeconds(0.3f);
                this.goZmTart2.SetActive(false);
                this.goZmTart3.SetActive(true);
                break;
            case 3:
                this.goZmTart3.GetComponent<TweenAlpha>().enabled = true;
                yield return new WaitForSeconds(0.3f);
                this.goZmTart3.SetActive(false);
                this.goZmTart4.SetActive(true);
                PlayerPrefs.SetInt("iGimmickNo58", 2);
                // The room's looping audio is stopped and the header and footer controls are
                // hidden before the alarm, so the player cannot leave during the cutscene.
                this.goPanel.audio.Stop();
                this.goRed.SetActive(true);
                this.goHeaderHint.SetActive(false);
                this.goHeaderHelp.SetActive(false);
                this.goHeaderHome.SetActive(false);
                this.goFooterBtnLeft.SetActive(false);
                this.goFooterBtnRight.SetActive(false);
                this.goFooterZmOutBtn.SetActive(false);
                this.audio.PlayOneShot(this.bgmAlarm);
                yield return new WaitForSeconds(3.3f);
                // After the alarm the panel's AudioSource is switched to the run music and set to
                // loop. The three dialogue lines follow, 2 seconds each.
                this.goPanel.audio.clip = this.bgmRunBGM;
                this.goPanel.audio.playOnAwake = true;
                this.goPanel.audio.loop = true;
                this.goPanel.audio.Play();
                this.goTextAll.SetActive(true);
                this.goAngryTrump.SetActive(true);
                this.goTextBase.SetActive(true);
                this.goNameBase.SetActive(true);
                this.goNameText.SetActive(true);
                this.goTextTap.SetActive(false);
                this.goText.SetActive(true);
                this.uisNameText.spriteName = "Chara_NameTrump";
                this.uisText.spriteName = "Chara_Text28";
                yield return new WaitForSeconds(2);
                this.goAngryTrump.SetActive(false);
                this.goQueen.SetActive(true);
                this.uisNameText.spriteName = "Chara_NameQueen";
                this.uisText.spriteName = "Chara_Text29";
                yield return new WaitForSeconds(2);
                // A single half-second vertical shake of the large character, with no loop, so it
                // stops by itself.
                iTween.ShakePosition(this.goCharaLarge, iTween.Hash(new object[] { "y", 0.03, "time", 0.5f }));
                this.goQueen.SetActive(false);
                this.largeFaceChange(6);
                this.uisNameText.spriteName = "Chara_NameAlice";
                this.uisText.spriteName = "Chara_Text30";
                yield return new WaitForSeconds(2);
                this.commentCler();
                this.goFooterZmOutBtn.SetActive(true);
                // The zoom exit comes back, and the tart base stops taking taps so no more bites
                // can start.
                this.goZmTartBase.GetComponent<BoxCollider>().enabled = false;
                countDownStart();
                break;
        }
        GameinfoScript.bGbMngFlg = true;
        yield break;
    }

    private void dishTouch()
    {
        // Taps 1 to 5 only play a sound. The sixth tap swaps the dish for its changed version and
        // disables the tart base collider; later taps do nothing. The count restarts when the
        // Table zoom reopens.
        this.iDishTouchNo++;
        switch (this.iDishTouchNo)
        {
            case 1:
                this.audio.PlayOneShot(this.bgmBinOpen);
                break;
            case 2:
                this.audio.PlayOneShot(this.bgmBinOpen);
                break;
            case 3:
                this.audio.PlayOneShot(this.bgmBinOpen);
                break;
            case 4:
                this.audio.PlayOneShot(this.bgmBinOpen);
                break;
            case 5:
                this.audio.PlayOneShot(this.bgmBinOpen);
                break;
            case 6:
                this.audio.PlayOneShot(this.bgmItemGet);
                this.goZmDish.SetActive(false);
                this.goZmDishChange.SetActive(true);
                this.goZmTartBase.GetComponent<BoxCollider>().enabled = false;
                break;
        }
    }

    private void zoomBox()
    {
        this.audio.PlayOneShot(this.bgmZoom);
        // The closed box is destroyed before the zoomed box is created, so only one box item
        // exists at a time.
        Destroy(this.goZmItemBoxClose);
        this.goZmItemBoxZoom = Instantiate(Resources.Load("Prefabs/ZmItems/Item_ZmBoxZoom")) as GameObject;
        base.instantZmItemStateChange(this.goZmItemBoxZoom);
        // The four dial sprites are found by child path Number/1 to Number/4. A missing child
        // makes FindChild return null, and .gameObject then throws.
        this.goZmBoxNo1 = this.goZmItemBoxZoom.transform.FindChild("Number/1").gameObject;
        this.goZmBoxNo2 = this.goZmItemBoxZoom.transform.FindChild("Number/2").gameObject;
        this.goZmBoxNo3 = this.goZmItemBoxZoom.transform.FindChild("Number/3").gameObject;
        this.goZmBoxNo4 = this.goZmItemBoxZoom.transform.FindChild("Number/4").gameObject;
        this.uisZmBoxNo1 = this.goZmBoxNo1.GetComponent<UISprite>();
        this.uisZmBoxNo2 = this.goZmBoxNo2.GetComponent<UISprite>();
        this.uisZmBoxNo3 = this.goZmBoxNo3.GetComponent<UISprite>();
        this.uisZmBoxNo4 = this.goZmBoxNo4.GetComponent<UISprite>();
        // Each dial shows NumberPurple plus its current value. For example, a dial at 3 shows
        // NumberPurple3. The values live in fields, so dials keep their positions between visits.
        this.uisZmBoxNo1.spriteName = "NumberPurple" + this.iLockPanelInput1.ToString();
        this.uisZmBoxNo2.spriteName = "NumberPurple" + this.iLockPanelInput2.ToString();
        this.uisZmBoxNo3.spriteName = "NumberPurple" + this.iLockPanelInput3.ToString();
        this.uisZmBoxNo4.spriteName = "NumberPurple" + this.iLockPanelInput4.ToString();
    }

    private void zmItemBarOff()
    {
        this.audio.PlayOneShot(this.bgmZoom);
        // The selection background at the cloth bar icon's slot is cleared, and the zoom reopens
        // at that slot. zoomStartClick has no ClothBar case, so only its shared steps and
        // baseZoomStartClick run.
        base.chgItemChoiceBg(false, this.gbmIconClothBar.intArgument);
        this.zoomStartClick(new string[] { this.gbmIconClothBar.intArgument.ToString(), "ClothBar" });
    }

    private void openRabbitDoor()
    {
        // State 2 means the rabbit door was already unlocked, so the scene changes straight to
        // MainScene2. With the rabbit key selected, the unlocking sequence runs; otherwise the
        // locked-door message is shown.
        if (PlayerPrefs.GetInt("iGimmickNo10") == 2)
        {
            this.audio.PlayOneShot(this.bgmDoorOpen1);
            this.footerViewChangeClick(4);
        }
        else if (this.bItemChoiceKeyRabbitFlg)
        {
            base.StartCoroutine(this.RabbitDoorOpen());
        }
        else
        {
            this.comment(new string[]
        {
            "0",
            "RabbitDoor"
        });
        }
    }

    /// <summary>
    /// The footer arrows are hidden for about 2.3 seconds of sound and message. Then the key is
    /// used up and iGimmickNo10 is set to 2, so later taps on the door take the first branch of
    /// openRabbitDoor.
    /// </summary>
    private IEnumerator RabbitDoorOpen()
    {
        this.audio.PlayOneShot(this.bgmDoorKeyOpen);
        this.goFooterBtnLeft.SetActive(false);
        this.goFooterBtnRight.SetActive(false);
        yield return new WaitForSeconds(0.3f);
        this.audio.PlayOneShot(this.bgmDoorOpen1);
        this.uisText.spriteName = "TextBase_word05";
        this.faceChange(2);
        yield return new WaitForSeconds(2);
        PlayerPrefs.SetInt("iGimmickNo11", 1);
        this.costItemIcon(this.goIconKeyRabbit, this.gbmIconKeyRabbit);
        PlayerPrefs.SetInt("iGimmickNo10", 2);
        this.footerViewChangeClick(4);
        yield break;
    }

    private void openHeartDoor()
    {
        this.commentCler();
        // iGimmickNo44 = 1 means the heart door was unlocked before, so the game goes straight to
        // MainScene5. With the red key selected, the unlocking sequence runs first.
        if (PlayerPrefs.GetInt("iGimmickNo44") == 1)
        {
            this.audio.PlayOneShot(this.bgmDoorKeyOpen);
            this.footerViewChangeClick(11);
        }
        else if (this.bItemChoiceKeyRedFlg)
        {
            base.StartCoroutine(this.HeartDoorOpen());
        }
        else
        {
            this.comment(new string[]
            {
                "0",
                "HeartDoor"
            });
        }
    }

    /// <summary>
    /// After a 2-second flash, the red key is used up and the door is marked open (iGimmickNo43 =
    /// 2, iGimmickNo44 = 1) before leaving through footerViewChangeClick(11).
    /// </summary>
    private IEnumerator HeartDoorOpen()
    {
        this.audio.PlayOneShot(this.bgmDoorKeyOpen);
        this.goFlashBg.SetActive(true);
        yield return new WaitForSeconds(2);
        this.costItemIcon(this.goIconKeyRed, this.gbmIconKeyRed);
        PlayerPrefs.SetInt("iGimmickNo43", 2);
        PlayerPrefs.SetInt("iGimmickNo44", 1);
        this.footerViewChangeClick(11);
        yield break;
    }

    private void clashTile()
    {
        this.commentCler();
        base.StartCoroutine(this.WaitForClashTile());
    }

    private IEnumerator WaitForClashTile()
    {
        GameinfoScript.bGbMngFlg = false;
        // The cover shakes on both axes by 0.02 for 2 seconds while input is blocked. Then it
        // breaks with a sound, and iGimmickNo40 is set to 1.
        iTween.ShakePosition(this.goZmTileCoverBase, iTween.Hash(new object[]
        {
            "x",
            0.02f,
            "y",
            0.02f,
            "time",
            2f
        }));
        yield return new WaitForSeconds(2);
        this.audio.PlayOneShot(this.bgmClash);
        this.goZmTileCoverClose.SetActive(false);
        this.goZmTileCoverOpen.SetActive(true);
        PlayerPrefs.SetInt("iGimmickNo40", 1);
        // The hammer is deselected by pointing its icon's button back at itemChoiceOn and clearing
        // its background.
        if (this.bItemChoiceHammerFlg)
        {
            this.gbmIconHammer.functionName = "itemChoiceOn";
            this.bItemChoiceHammerFlg = false;
            base.chgItemChoiceBg(false, this.gbmIconHammer.intArgument);
        }
        // iGimmickNo40 was just written as 1, so only iGimmickNo38 decides here. The hammer is
        // used up and marked 2 only if that key is already 1.
        if (PlayerPrefs.GetInt("iGimmickNo38") == 1 && PlayerPrefs.GetInt("iGimmickNo40") == 1)
        {
            PlayerPrefs.SetInt("iGimmickNo37", 2);
            this.costItemIcon(this.goIconHammer, this.gbmIconHammer);
            this.bItemChoiceHammerFlg = false;
        }
        GameinfoScript.bGbMngFlg = true;
        yield break;
    }

    private void waterInHole()
    {
        // The bin icon is used up and iGimmickNo33 marked 2 before the animation starts.
        this.costItemIcon(this.goIconBin, this.gbmIconBin);
        PlayerPrefs.SetInt("iGimmickNo33", 2);

        base.StartCoroutine(this.WaitForWater());
    }

    private IEnumerator WaitForWater()
    {
        // iGimmickNo41 is written at the start, so the water counts as poured even if the player
        // leaves mid-animation.
        PlayerPrefs.SetInt("iGimmickNo41", 1);
        GameinfoScript.bGbMngFlg = false;
        this.audio.PlayOneShot(this.bgmWater2);
        // Each new bin frame is switched on 0.2 seconds before the old one is switched off, so
        // there is no empty frame. The whole pour takes 0.2 + 1.2 + 0.2 + 1.2 + 0.2 = 3.0 seconds.
        this.goBin2.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        this.goBin1.SetActive(false);
        yield return new WaitForSeconds(1.2f);
        this.goBin3.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        this.goBin2.SetActive(false);
        yield return new WaitForSeconds(1.2f);
        this.goBin4.SetActive(true);
        this.goBin5.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        this.goBin3.SetActive(false);
        // goBin4 swells to 1.07 times its size over 8 seconds and back, without end (ping-pong),
        // while goBin5's TweenScale starts its own animation.
        iTween.ScaleTo(this.goBin4, iTween.Hash(new object[]
        {
            "x",
            1.07f,
            "y",
            1.07f,
            "time",
            8f,
            "looptype",
            iTween.LoopType.pingPong,
            "easetype",
            iTween.EaseType.easeOutBounce
        }));
        this.goBin5.GetComponent<TweenScale>().enabled = true;
        this.commentCler();
        if (this.bItemChoiceHammerFlg)
        {
            this.gbmIconHammer.functionName = "itemChoiceOn";
            this.bItemChoiceHammerFlg = false;
            base.chgItemChoiceBg(false, this.gbmIconHammer.intArgument);
        }
        GameinfoScript.bGbMngFlg = true;
        yield break;
    }


    private void zoomDoubleStartClick(string[] argumentArr)
    {
        // Opens a second layer on top of the zoom already shown, without calling
        // zmObjAllNoneActive. Most cases show goZmBg2 and a tappable item, and point the footer
        // exit at zoomDoubleEndClick, which later returns to the first layer.
        this.audio.PlayOneShot(this.bgmZoom);
        int itemNo = int.Parse(argumentArr[0]);
        string instantItemPrf = argumentArr[1];
        base.baseZoomStartClick(instantItemPrf, itemNo);
        switch (instantItemPrf)
        {
            case "GalleryQueen":
                // The gallery card uses a scene object instead of a prefab, and the dish is
                // swapped for its changed version while the card is shown.
                this.goZmBg2.SetActive(true);
                this.goZmGalleryQueen.SetActive(true);
                this.goTextAll.SetActive(true);
                this.goTextBase.SetActive(true);
                this.goText.SetActive(true);
                this.uisText.spriteName = "GalleryGetText_Queen";
                this.goTextTap.SetActive(false);
                this.gbmFooterZmOutBtn.functionName = "zoomDoubleEndClick";
                this.goZmDish.SetActive(false);
                this.goZmDishChange.SetActive(true);
                break;
            case "KeyBlue":
                this.goZmBg2.SetActive(true);
                this.goZmItemBase.SetActive(true);
                this.goZmItemKeyBlue = Instantiate(Resources.Load("Prefabs/ZmItems/Item_ZmKeyBlue")) as GameObject;
                base.instantZmItemStateChange(this.goZmItemKeyBlue);
                this.goZmItemKeyBlue.GetComponent<BoxCollider>().enabled = true;
                this.uisText.spriteName = "TextItem_KeyBlue";
                this.goTextTap.SetActive(false);
                this.faceChange(1);
                this.gbmFooterZmOutBtn.functionName = "zoomDoubleEndClick";
                break;
            case "Driver":
                this.goZmBg2.SetActive(true);
                this.goZmItemBase.SetActive(true);
                this.goZmItemDriver = Instantiate(Resources.Load("Prefabs/ZmItems/Item_ZmDriver")) as GameObject;
                base.instantZmItemStateChange(this.goZmItemDriver);
                this.goZmItemDriver.GetComponent<BoxCollider>().enabled = true;
                this.uisText.spriteName = "TextItem_driver";
                this.goTextTap.SetActive(false);
                this.faceChange(1);
                this.gbmFooterZmOutBtn.functionName = "zoomDoubleEndClick";
                break;
            case "Hammer":
                this.goZmBg2.SetActive(true);
                this.goZmItemBase.SetActive(true);
                // baseZoomStartClick has already made an untappable hammer; it is replaced.
                Destroy(this.goZmItemHammer);
                this.goZmItemHammer = Instantiate(Resources.Load("Prefabs/ZmItems/Item_ZmHammer")) as GameObject;
                base.instantZmItemStateChange(this.goZmItemHammer);
                this.goZmItemHammer.GetComponent<BoxCollider>().enabled = true;
                this.uisText.spriteName = "TextItem_Hummer";
                this.goTextTap.SetActive(false);
                this.faceChange(4);
                this.gbmFooterZmOutBtn.functionName = "zoomDoubleEndClick";
                break;
            case "Bin2":
                this.goZmBg2.SetActive(true);
                this.goZmItemBase.SetActive(true);
                this.goZmItemBin2 = Instantiate(Resources.Load("Prefabs/ZmItems/Item_ZmBin2")) as GameObject;
                base.instantZmItemStateChange(this.goZmItemBin2);
                this.goZmItemBin2.GetComponent<BoxCollider>().enabled = true;
                this.uisText.spriteName = "TextItem_bin2";
                this.goTextTap.SetActive(false);
                this.faceChange(1);
                this.gbmFooterZmOutBtn.functionName = "zoomDoubleEndClick";
                break;
            case "ClothBarFix":
                this.goZmBg2.SetActive(true);
                // The cloth bar can be zoomed only after both screws are removed. Otherwise the
                // layer is hidden again and a message is shown; the early return leaves the footer
                // exit pointing where it was.
                if (PlayerPrefs.GetInt("iGimmickNo4") == 1 && PlayerPrefs.GetInt("iGimmickNo5") == 1)
                {
                    this.goZmItemBase.SetActive(true);
                    this.goZmItemClothBar = Instantiate(Resources.Load("Prefabs/ZmItems/Item_ZmCloth_Bar")) as GameObject;
                    base.instantZmItemStateChange(this.goZmItemClothBar);
                    this.goZmItemClothBar.GetComponent<BoxCollider>().enabled = true;
                    this.uisText.spriteName = "TextItem_dloth";
                    this.goTextTap.SetActive(false);
                    this.faceChange(1);
                    this.gbmFooterZmOutBtn.functionName = "zoomDoubleEndClick";
                }
                else
                {
                    this.goZmBg2.SetActive(false);
                    this.uisText.spriteName = "TextBase_word03";
                    this.goTextTap.SetActive(true);
                    this.gbmTextTap.functionName = "commentClerFooterChange";
                    this.gbmTextTap.strArgument = "BothNone";
                    this.faceChange(5);
                    return;
                }
                break;
            case "BoxClosePoint":
                // The box can be zoomed only with the bar selected. Otherwise comment shows a
                // message for BoxClosePoint.
                if (this.bItemChoiceBarFlg)
                {
                    this.goZmBg2.SetActive(true);
                    this.goZmItemBase.SetActive(true);
                    this.goZmItemBoxClose = Instantiate(Resources.Load("Prefabs/ZmItems/Item_ZmBoxClose")) as GameObject;
                    base.instantZmItemStateChange(this.goZmItemBoxClose);
                    this.goZmItemBoxClose.GetComponent<BoxCollider>().enabled = true;
                    this.uisText.spriteName = "TextItem_Box";
                    this.goTextTap.SetActive(false);
                    this.faceChange(2);
                    this.gbmFooterZmOutBtn.functionName = "zoomDoubleEndClick";
                }
                else
                {
                    this.comment(new string[]
                    {
                        "0",
                        "BoxClosePoint"
                    });
                }
                break;
            case "KeyRabbit":
                this.goZmBg2.SetActive(true);
                this.goZmItemBase.SetActive(true);
                this.goZmItemKeyRabbit = Instantiate(Resources.Load("Prefabs/ZmItems/Item_ZmKeyRabbit")) as GameObject;
                base.instantZmItemStateChange(this.goZmItemKeyRabbit);
                this.goZmItemKeyRabbit.GetComponent<BoxCollider>().enabled = true;
                this.uisText.spriteName = "TextItem_KeyRabbit";
                this.goTextTap.SetActive(false);
                this.faceChange(2);
                this.gbmFooterZmOutBtn.functionName = "zoomDoubleEndClick";
                // The exit keeps the box icon's slot, because zoomDoubleEndClick for KeyRabbit
                // rebuilds the box zoom. The open box item is destroyed to make room for the key.
                this.gbmFooterZmOutBtn.intArgument = this.gbmIconBoxClose.intArgument;
                Destroy(this.goZmItemBoxOpen);
                break;
            case "KeyAlice":
                this.goZmBg2.SetActive(true);
                this.goZmItemBase.SetActive(true);
                this.goZmItemKeyAlice = Instantiate(Resources.Load("Prefabs/ZmItems/Item_ZmKeyAlice")) as GameObject;
                base.instantZmItemStateChange(this.goZmItemKeyAlice);
                this.goZmItemKeyAlice.GetComponent<BoxCollider>().enabled = true;
                this.uisText.spriteName = "TextItem_KeyAlice";
                this.goTextTap.SetActive(false);
                this.faceChange(6);
                this.gbmFooterZmOutBtn.functionName = "zoomDoubleEndClick";
                break;
        }
    }

    private void zoomEndClick(string[] argumentArr)
    {
        this.audio.PlayOneShot(this.bgmCancel);
        // argumentArr[0] is the slot whose selection background is cleared, and element 1 the zoom
        // type being closed.
        int closePos = int.Parse(argumentArr[0]);
        string type = argumentArr[1];
        base.baseZoomEndClick(type, closePos);
        // Both curtain flags are cleared, so a later cloth bar pick-up does not reopen a curtain
        // zoom.
        this.bRightCartainTouchFlg = false;
        this.bLeftCartainTouchFlg = false;
        // Room objects are refreshed from progress on every exit: the curtain, the eaten tart and
        // the broken tile. Changes made inside a zoom thus show when the player returns to the
        // room.
        if (PlayerPrefs.GetInt("iGimmickNo6") == 1 || PlayerPrefs.GetInt("iGimmickNo6") == 2)
        {
            this.goCartain.SetActive(false);
        }
        if (PlayerPrefs.GetInt("iGimmickNo58") == 2)
        {
            this.goTartOnTable.SetActive(false);
        }
        if (PlayerPrefs.GetInt("iGimmickNo40") == 1)
        {
            this.goTileClash.SetActive(true);
        }
        else
        {
            this.goTileClash.SetActive(false);
        }
        this.zmObjAllNoneActive();
        this.commentCler();
        base.chgItemChoiceBg(false, closePos);
        // For item zooms, the icon is re-armed by setting its functionName back to itemChoiceOn
        // and clearing its selection flag. Closing the Driver zoom, for example, leaves the driver
        // unselected.
        switch (type)
        {
            case "KeyBlue":
                this.gbmIconKeyBlue.functionName = "itemChoiceOn";
                this.bItemChoiceKeyBlueFlg = false;
                break;
            case "Driver":
                this.gbmIconDriver.functionName = "itemChoiceOn";
                this.bItemChoiceDriverFlg = false;
                break;
            case "Bar":
                this.gbmIconBar.functionName = "itemChoiceOn";
                this.bItemChoiceBarFlg = false;
                break;
            case "ClothBarFix":
                if (PlayerPrefs.GetInt("iGimmickNo6") == 1 || PlayerPrefs.GetInt("iGimmickNo6") == 2)
                {
                    this.goCartain.SetActive(false);
                }
                break;
            case "BoxClose":
                // The box is deselected only while it is held (iGimmickNo8 = 1). Once it is used
                // up (2), its icon is left alone.
                if (PlayerPrefs.GetInt("iGimmickNo8") == 1)
                {
                    this.gbmIconBoxClose.functionName = "itemChoiceOn";
                    this.bItemChoiceBoxCloseFlg = false;
                }
                break;
            case "KeyRabbit":
                this.gbmIconKeyRabbit.functionName = "itemChoiceOn";
                this.bItemChoiceKeyRabbitFlg = false;
                break;
            case "RightCartain":
                if (PlayerPrefs.GetInt("iGimmickNo6") == 1)
                {
                    this.goCartain.SetActive(false);
                }
                // Leaving a curtain zoom drops the driver selection, so it must be chosen again
                // for the other screw.
                if (this.bItemChoiceDriverFlg)
                {
                    this.gbmIconDriver.functionName = "itemChoiceOn";
                    this.bItemChoiceDriverFlg = false;
                }
                break;
            case "LeftCartain":
                if (PlayerPrefs.GetInt("iGimmickNo6") == 1)
                {
                    this.goCartain.SetActive(false);
                }
                if (this.bItemChoiceDriverFlg)
                {
                    this.gbmIconDriver.functionName = "itemChoiceOn";
                    this.bItemChoiceDriverFlg = false;
                }
                break;
            case "Top":
                if (PlayerPrefs.GetInt("iGimmickNo8") == 1)
                {
                    this.goBoxClose.SetActive(false);
                }
                break;
            case "Shelf":
                if (PlayerPrefs.GetInt("iGimmickNo8") == 1)
                {
                    this.goBoxClose.SetActive(false);
                }
                break;
            case "Tart":
                if (PlayerPrefs.GetInt("iGimmickNo58") == 2)
                {
                    this.goTartOnTable.SetActive(false);
                }
                break;
        }
    }

    private void helpClear()
    {
    }

    private void zoomDoubleEndClick(string[] argumentArr)
    {
        this.audio.PlayOneShot(this.bgmCancel);
        // argumentArr[0] is the first-level zoom position, which is stored back on the exit button
        // so the next exit closes the whole zoom.
        int closePos = int.Parse(argumentArr[0]);
        string type = argumentArr[1];
        // Each case hides the second layer and its item, resets the text, and points the exit back
        // at zoomEndClick with the first-level zoom type. Leaving the Driver layer, for example,
        // makes the next exit close the Shelf zoom.
        switch (type)
        {
            case "GalleryQueen":
                this.goZmBg2.SetActive(false);
                this.goZmGalleryQueen.SetActive(false);
                this.charTextReset();
                this.gbmFooterZmOutBtn.functionName = "zoomEndClick";
                this.gbmFooterZmOutBtn.intArgument = closePos;
                this.gbmFooterZmOutBtn.strArgument = "Table";
                break;
            case "KeyBlue":
                this.goZmBg2.SetActive(false);
                this.goZmItemBase.SetActive(false);
                this.goZmItemKeyBlue.SetActive(false);
                this.charTextReset();
                this.gbmFooterZmOutBtn.functionName = "zoomEndClick";
                this.gbmFooterZmOutBtn.intArgument = closePos;
                this.gbmFooterZmOutBtn.strArgument = "Table";
                break;
            case "Driver":
                this.goZmBg2.SetActive(false);
                this.goZmItemBase.SetActive(false);
                this.goZmItemDriver.SetActive(false);
                this.charTextReset();
                this.gbmFooterZmOutBtn.functionName = "zoomEndClick";
                this.gbmFooterZmOutBtn.intArgument = closePos;
                this.gbmFooterZmOutBtn.strArgument = "Shelf";
                break;
            case "Hammer":
                this.goZmBg2.SetActive(false);
                this.goZmItemBase.SetActive(false);
                this.goZmItemHammer.SetActive(false);
                this.charTextReset();
                this.gbmFooterZmOutBtn.functionName = "zoomEndClick";
                this.gbmFooterZmOutBtn.intArgument = closePos;
                this.gbmFooterZmOutBtn.strArgument = "Shelf";
                break;
            case "Bin2":
                this.goZmBg2.SetActive(false);
                this.goZmItemBase.SetActive(false);
                this.goZmItemBin2.SetActive(false);
                this.charTextReset();
                this.gbmFooterZmOutBtn.functionName = "zoomEndClick";
                this.gbmFooterZmOutBtn.intArgument = closePos;
                this.gbmFooterZmOutBtn.strArgument = "Tile";
                break;
            case "ClothBarFix":
                this.goZmBg2.SetActive(false);
                this.goZmItemBase.SetActive(false);
                this.goZmItemClothBar.SetActive(false);
                this.charTextReset();
                this.gbmFooterZmOutBtn.functionName = "zoomEndClick";
                this.gbmFooterZmOutBtn.intArgument = closePos;
                // The type comes from the curtain flags. If both were set, Left wins because it is
                // checked last; if neither was, strArgument keeps its earlier value.
                if (this.bRightCartainTouchFlg == true)
                {
                    this.gbmFooterZmOutBtn.strArgument = "RightCartain";
                }
                if (this.bLeftCartainTouchFlg == true)
                {
                    this.gbmFooterZmOutBtn.strArgument = "LeftCartain";
                }
                break;
            case "BoxClosePoint":
                // Only hidden when the item base is showing. The message path in comment never
                // shows the item base, so there is nothing to hide in that case.
                if (this.goZmItemBase.activeInHierarchy)
                {
                    this.goZmBg2.SetActive(false);
                    this.goZmItemBase.SetActive(false);
                    this.goZmItemBoxClose.SetActive(false);
                }
                this.charTextReset();
                this.gbmFooterZmOutBtn.functionName = "zoomEndClick";
                this.gbmFooterZmOutBtn.intArgument = closePos;
                this.gbmFooterZmOutBtn.strArgument = "Top";
                break;
            case "KeyRabbit":
                this.charTextReset();
                // The box zoom is rebuilt with position 0, so no zoom sound plays. The exit slot
                // is then set back to the box icon's slot.
                this.zoomStartClick(new string[]
                {
                    "0",
                    "BoxClose"
                });
                this.gbmFooterZmOutBtn.intArgument = this.gbmIconBoxClose.intArgument;
                this.goZmBg2.SetActive(false);
                this.goZmItemKeyRabbit.SetActive(false);
                this.goBoxClose.SetActive(false);
                break;
            case "KeyAlice":
                this.goZmBg2.SetActive(false);
                this.goZmItemBase.SetActive(false);
                // The Table zoom is rebuilt with position 0 so the table shows again beneath the
                // closed layer.
                this.zoomStartClick(new string[]
                {
                    "0",
                    "Table"
                });
                this.goZmBg2.SetActive(false);
                this.goZmItemKeyAlice.SetActive(false);
                this.charTextReset();
                break;
        }
        // A held box (iGimmickNo8 = 1) is kept hidden in the room whatever layer was closed.
        if (PlayerPrefs.GetInt("iGimmickNo8") == 1)
        {
            this.goBoxClose.SetActive(false);
        }
    }

    //------itemget----------itemget---------itemget-----------------itemget----------itemget
    private void itemGet(string itemType)
    {
        // GalleryQueen goes to slot 0 with the card sound; every other item takes the slot
        // returned by itemGetNo and the item sound.
        this.charTextReset();
        base.baseZoomEndItemGet();
        int itemNo;
        if (itemType == "GalleryQueen")
        {
            itemNo = 0;
            this.audio.PlayOneShot(this.bgmCard);
        }
        else
        {
            itemNo = this.itemGetNo();
            this.audio.PlayOneShot(this.bgmItemGet);
        }
        base.baseItemGet(itemNo, itemType);
        // Most cases follow the same order: record the icon through setPPItemIcon, write the
        // item's progress key, rebuild the zoom with position 0, create the icon prefab under
        // ParrentItemIconObj, position and arm it with itemChoiceOn, and hide the world copy.
        switch (itemType)
        {
            case "GalleryQueen":
                // iGalleryNo06 is written before the Table zoom is rebuilt, so the rebuild already
                // hides the card on the table.
                PlayerPrefs.SetInt("iGalleryNo06", 1);
                this.zoomStartClick(new string[]
                {
                    "0",
                    "Table"
                });
                this.goZmGalleryQueen.SetActive(false);
                this.goZmGalleryQueenOnTable.SetActive(false);
                this.goZmDish.SetActive(false);
                this.goZmDishChange.SetActive(true);
                break;
            case "KeyBlue":
                base.setPPItemIcon(itemNo, itemType);
                // Written as 1 before the rebuild, so the plain table no longer shows the key. The
                // lines after hide the remaining copies.
                PlayerPrefs.SetInt("iGimmickNo1", 1);
                this.zoomStartClick(new string[]
                {
                    "0",
                    "Table"
                });
                this.goIconKeyBlue = Instantiate(Resources.Load("Prefabs/ItemIcon/IconKeyBlue")) as GameObject;
                // The icon is parented under the shared icon holder before the base places it by
                // slot number.
                this.goIconKeyBlue.transform.parent = this.ParrentItemIconObj.transform;
                this.gbmIconKeyBlue = this.goIconKeyBlue.GetComponent<GameButtonManager>();
                base.itemIconPosition(this.goIconKeyBlue, itemNo);
                base.itemIconGbmChange(this.gbmIconKeyBlue, itemNo, itemType, "itemChoiceOn");
                this.goZmKeyBlueOnTable.SetActive(false);
                this.goKeyBlue.SetActive(false);
                break;
            case "Driver":
                base.setPPItemIcon(itemNo, itemType);
                // The Shelf rebuild leaves both doors closed, so the blue door is reopened here
                // with the driver removed.
                PlayerPrefs.SetInt("iGimmickNo3", 1);
                this.zoomStartClick(new string[]
                {
                    "0",
                    "Shelf"
                });
                this.goZmDriverInBlueOpen.SetActive(false);
                this.goZmBlueOpen.SetActive(true);
                this.goIconDriver = Instantiate(Resources.Load("Prefabs/ItemIcon/IconDriver")) as GameObject;
                this.goIconDriver.transform.parent = this.ParrentItemIconObj.transform;
                this.gbmIconDriver = this.goIconDriver.GetComponent<GameButtonManager>();
                base.itemIconPosition(this.goIconDriver, itemNo);
                base.itemIconGbmChange(this.gbmIconDriver, itemNo, itemType, "itemChoiceOn");
                this.goZmDriverInBlueOpen.SetActive(false);
                break;
            case "Hammer":
                base.setPPItemIcon(itemNo, itemType);
                // As with the driver, the yellow door is reopened with the hammer gone after the
                // Shelf rebuild.
                PlayerPrefs.SetInt("iGimmickNo37", 1);
                this.zoomStartClick(new string[]
                {
                    "0",
                    "Shelf"
                });
                this.goZmHammerInYellowOpen.SetActive(false);
                this.goZmYellowOpen.SetActive(true);
                this.goIconHammer = Instantiate(Resources.Load("Prefabs/ItemIcon/IconHammer")) as GameObject;
                this.goIconHammer.transform.parent = this.ParrentItemIconObj.transform;
                this.gbmIconHammer = this.goIconHammer.GetComponent<GameButtonManager>();
                base.itemIconPosition(this.goIconHammer, itemNo);
                base.itemIconGbmChange(this.gbmIconHammer, itemNo, itemType, "itemChoiceOn");
                this.goZmHammerInYellowOpen.SetActive(false);
                break;
            case "Bin2":
                base.setPPItemIcon(itemNo, itemType);
                // Marks the bin as taken (iGimmickNo42 = 1). The Tile rebuild then picks the frame
                // without the bin, and goBin4 is hidden.
                PlayerPrefs.SetInt("iGimmickNo42", 1);
                this.zoomStartClick(new string[]
                {
                    "0",
                    "Tile"
                });
                this.goIconBin2 = Instantiate(Resources.Load("Prefabs/ItemIcon/Iconbin2Close")) as GameObject;
                this.goIconBin2.transform.parent = this.ParrentItemIconObj.transform;
                this.gbmIconBin2 = this.goIconBin2.GetComponent<GameButtonManager>();
                base.itemIconPosition(this.goIconBin2, itemNo);
                base.itemIconGbmChange(this.gbmIconBin2, itemNo, itemType, "itemChoiceOn");
                this.goBin4.SetActive(false);
                break;
            case "ClothBar":
                base.setPPItemIcon(itemNo, itemType);
                PlayerPrefs.SetInt("iGimmickNo6", 1);
                // Reopens whichever curtain zoom was open. Both curtain bodies are then hidden and
                // both flags cleared, so the flags no longer point at a curtain.
                if (this.bRightCartainTouchFlg == true)
                {
                    this.zoomStartClick(new string[]
                    {
                        "0",
                        "RightCartain"
                    });
                }
                if (this.bLeftCartainTouchFlg == true)
                {
                    this.zoomStartClick(new string[]
                    {
                        "0",
                        "LeftCartain"
                    });
                }
                this.goIconClothBar = Instantiate(Resources.Load("Prefabs/ItemIcon/Iconclothbar")) as GameObject;
                this.goIconClothBar.transform.parent = this.ParrentItemIconObj.transform;
                this.gbmIconClothBar = this.goIconClothBar.GetComponent<GameButtonManager>();
                base.itemIconPosition(this.goIconClothBar, itemNo);
                base.itemIconGbmChange(this.gbmIconClothBar, itemNo, itemType, "itemChoiceOn");
                this.goZmRightCartainInZm.SetActive(false);
                this.goZmLeftCartainInZm.SetActive(false);
                this.bRightCartainTouchFlg = false;
                this.bLeftCartainTouchFlg = false;
                base.itemIconPosition(this.goIconClothBar, itemNo);
                break;
            case "Bar":
                base.setPPItemIcon(itemNo, itemType);
                // Taking the bar changes the cloth bar icon's sprite to itemIcon_cloth and hides
                // the bar inside the cloth bar zoom item. The exit is then pointed back at the
                // ClothBar zoom at the cloth bar icon's slot.
                PlayerPrefs.SetInt("iGimmickNo7", 1);
                this.zoomStartClick(new string[]
                {
                    "0",
                    "ClothBar"
                });
                this.goIconBar = Instantiate(Resources.Load("Prefabs/ItemIcon/Iconbar")) as GameObject;
                this.goIconBar.transform.parent = this.ParrentItemIconObj.transform;
                this.gbmIconBar = this.goIconBar.GetComponent<GameButtonManager>();
                base.itemIconPosition(this.goIconBar, itemNo);
                base.itemIconGbmChange(this.gbmIconBar, itemNo, itemType, "itemChoiceOn");
                this.goIconClothBar.transform.FindChild("Img").GetComponent<UISprite>().spriteName = "itemIcon_cloth";
                this.goZmItemBar.SetActive(false);
                this.goZmItemClothBar.transform.FindChild("Item_ZmBar").gameObject.SetActive(false);
                base.itemIconPosition(this.goIconBar, itemNo);
                this.gbmFooterZmOutBtn.functionName = "zoomEndClick";
                this.gbmFooterZmOutBtn.intArgument = this.gbmIconClothBar.intArgument;
                this.gbmFooterZmOutBtn.strArgument = "ClothBar";
                break;
            case "BoxClose":
                // The bar is used up (iGimmickNo7 = 2) before the box is recorded as held
                // (iGimmickNo8 = 1).
                this.costItemIcon(this.goIconBar, this.gbmIconBar);
                PlayerPrefs.SetInt("iGimmickNo7", 2);
                base.setPPItemIcon(itemNo, itemType);
                PlayerPrefs.SetInt("iGimmickNo8", 1);
                this.zoomStartClick(new string[]
                {
                    "0",
                    "Top"
                });
                this.goIconBoxClose = Instantiate(Resources.Load("Prefabs/ItemIcon/IconBoxClose")) as GameObject;
                this.goIconBoxClose.transform.parent = this.ParrentItemIconObj.transform;
                this.gbmIconBoxClose = this.goIconBoxClose.GetComponent<GameButtonManager>();
                base.itemIconPosition(this.goIconBoxClose, itemNo);
                base.itemIconGbmChange(this.gbmIconBoxClose, itemNo, itemType, "itemChoiceOn");
                this.goZmBoxOnShelf.SetActive(false);
                this.goBoxClose.SetActive(false);
                this.gbmFooterZmOutBtn.functionName = "zoomEndClick";
                break;
            case "KeyRabbit":
                base.setPPItemIcon(itemNo, itemType);
                // Taking the rabbit key uses up the box (iGimmickNo8 = 2), which is why
                // zoomDoubleEndClick and footerViewChangeClick then keep the box hidden.
                PlayerPrefs.SetInt("iGimmickNo10", 1);
                this.costItemIcon(this.goIconBoxClose, this.gbmIconBoxClose);
                PlayerPrefs.SetInt("iGimmickNo8", 2);
                this.goIconKeyRabbit = Instantiate(Resources.Load("Prefabs/ItemIcon/IconKeyRabbit")) as GameObject;
                this.goIconKeyRabbit.transform.parent = this.ParrentItemIconObj.transform;
                this.gbmIconKeyRabbit = this.goIconKeyRabbit.GetComponent<GameButtonManager>();
                base.itemIconPosition(this.goIconKeyRabbit, itemNo);
                base.itemIconGbmChange(this.gbmIconKeyRabbit, itemNo, itemType, "itemChoiceOn");
                this.goZmItemKeyRabbit.SetActive(false);
                this.goBoxClose.SetActive(false);
                break;
            case "KeyAlice":
                base.setPPItemIcon(itemNo, itemType);
                // iGimmickNo59 is written only after the Table rebuild, so that rebuild still
                // shows the key and leaves the dish untappable. The last two lines of this case
                // correct both.
                this.zoomStartClick(new string[]
                {
                    "0",
                    "Table"
                });
                PlayerPrefs.SetInt("iGimmickNo59", 1);
                this.goIconKeyAlice = Instantiate(Resources.Load("Prefabs/ItemIcon/IconKeyAlice")) as GameObject;
                this.goIconKeyAlice.transform.parent = this.ParrentItemIconObj.transform;
                this.gbmIconKeyAlice = this.goIconKeyAlice.GetComponent<GameButtonManager>();
                base.itemIconPosition(this.goIconKeyAlice, itemNo);
                base.itemIconGbmChange(this.gbmIconKeyAlice, itemNo, itemType, "itemChoiceOn");
                this.goZmDish.GetComponent<BoxCollider>().enabled = true;
                this.goZmKeyAliceOnTable.SetActive(false);
                break;
        }
    }

    private void zmObjAllNoneActive()
    {
        // Also clears bIsZoom and destroys spawned zoom items through the base. The tart stages,
        // dish, bin frames, gallery card, Alice key, hammer object and goZmBg2 are not touched
        // here, so each keeps its state until a zoom case sets it.
        this.goPanelZoom.SetActive(false);
        this.bIsZoom = false;
        base.destroyAllZmItem();
        this.goZmShelf.SetActive(false);
        this.goZmShelfTop.SetActive(false);
        this.goZmKeyBlueOnTable.SetActive(false);
        this.goZmBoxOnShelf.SetActive(false);
        this.goZmTable.SetActive(false);
        this.goZmRightCartain.SetActive(false);
        this.goZmRightCartainInZm.SetActive(false);
        this.goZmRightCartainScrew.SetActive(false);
        this.goZmLeftCartain.SetActive(false);
        this.goZmLeftCartainInZm.SetActive(false);
        this.goZmLeftCartainScrew.SetActive(false);
        this.goZmDriverInBlueOpen.SetActive(false);
        this.goZmBlueOpen.SetActive(false);
        this.goZmYellowOpen.SetActive(false);
        this.goZmTile.SetActive(false);
        this.goZmTileCoverBase.SetActive(false);
    }

    protected void openNumberBox()
    {
        // The dials must read 1, 2, 1 and 3. Since this runs after every dial change, the box
        // opens the moment the last dial reaches its value. Any other combination does nothing.
        if (this.iLockPanelInput1 == 1 && this.iLockPanelInput2 == 2 && this.iLockPanelInput3 == 1 && this.iLockPanelInput4 == 3)
        {
            this.audio.PlayOneShot(this.bgmBoxOpen);
            // The lock is marked solved, and the zoomed box is swapped for the open box with the
            // rabbit key, the same state the BoxClose zoom rebuilds later.
            PlayerPrefs.SetInt("iGimmickNo9", 1);
            Destroy(this.goZmItemBoxZoom);
            this.goZmItemBoxOpen = (Instantiate(Resources.Load("Prefabs/ZmItems/Item_ZmBoxOpen")) as GameObject);
            base.instantZmItemStateChange(this.goZmItemBoxOpen);
            this.goZmItemBoxOpen.transform.FindChild("Item_ZmRabbitKeyInBox").gameObject.SetActive(true);
            this.uisText.spriteName = "TextItem_KeyRabbit";
            this.faceChange(2);
        }
    }

    protected void inputNumberBox(string[] argumentArr)
    {
        this.audio.PlayOneShot(this.bgmSafeButton);
        // argumentArr[0] is the dial from 1 to 4, and element 1 is up or down. Any other dial
        // number or direction only plays the sound.
        int iDialNo = int.Parse(argumentArr[0]);
        string upDown = argumentArr[1];
        // Dials wrap at both ends. Say iLockPanelMaxNum were 9: up from 9 gives 0 and down from 0
        // gives 9. Values already out of range also wrap, since the tests use >= and <=.
        if (upDown == "up")
        {
            switch (iDialNo)
            {
                case 1:
                    if (this.iLockPanelInput1 >= this.iLockPanelMaxNum)
                    {
                        this.iLockPanelInput1 = 0;
                    }
                    else
                    {
                        this.iLockPanelInput1++;
                    }
                    // The sprite references are the ones zoomBox looked up, so dial input works
                    // only after zoomBox has built the zoomed box.
                    this.uisZmBoxNo1.spriteName = "NumberPurple" + this.iLockPanelInput1.ToString();
                    this.openNumberBox();
                    return;
                case 2:
                    if (this.iLockPanelInput2 >= this.iLockPanelMaxNum)
                    {
                        this.iLockPanelInput2 = 0;
                    }
                    else
                    {
                        this.iLockPanelInput2++;
                    }
                    this.uisZmBoxNo2.spriteName = "NumberPurple" + this.iLockPanelInput2.ToString();
                    this.openNumberBox();
                    return;
                case 3:
                    if (this.iLockPanelInput3 >= this.iLockPanelMaxNum)
                    {
                        this.iLockPanelInput3 = 0;
                    }
                    else
                    {
                        this.iLockPanelInput3++;
                    }
                    this.uisZmBoxNo3.spriteName = "NumberPurple" + this.iLockPanelInput3.ToString();
                    this.openNumberBox();
                    return;
                case 4:
                    if (this.iLockPanelInput4 >= this.iLockPanelMaxNum)
                    {
                        this.iLockPanelInput4 = 0;
                    }
                    else
                    {
                        this.iLockPanelInput4++;
                    }
                    this.uisZmBoxNo4.spriteName = "NumberPurple" + this.iLockPanelInput4.ToString();
                    this.openNumberBox();
                    return;
                default:
                    return;
            }
        }
        else if (upDown == "down")
        {
            switch (iDialNo)
            {
                case 1:
                    if (this.iLockPanelInput1 <= 0)
                    {
                        this.iLockPanelInput1 = this.iLockPanelMaxNum;
                    }
                    else
                    {
                        this.iLockPanelInput1--;
                    }
                    this.uisZmBoxNo1.spriteName = "NumberPurple" + this.iLockPanelInput1.ToString();
                    this.openNumberBox();
                    return;
                case 2:
                    if (this.iLockPanelInput2 <= 0)
                    {
                        this.iLockPanelInput2 = this.iLockPanelMaxNum;
                    }
                    else
                    {
                        this.iLockPanelInput2--;
                    }
                    this.uisZmBoxNo2.spriteName = "NumberPurple" + this.iLockPanelInput2.ToString();
                    this.openNumberBox();
                    return;
                case 3:
                    if (this.iLockPanelInput3 <= 0)
                    {
                        this.iLockPanelInput3 = this.iLockPanelMaxNum;
                    }
                    else
                    {
                        this.iLockPanelInput3--;
                    }
                    this.uisZmBoxNo3.spriteName = "NumberPurple" + this.iLockPanelInput3.ToString();
                    this.openNumberBox();
                    return;
                case 4:
                    if (this.iLockPanelInput4 <= 0)
                    {
                        this.iLockPanelInput4 = this.iLockPanelMaxNum;
                    }
                    else
                    {
                        this.iLockPanelInput4--;
                    }
                    this.uisZmBoxNo4.spriteName = "NumberPurple" + this.iLockPanelInput4.ToString();
                    this.openNumberBox();
                    return;
                default:
                    return;
            }
        }
    }
}
