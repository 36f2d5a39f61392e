/*
 * Runs one room scene of a point-and-click escape game. It covers footer moves between views 4, 5
 * and 6, zoom panels up to three levels deep, picking up and using items, a cat dialogue, a tap
 * puzzle on a picture frame and a four-dial door lock. Progress lives in PlayerPrefs integer keys
 * named iGimmickNo plus a number: an item key becomes 1 when the item is taken and, for the items
 * spent here, 2 when used, and the panels are shown or hidden by reading these keys back. What a
 * tap does next is set by rewriting the functionName, strArgument, intArgument and arrFlg of
 * GameButtonManager components, so dialogue pages and zoom depth move forward by rewiring those
 * buttons. Timed sequences run as coroutines that hold GameinfoScript.bGbMngFlg false until they
 * end, and moves to MainScene1, 3 or 4 go through a black-out object.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Scene controller built on ViewObj2. It calls the inherited base helpers (baseStart,
/// baseFooterViewChangeClick, baseZoomStartClick, the item-icon helpers) and uses the inherited
/// fields that hold the scene's objects, sprites and sounds.
/// </summary>
public class View2 : ViewObj2
{
    /*==========================================================
    MonoBehaviour内関数呼び出し
    ==========================================================*/
    void Awake()
    {
        // Set-up goes to the inherited objAwake so it runs in Awake, which Unity calls before any
        // Start in the scene.
        objAwake();
    }
    void Start()
    {
        // Base start-up runs before a view is chosen. On a continue from the title screen the
        // saved view is restored; otherwise the scene opens on view 4.
        baseStart();
        if (GameinfoScript.bTitleContinueFlg)
        {
            viewSaveStart();
        }
        else
        {
            footerViewChangeClick(4);
        }
		// Turned on only after the view has been switched, so it appears over the chosen view.
		goBlackIn.SetActive(true);
    }
    /********************
    *　グローバル変数値配信（外部読込み）
    ********************/
    void viewSaveStart(){
        // The static flag is cleared first, so a later Start of this scene in the same run opens
        // on view 4 instead of restoring again.
        GameinfoScript.bTitleContinueFlg = false;
        Debug.Log("PlayerPrefs.GetInt(iNowViewNo)"+ PlayerPrefs.GetInt("iNowViewNo"));
        // Only saved views 4, 5 and 6 are restored. Any other value, including the 0 that GetInt
        // returns when the key was never written, leaves the scene with no footer view change.
        if(PlayerPrefs.GetInt("iNowViewNo") == 4){footerViewChangeClick(4);}
        if(PlayerPrefs.GetInt("iNowViewNo") == 5){footerViewChangeClick(5);}
        if(PlayerPrefs.GetInt("iNowViewNo") == 6){footerViewChangeClick(6);}
    }
    private void dataset(){
        DebugDataSet.setDebugData();
    }
    void Update()
    {
        // fBlinkTime counts seconds since the last blink cycle began. WaitForBlink zeroes it
        // before its first yield, so one crossing of fClearBlinkTime starts one coroutine and not
        // one per frame.
        fBlinkTime += Time.deltaTime;
         if(fClearBlinkTime < fBlinkTime)
         {
             StartCoroutine(WaitForBlink());
         }
    }
    IEnumerator WaitForBlink()
    {
        // Each eye animation whose object is active is switched off, and Reset is called on all
        // five whether active or not, so they hold still until Blink turns them back on.
        fBlinkTime = 0f;
         if(goFace1.activeInHierarchy){uisaFace1.enabled = false;}
         if(goFaceLarge1.activeInHierarchy){uisaFaceLarge1.enabled = false;}
         if(goCatEyeAnime.activeInHierarchy){uisaCatEyeAnime.enabled = false;}
         if(goCatWallEyeAnime.activeInHierarchy){uisaCatWallEyeAnime.enabled = false;}
         if(goCatOnTextEye.activeInHierarchy){uisaCatOnTextEye.enabled = false;}
         uisaFace1.Reset();
         uisaFaceLarge1.Reset();
         uisaCatEyeAnime.Reset();
         uisaCatWallEyeAnime.Reset();
         uisaCatOnTextEye.Reset();
         // The pause is a random float from 5 to 15 seconds, so blinks do not follow a fixed
         // rhythm. Update keeps adding to fBlinkTime during this wait.
         yield return new WaitForSeconds(Random.Range(5f,15f));
         Blink();
    }
    void Blink()
    {
         // Only animations whose objects are active in the hierarchy are turned back on, so a face
         // hidden during the pause stays disabled.
         if(goFace1.activeInHierarchy){uisaFace1.enabled = true;}
         if(goFaceLarge1.activeInHierarchy){uisaFaceLarge1.enabled = true;}
         if(goCatEyeAnime.activeInHierarchy){uisaCatEyeAnime.enabled = true;}
         if(goCatWallEyeAnime.activeInHierarchy){uisaCatWallEyeAnime.enabled = true;}
         if(goCatOnTextEye.activeInHierarchy){uisaCatOnTextEye.enabled = true;}
    }
    /*==========================================================
    汎用関数
    ==========================================================*/
    void commentCler()
    {
        // Shared reset run before view and zoom changes: charTextReset clears the text box and the
        // cat's text overlay is hidden.
        charTextReset();
        goCatOnText.SetActive(false);
    }
    /*==========================================================
    フッター関係
    ==========================================================*/
    //ナビ移動
    void footerViewChangeClick(int paramViewNumber)
    {
        // Views 1, 7 and 8 leave the scene through WaitForBlackOut. The same number is written to
        // the black-out object's intArgument, matching the numbers that blackSkipTouch switches
        // on.
        if(paramViewNumber == 1){
            audio.PlayOneShot(bgmButton);
            goBlackOut.GetComponent<GameButtonManager>().intArgument = 1;
            StartCoroutine(WaitForBlackOut(1));
        }
        else if(paramViewNumber == 4){
            // View 4 shows a cat eye for each eye already placed (key 26 right, key 27 left). Once
            // key 28 is 1, the changed cat replaces both eyes and the wall is hidden.
            baseFooterViewChangeClick(paramViewNumber);
            //猫の目
            if(PlayerPrefs.GetInt("iGimmickNo26") == 1){
                goCatEyeRight.SetActive(true);
          }
          if(PlayerPrefs.GetInt("iGimmickNo27") == 1){
              goCatEyeLeft.SetActive(true);
            }
            if(PlayerPrefs.GetInt("iGimmickNo28") == 1){
                goCatChange.SetActive(true);
                goCatEyeRight.SetActive(false);
                goCatEyeLeft.SetActive(false);
                goWall.SetActive(false);
            }
            if(PlayerPrefs.GetInt("iGimmickNo28") == 1){
                goCatChange.SetActive(true);
                goCatEyeRight.SetActive(false);
                goCatEyeLeft.SetActive(false);
                goWall.SetActive(false);
            }
            commentCler();
        }
        else if(paramViewNumber == 5){
            // The button sound plays only when iNowViewNo still reads 6 at this point, which is
            // before baseFooterViewChangeClick runs.
            if(PlayerPrefs.GetInt("iNowViewNo") == 6){
                audio.PlayOneShot(bgmButton);
            }
            baseFooterViewChangeClick(paramViewNumber);
            commentCler();
        }
        else if(paramViewNumber == 6){
            // View 6 hides the wood box once key 14 is 1 or 2 and sets the fireplace overlay from
            // keys 20 and 22. A lit fire with no box shows the overlay; a box in a lit fire writes
            // key 23 = 1 and hides it. Example: 22 = 1 and 20 = 1 take the last branch, key 23
            // becomes 1, and the FirePlace zoom then shows the right cat eye.
            baseFooterViewChangeClick(paramViewNumber);
            //箱なし
            if(PlayerPrefs.GetInt("iGimmickNo14") == 1 || PlayerPrefs.GetInt("iGimmickNo14") == 2){
                goWoodBox.SetActive(false);
            }
            if(PlayerPrefs.GetInt("iGimmickNo20") == 1){
                goFireChange.SetActive(false);
            }
            if(PlayerPrefs.GetInt("iGimmickNo22") == 1 && PlayerPrefs.GetInt("iGimmickNo20") != 1){
                goFireChange.SetActive(true);
            }
            if(PlayerPrefs.GetInt("iGimmickNo22") == 1 && PlayerPrefs.GetInt("iGimmickNo20") == 1){
                PlayerPrefs.SetInt("iGimmickNo23",1);
                goFireChange.SetActive(false);
            }
            commentCler();
        }
        else if(paramViewNumber ==7){
            // The sound always plays. Key 60 = 1 with key 59 other than 3 goes to 8 (MainScene4);
            // every other combination goes to 7 (MainScene3). Example: 60 = 1 and 59 = 3 give 7;
            // 60 = 0 gives 7 whatever 59 holds.
            audio.PlayOneShot(bgmButton);
            //nikkiが開いてない時は前の場所に戻る
            if(PlayerPrefs.GetInt("iGimmickNo60") == 1 && PlayerPrefs.GetInt("iGimmickNo59") == 3){
                goBlackOut.GetComponent<GameButtonManager>().intArgument = 7;
                StartCoroutine(WaitForBlackOut(7));
            }else if(PlayerPrefs.GetInt("iGimmickNo60") == 1 && PlayerPrefs.GetInt("iGimmickNo59") != 3){
                goBlackOut.GetComponent<GameButtonManager>().intArgument = 8;
                StartCoroutine(WaitForBlackOut(8));
            }else if(PlayerPrefs.GetInt("iGimmickNo60") != 1){
                goBlackOut.GetComponent<GameButtonManager>().intArgument = 7;
                StartCoroutine(WaitForBlackOut(7));
            }
        }
        else if(paramViewNumber ==8){
            // View 8 goes straight to MainScene4 with no button sound.
            goBlackOut.GetComponent<GameButtonManager>().intArgument = 8;
            StartCoroutine(WaitForBlackOut(8));
        }
    }

    /********************
    *　ブラックアウト後シーン遷移
    ********************/
    IEnumerator WaitForBlackOut(int paramViewNumber)
    {
        // The black-out object is shown at once and the scene loads 0.3 seconds later for 1, 7 or
        // 8. Any other number leaves the black-out on and loads nothing.
        goBlackOut.SetActive(true);
        if (paramViewNumber == 7)
        {
            yield return new WaitForSeconds(0.3f);
            Application.LoadLevel("MainScene3");
        }
        if (paramViewNumber == 1)
        {
            yield return new WaitForSeconds(0.3f);
            Application.LoadLevel("MainScene1");
        }
        if (paramViewNumber == 8)
        {
            yield return new WaitForSeconds(0.3f);
            Application.LoadLevel("MainScene4");
        }
    }
    /********************
    *　ブラックアウトスキップ
    ********************/
    void blackSkipTouch(int paramViewNumber=0)
    {
        // Uses the same number-to-scene map as WaitForBlackOut but without the 0.3-second wait.
        // The default 0, or any number not listed, loads nothing.
        if(paramViewNumber == 7){
            Application.LoadLevel("MainScene3");
        }
        if(paramViewNumber == 1){
            Application.LoadLevel("MainScene1");
        }
        if(paramViewNumber == 8){
            Application.LoadLevel("MainScene4");
        }
    }
    /********************
    *　コメント設定
    ********************/
    void comment(string[] argumentArr)
    {
        // The sound plays and the tap target is shown even when a text is already up. argumentArr
        // needs at least two entries and a numeric first one, or the indexing or int.Parse throws.
        audio.PlayOneShot(bgmZoom);
        int iNowViewNo = int.Parse(argumentArr[0]);
        string textype = argumentArr[1];
        goTextTap.SetActive(true);
        // bIsText stops a second text from opening over one that is showing. This method only ever
        // sets it to true.
        if(bIsText == true){
            return;
        }else if(bIsText == false){
            bIsText = true;
            switch (textype)
            {
                // Wall is a one-page message whose next tap runs commentCler.
                case "Wall":
                uisText.spriteName = "TextBase_word08";
                faceChange(1);
                gbmTextTap.functionName = "commentCler";
                break;
                // Chara_Text06_1 opens the cat's later conversation and wires the tap to
                // longComment, which continues through 06_2, 06_3 and 06_4. An unlisted textype
                // still sets bIsText but shows no new page.
                case "Chara_Text06_1":
                goCatOnText.SetActive(true);
                largeFaceChange(1);
                uisText.spriteName = "Chara_Text06_1";
                uisNameText.spriteName = "Chara_NameCat";
                goTextTap.SetActive(true);
                gbmTextTap.functionName = "longComment";
                gbmTextTap.strArgument = "Chara_Text06_2";
                break;
            }
        }
    }
    
    /// <summary>
    /// Moves the dialogue one page per tap. Each case shows its page and puts the name of the
    /// following page into gbmTextTap, so the next tap passes it back here. The chains are
    /// Chara_Text01 (from waitForCatTalk) to 02 and 03, then 04 (from wallAlpha) to 05 and 06, then
    /// 06_1 to 06_4. An unknown name only plays the sound.
    /// </summary>
    void longComment(string textype)
    {
         audio.PlayOneShot(bgmZoom);
        switch (textype)
        {
            case "Chara_Text02":
            uisText.spriteName = "Chara_Text02";
            gbmTextTap.strArgument = "Chara_Text03";
            gbmTextTap.functionName = "longComment";
            break;
            // Chara_Text03 ends the first chain without rewiring the tap. It hides the tap target,
            // shows the small portrait, and sets the zoom-out button's string to WallDestroy, so
            // leaving the zoom reaches that case of zoomEndClick.
            case "Chara_Text03":
            uisText.spriteName = "Chara_Text03";
            goNameBase.SetActive(false);
            goCharaSmall.SetActive(true);
            goFace1.SetActive(true);
            goTextTap.SetActive(false);
            gbmFooterZmOutBtn.strArgument = "WallDestroy";
            break;
            // Chara_Text05 keeps the longComment handler that wallAlpha set and changes only the
            // next page name.
            case "Chara_Text05":
            uisText.spriteName = "Chara_Text05";
            uisNameText.spriteName = "Chara_NameCat";
            gbmTextTap.strArgument = "Chara_Text06";
            break;
            // Chara_Text06 writes key 28 = 1, the changed-cat state that view 4 and the Cat zoom
            // check. Its tap brings back the right footer button that the WallDestroy case hid.
            case "Chara_Text06":
            PlayerPrefs.SetInt("iGimmickNo28", 1);
            uisText.spriteName = "Chara_Text06";
            goTextTap.SetActive(true);
            gbmTextTap.functionName = "commentClerFooterChange";
            gbmTextTap.strArgument = "Right";
            break;
            case "Chara_Text06_2":
            largeFaceChange(5);
            uisNameText.spriteName = "Chara_NameAlice";
            uisText.spriteName = "Chara_Text06_2";
            goTextTap.SetActive(true);
            gbmTextTap.strArgument = "Chara_Text06_3";
            break;
            case "Chara_Text06_3":
            uisNameText.spriteName = "Chara_NameCat";
            uisText.spriteName = "Chara_Text06_3";
            goTextTap.SetActive(true);
            gbmTextTap.strArgument = "Chara_Text06_4";
            break;
            // Last page of the later chain. Like Chara_Text06, it hands off to
            // commentClerFooterChange with Right.
            case "Chara_Text06_4":
            largeFaceChange(3);
            uisNameText.spriteName = "Chara_NameAlice";
            uisText.spriteName = "Chara_Text06_4";
            goTextTap.SetActive(true);
            gbmTextTap.functionName = "commentClerFooterChange";
            gbmTextTap.strArgument = "Right";
            break;
        }
    }
    /// <summary>
    /// Accepts Left, Right, Both or BothNone. Any other string changes no button but still clears
    /// the text.
    /// </summary>
    void commentClerFooterChange(string footerBtn)
    {
        audio.PlayOneShot(bgmZoom);
        if(footerBtn == "Left"){
           goFooterBtnLeft.SetActive(true);
        }
        else if(footerBtn == "Right"){
            goFooterBtnRight.SetActive(true);
        }else if(footerBtn == "Both"){
         goFooterBtnLeft.SetActive(true);
         goFooterBtnRight.SetActive(true);
        }else if(footerBtn == "BothNone"){
         goFooterBtnLeft.SetActive(false);
         goFooterBtnRight.SetActive(false);
        }
        commentCler();
    }
    /// <summary>
    /// Writes key 61 and swaps the carrot for its changed sprite. The Farm zoom shows the unchanged
    /// carrot again on every visit.
    /// </summary>
    void carrotTouch()
    {
        audio.PlayOneShot(bgmCarrot);
        PlayerPrefs.SetInt("iGimmickNo61",1);
        goZmCarrot.SetActive(false);
        goZmCarrotChange.SetActive(true);
    }
    /// <summary>
    /// The text is cleared first, so the locked message or the shelf view starts from an empty box.
    /// </summary>
    void openDesk(string shelfType)
    {
        commentCler();
        switch (shelfType)
        {
            // Brown drawer. With the brown key selected, it unlocks (key 15 = 1), spends the key
            // (key 13 = 2) and plays the timed opening. Once unlocked it opens at once, showing
            // the memo and the match unless keys 16 and 17 say they were taken or spent. Otherwise
            // the locked message shows.
            case "Brown":
            if(bItemChoiceKeyBrownFlg == true){
                PlayerPrefs.SetInt("iGimmickNo15",1);
                StartCoroutine(waitForSoundDeskBrown());
                costItemIcon(goIconKeyBrown,gbmIconKeyBrown);
                PlayerPrefs.SetInt("iGimmickNo13",2);
                bItemChoiceKeyBrownFlg = false;
            }
            else if(PlayerPrefs.GetInt("iGimmickNo15") == 1){
                audio.PlayOneShot(bgmShelfOpen);
                goZmBrownShelfOpen.SetActive(true);
                if(PlayerPrefs.GetInt("iGimmickNo16") == 1 || PlayerPrefs.GetInt("iGimmickNo16") == 2){
                    goZmItemMemoInShelf.SetActive(false);
                }else{
                    goZmItemMemoInShelf.SetActive(true);
                }
                if(PlayerPrefs.GetInt("iGimmickNo17") == 1 || PlayerPrefs.GetInt("iGimmickNo17") == 2){
                    goZmItemMatchInShelf.SetActive(false);
                }else{
                    goZmItemMatchInShelf.SetActive(true);
                }
            }else{
                audio.PlayOneShot(bgmWood);
                uisText.spriteName = "TextBase_word01";
                goTextTap.SetActive(false);
                faceChange(1);
            }
            break;
            // The gray drawer uses key 45 as its state. The rose key opens it only while key 45 is
            // 3, and 45 = 2 means unlocked. The brush stays hidden once key 50 is 1, 2 or 3.
            case "Gray":
            if(bItemChoiceKeyRoseFlg == true && PlayerPrefs.GetInt("iGimmickNo45") == 3){
                StartCoroutine(waitForSoundDeskGray());
                costItemIcon(goIconKeyRose,gbmIconKeyRose);
                PlayerPrefs.SetInt("iGimmickNo45",2);
                bItemChoiceKeyRoseFlg = false;
            }
            else if(PlayerPrefs.GetInt("iGimmickNo45") == 2){
                audio.PlayOneShot(bgmShelfOpen);
                goZmGrayShelfOpen.SetActive(true);
                if(PlayerPrefs.GetInt("iGimmickNo50") == 1 || PlayerPrefs.GetInt("iGimmickNo50") == 2 || PlayerPrefs.GetInt("iGimmickNo50") == 3){
                    goZmItemBrushInShelf.SetActive(false);
                }else{
                    goZmItemBrushInShelf.SetActive(true);
                }
            }else{
                audio.PlayOneShot(bgmWood);
                uisText.spriteName = "TextBase_word01";
                goTextTap.SetActive(false);
                faceChange(1);
            }
            break;
        }
    }
    /// <summary>
    /// Plays the key sound, waits 1 second, plays the drawer sound, waits 0.2 seconds, then shows
    /// the open drawer and its items, with bGbMngFlg false for those 1.2 seconds. Keys 15 and 13
    /// are written before this starts, so they are saved even if the wait is cut short.
    /// </summary>
    IEnumerator waitForSoundDeskBrown()
    {
        GameinfoScript.bGbMngFlg = false;
        audio.PlayOneShot(bgmDoorKeyOpen);
        yield return new WaitForSeconds(1f);
        audio.PlayOneShot(bgmShelfOpen);
        yield return new WaitForSeconds(0.2f);
        goZmBrownShelfOpen.SetActive(true);
        if(PlayerPrefs.GetInt("iGimmickNo16") == 1 || PlayerPrefs.GetInt("iGimmickNo16") == 2){
            goZmItemMemoInShelf.SetActive(false);
        }else{
            goZmItemMemoInShelf.SetActive(true);
        }
        if(PlayerPrefs.GetInt("iGimmickNo17") == 1 || PlayerPrefs.GetInt("iGimmickNo17") == 2){
            goZmItemMatchInShelf.SetActive(false);
        }else{
            goZmItemMatchInShelf.SetActive(true);
        }
        GameinfoScript.bGbMngFlg = true;
    }
    /// <summary>
    /// Same 1.2-second key-then-drawer sequence as the brown drawer, ending with the gray drawer
    /// open and the brush shown.
    /// </summary>
    IEnumerator waitForSoundDeskGray()
    {
        GameinfoScript.bGbMngFlg = false;
        audio.PlayOneShot(bgmDoorKeyOpen);
        yield return new WaitForSeconds(1f);
        audio.PlayOneShot(bgmShelfOpen);
        yield return new WaitForSeconds(0.2f);
        goZmGrayShelfOpen.SetActive(true);
        goZmItemBrushInShelf.SetActive(true);
        GameinfoScript.bGbMngFlg = true;
    }
    //点火
    void fireTouch()
    {
        // Lighting needs the match selected and key 19 = 1. It writes key 22 = 1 (fire lit) and
        // key 17 = 2 (match spent). Without both conditions a tap does nothing.
        if(bItemChoiceMatchFlg == true && PlayerPrefs.GetInt("iGimmickNo19") == 1){
            PlayerPrefs.SetInt("iGimmickNo22",1);
            goZmFire.SetActive(true);
            costItemIcon(goIconMatch,gbmIconMatch);
            PlayerPrefs.SetInt("iGimmickNo17",2);
            bItemChoiceMatchFlg = false;
            uisText.spriteName = "TextBase_word12";
            goTextTap.SetActive(false);
            faceChange(2);
        }
    }
    void woodBoxInFire()
    {
        // Needs the wood box selected. It writes key 20 = 1 (box in the fire) and key 14 = 2 (box
        // spent); view 6 later combines key 20 with key 22 to set key 23.
        if(bItemChoiceWoodBoxFlg == true){
            audio.PlayOneShot(bgmItemGet);
            PlayerPrefs.SetInt("iGimmickNo20",1);
            goZmFireBox.SetActive(true);
            costItemIcon(goIconWoodBox,gbmIconWoodBox);
            PlayerPrefs.SetInt("iGimmickNo14",2);
            bItemChoiceWoodBoxFlg = false;
            uisText.spriteName = "TextBase_word13";
            goTextTap.SetActive(false);
            faceChange(2);
        }
    }
    //猫の目
    void setEye()
    {
        // Places one eye per tap, and the right eye is checked first. Placing an eye writes its
        // placed key (26 right, 27 left) and marks the item spent (21 or 24 = 2). The cat talk
        // starts only if the other eye's key is already 1. With neither eye selected and key 28
        // still 0, only the bgmWood sound plays.
        if(bItemChoiceRightCatEyeFlg == true){
            audio.PlayOneShot(bgmDoorKeyOpen);
            PlayerPrefs.SetInt("iGimmickNo26", 1);
            goZmRightEye.SetActive(true);
            costItemIcon(goIconRightCatEye,gbmIconRightCatEye);
            PlayerPrefs.SetInt("iGimmickNo21",2);
            bItemChoiceRightCatEyeFlg = false;
            if(PlayerPrefs.GetInt("iGimmickNo27") == 1){
                StartCoroutine("waitForCatTalk");
            }
        }
        else if(bItemChoiceLeftCatEyeFlg == true){
            audio.PlayOneShot(bgmDoorKeyOpen);
            PlayerPrefs.SetInt("iGimmickNo27", 1);
            goZmLeftEye.SetActive(true);
            costItemIcon(goIconLeftCatEye,gbmIconLeftCatEye);
            PlayerPrefs.SetInt("iGimmickNo24",2);
            bItemChoiceLeftCatEyeFlg = false;
            if(PlayerPrefs.GetInt("iGimmickNo26") == 1){
                StartCoroutine("waitForCatTalk");
            }
        }
        else if(PlayerPrefs.GetInt("iGimmickNo28") == 0){
            audio.PlayOneShot(bgmWood);
        }
    }
    /// <summary>
    /// TweenAlpha is reset before it is enabled, so the fade replays from the start each time.
    /// After 3 seconds the text parts are forced on and Chara_Text01 begins the first longComment
    /// chain. bGbMngFlg stays false for the whole wait.
    /// </summary>
    IEnumerator waitForCatTalk()
    {
        GameinfoScript.bGbMngFlg = false;
        goZmCatChange.GetComponent<TweenAlpha>().Reset();
        goZmCatChange.SetActive(true);
        goZmCatChange.GetComponent<TweenAlpha>().enabled = true;
        commentCler();
        audio.PlayOneShot(bgmCatTransform);
        yield return new WaitForSeconds(3f);
        goTextAll.SetActive(true);
        goTextBase.SetActive(true);
        goText.SetActive(true);
        goNameBase.SetActive(true);
        goNameText.SetActive(true);
        uisNameText.spriteName = "Chara_NameCat";
        uisText.spriteName = "Chara_Text01";
        goTextTap.SetActive(true);
        gbmTextTap.strArgument = "Chara_Text02";
        gbmTextTap.functionName = "longComment";
        GameinfoScript.bGbMngFlg = true;
    }
    //猫の目

    /*==========================================================
    ズーム関数
    ==========================================================*/
    void zoomStartClick(string[] argumentArr)
    {
        // iNowViewNo 0 marks an internal call, as from itemGet, and plays no sound. A nonzero
        // value plays the open or closed door sound for DoorHouse (chosen by key 12) and the zoom
        // sound otherwise.
        int iNowViewNo =  int.Parse(argumentArr[0]);
        string zoomType = argumentArr[1];
        //開く際
        if(iNowViewNo != 0){
            if(zoomType == "DoorHouse"){
                if(PlayerPrefs.GetInt("iGimmickNo12") == 0){
                    audio.PlayOneShot(bgmDoorClose1);
                }else{
                    audio.PlayOneShot(bgmDoorOpen1);
                }
            }else{
                audio.PlayOneShot(bgmZoom);
            }
        }
        // The text is cleared and every zoom panel hidden before baseZoomStartClick runs, so each
        // case below starts from a blank zoom and turns on only its own objects.
        commentCler();
        //すべてズーム画像を非表示にする
        zmObjAllNoneActive();
        //ズームアウトボタンの配信設定
        baseZoomStartClick(zoomType,iNowViewNo);

        switch (zoomType)
        {
            // Once key 12 is 1 the door zoom is skipped and the footer jumps to view 6. Before
            // that, the closed-door panel and message show.
            case "DoorHouse":
            if(PlayerPrefs.GetInt("iGimmickNo12") == 1){
                footerViewChangeClick(6);
            }else{
                goZmDoorNo.SetActive(true);
                uisText.spriteName = "TextBase_word01";
                goTextTap.SetActive(false);
                faceChange(1);
            }
            break;
            // Key 28 = 1 replaces the cat zoom with the Chara_Text06_1 talk. Zoom-out is rewired
            // to footerViewChangeClick with intArgument 1, which leaves for MainScene1 through the
            // black-out.
            case "Cat":
            goZmCat.SetActive(true);
            if(PlayerPrefs.GetInt("iGimmickNo28") == 1){
                zmObjAllNoneActive();
                comment(new string[2]{"0","Chara_Text06_1"});
                gbmFooterZmOutBtn.functionName = "footerViewChangeClick";
                gbmFooterZmOutBtn.strArgument = string.Empty;
                gbmFooterZmOutBtn.intArgument = 1;
                gbmFooterZmOutBtn.arrFlg = false;
            }else if(PlayerPrefs.GetInt("iGimmickNo26") == 1){
                goZmCatChange.SetActive(false);
               
                goZmRightEye.SetActive(true);
                if(PlayerPrefs.GetInt("iGimmickNo27") == 1){
                goZmCatChange.SetActive(false);
              
                goZmCatChange.GetComponent<TweenAlpha>().Reset();
                commentCler();
                goZmLeftEye.SetActive(true);
                StartCoroutine("waitForCatTalk");
                    
                }
            }else if(PlayerPrefs.GetInt("iGimmickNo27") == 1){
                goZmCatChange.SetActive(false);
               goZmLeftEye.SetActive(true);
                if(PlayerPrefs.GetInt("iGimmickNo26") == 1){
                goZmCatChange.SetActive(false);
              
                goZmCatChange.GetComponent<TweenAlpha>().Reset();
                    commentCler();
                    goZmRightEye.SetActive(true);
                    StartCoroutine("waitForCatTalk");
                    
                }
            }
            // Nothing placed and the cat unchanged: show the plain cat message.
            if(PlayerPrefs.GetInt("iGimmickNo28") == 0 && PlayerPrefs.GetInt("iGimmickNo26") == 0 && PlayerPrefs.GetInt("iGimmickNo27") == 0){
                uisText.spriteName = "TextBase_word07";
                goTextTap.SetActive(false);
                faceChange(1);
            }
            break;
            // The carrot is reset to its unchanged sprite on every visit, whatever key 61 holds.
            case "Farm":
            goZmFarm.SetActive(true);
            goZmCarrot.SetActive(true);
            goZmCarrotChange.SetActive(false);
            break;
            case "Desk":
            goZmDesk.SetActive(true);
            goZmBrownShelfOpen.SetActive(false);
            goZmGrayShelfOpen.SetActive(false);
            // The desk's wood box shows until key 14 is 1 (taken) or 2 (put in the fire).
            if(PlayerPrefs.GetInt("iGimmickNo14") != 1 && PlayerPrefs.GetInt("iGimmickNo14") != 2){
                goZmItemWoodBoxOnDesk.SetActive(true);
            }else{
                goZmItemWoodBoxOnDesk.SetActive(false);
            }
            break;
            case "FirePlace":
            goZmFirePlace.SetActive(true);
            // The match box beside the fire shows until key 18 is 1 or 2. The fire states below
            // are applied in order, and later ones win. Lit with no box shows the fire; box in
            // (key 20 = 1) before key 23 shows fire, box and wood; key 23 = 1 or 2 clears all
            // three and shows the right eye, unless key 21 says it was taken or spent.
            if(PlayerPrefs.GetInt("iGimmickNo18") == 1 || PlayerPrefs.GetInt("iGimmickNo18") == 2){
                goZmItemMatchSideFirePlace.SetActive(false);
            }else{
                goZmItemMatchSideFirePlace.SetActive(true);
            }
            goZmFireBox.SetActive(false);
            if(PlayerPrefs.GetInt("iGimmickNo22") == 1 && PlayerPrefs.GetInt("iGimmickNo20") != 1){
                goZmFire.SetActive(true);}
            if(PlayerPrefs.GetInt("iGimmickNo20") == 1 && PlayerPrefs.GetInt("iGimmickNo23") != 1){
                goZmFire.SetActive(true);
                goZmFireBox.SetActive(true);
                goZmWoodInFirePlace.SetActive(true);
                goZmItemEyeRightInFire.SetActive(false);
            }
            if(PlayerPrefs.GetInt("iGimmickNo23") == 1 || PlayerPrefs.GetInt("iGimmickNo23") == 2){
                goZmFire.SetActive(false);
                goZmFireBox.SetActive(false);
                goZmWoodInFirePlace.SetActive(false);
                if(PlayerPrefs.GetInt("iGimmickNo21") == 1 || PlayerPrefs.GetInt("iGimmickNo21") == 2){
                    goZmItemEyeRightInFire.SetActive(false);
                }else{
                    goZmItemEyeRightInFire.SetActive(true);
                }
            }
            break;
            case "Wall":
            // Every visit restarts the frame puzzle: the tap counter and all six step flags are
            // cleared and the frame is shown closed.
            iTouchNo = 0;
            correctFlg1 = false;
            correctFlg2 = false;
            correctFlg3 = false;
            correctFlg4 = false;
            correctFlg5 = false;
            correctFlg6 = false;
            goZmRoomWall.SetActive(true);
            goFlameClose.SetActive(true);
            goFlameOpen.SetActive(false);
            // Key 25 = 1 means the frame was solved before. The wall collider is enabled, and the
            // left eye shows only if key 24 is neither 1 nor 2.
            if(PlayerPrefs.GetInt("iGimmickNo25") == 1){
                if(PlayerPrefs.GetInt("iGimmickNo24") == 1 || PlayerPrefs.GetInt("iGimmickNo24") == 2){
                    goZmRoomWall.GetComponent<BoxCollider>().enabled = true;
                    goZmItemEyeLeftInWall.SetActive(false);
                }else{
                    goZmRoomWall.GetComponent<BoxCollider>().enabled = true;
                    goZmItemEyeLeftInWall.SetActive(true);
                }
            }
            break;
        }
    }
    void zoomDoubleStartClick(string[] argumentArr)
    {
        // Second zoom level. Each item case loads its prefab from Resources under Prefabs/ZmItems,
        // sets it up with instantZmItemStateChange, enables its collider so it can be tapped,
        // shows its text, and points zoom-out at zoomDoubleEndClick with the item name.
        audio.PlayOneShot(bgmZoom);
        int iNowViewNo =  int.Parse(argumentArr[0]);
        string zoomType = argumentArr[1];
        //ズームアウトボタンの配信設定
        baseZoomStartClick(zoomType,iNowViewNo);

        switch (zoomType)
        {
            // CarrotHole is a panel, not an item. The brown key inside shows until key 13 is 1 or
            // 2.
            case "CarrotHole":
            goZmCarrotHall.SetActive(true);
            if(PlayerPrefs.GetInt("iGimmickNo13") == 1 || PlayerPrefs.GetInt("iGimmickNo13") == 2){
                goZmItemKeyBrownInHall.SetActive(false);
            }else{
                goZmItemKeyBrownInHall.SetActive(true);
            }
            gbmFooterZmOutBtn.functionName = "zoomDoubleEndClick";
            break;
            // KeyBrown sits a level deeper, inside CarrotHole, so zoom-out goes to
            // zoomTripleEndClick, which takes a single string. arrFlg is false here and true for
            // the array-taking zoomDoubleEndClick cases below.
            case "KeyBrown":
            goZmBg2.SetActive(true);
            goZmItemBase.SetActive(true);
            goZmItemKeyBrown = Instantiate(Resources.Load("Prefabs/ZmItems/Item_ZmKeyBrown")) as GameObject;
            instantZmItemStateChange(goZmItemKeyBrown);
            goZmItemKeyBrown.GetComponent<BoxCollider>().enabled = true;
            uisText.spriteName = "TextItem_KeyBrown";
            goTextTap.SetActive(false);
            faceChange(2);               
            gbmFooterZmOutBtn.functionName = "zoomTripleEndClick";
            gbmFooterZmOutBtn.strArgument = "KeyBrown";
            gbmFooterZmOutBtn.arrFlg = false;
            break;
            case "WoodBox":
            goZmBg2.SetActive(true);
            goZmItemBase.SetActive(true);
            goZmItemWoodBox = Instantiate(Resources.Load("Prefabs/ZmItems/Item_ZmWoodBox")) as GameObject;
            instantZmItemStateChange(goZmItemWoodBox);
            goZmItemWoodBox.GetComponent<BoxCollider>().enabled = true;
            uisText.spriteName = "TextItem_WoodBox";
            goTextTap.SetActive(false);
            faceChange(5);             
            gbmFooterZmOutBtn.functionName = "zoomDoubleEndClick";
            gbmFooterZmOutBtn.strArgument = "WoodBox";
            gbmFooterZmOutBtn.arrFlg = true;
            break;
            case "Match":
            goZmBg2.SetActive(true);
            goZmItemBase.SetActive(true);
            goZmItemMatch = Instantiate(Resources.Load("Prefabs/ZmItems/Item_ZmMatch")) as GameObject;
            instantZmItemStateChange(goZmItemMatch);
            goZmItemMatch.GetComponent<BoxCollider>().enabled = true;
            uisText.spriteName = "TextItem_Match";
            goTextTap.SetActive(false);
            faceChange(1);             
            gbmFooterZmOutBtn.functionName = "zoomDoubleEndClick";
            gbmFooterZmOutBtn.strArgument = "Match";
            gbmFooterZmOutBtn.arrFlg = true;
            break;
            case "Memo":
            goZmBg2.SetActive(true);
            goZmItemBase.SetActive(true);
            goZmItemMemo = Instantiate(Resources.Load("Prefabs/ZmItems/Item_ZmMemo")) as GameObject;
            instantZmItemStateChange(goZmItemMemo);
            goZmItemMemo.GetComponent<BoxCollider>().enabled = true;
            uisText.spriteName = "TextItem_Memo";
            goTextTap.SetActive(false);
            faceChange(1);             
            gbmFooterZmOutBtn.functionName = "zoomDoubleEndClick";
            gbmFooterZmOutBtn.strArgument = "Memo";
            gbmFooterZmOutBtn.arrFlg = true;
            break;
            case "MatchBox":
            goZmBg2.SetActive(true);
            goZmItemBase.SetActive(true);
            goZmItemMatchBox = Instantiate(Resources.Load("Prefabs/ZmItems/Item_ZmMatchBox")) as GameObject;
            instantZmItemStateChange(goZmItemMatchBox);
            goZmItemMatchBox.GetComponent<BoxCollider>().enabled = true;
            uisText.spriteName = "TextItem_MatchBox";
            goTextTap.SetActive(false);
            faceChange(1);             
            gbmFooterZmOutBtn.functionName = "zoomDoubleEndClick";
            gbmFooterZmOutBtn.strArgument = "MatchBox";
            gbmFooterZmOutBtn.arrFlg = true;
            break;
            case "RightCatEye":
            goZmBg2.SetActive(true);
            goZmItemBase.SetActive(true);
            goZmItemRightCatEye = Instantiate(Resources.Load("Prefabs/ZmItems/Item_ZmEyeRight")) as GameObject;
            instantZmItemStateChange(goZmItemRightCatEye);
            goZmItemRightCatEye.GetComponent<BoxCollider>().enabled = true;
            uisText.spriteName = "TextItem_EyeRight";
            goTextTap.SetActive(false);
            faceChange(5);             
            gbmFooterZmOutBtn.functionName = "zoomDoubleEndClick";
            gbmFooterZmOutBtn.strArgument = "RightCatEye";
            gbmFooterZmOutBtn.arrFlg = true;
            break;
            case "LeftCatEye":
            goZmBg2.SetActive(true);
            goZmItemBase.SetActive(true);
            goZmItemLeftCatEye = Instantiate(Resources.Load("Prefabs/ZmItems/Item_ZmEyeLeft")) as GameObject;
            instantZmItemStateChange(goZmItemLeftCatEye);
            goZmItemLeftCatEye.GetComponent<BoxCollider>().enabled = true;
            uisText.spriteName = "TextItem_EyeLeft";
            goTextTap.SetActive(false);
            faceChange(2);             
            gbmFooterZmOutBtn.functionName = "zoomDoubleEndClick";
            gbmFooterZmOutBtn.strArgument = "LeftCatEye";
            gbmFooterZmOutBtn.arrFlg = true;
            break;
            // Only the Brush case destroys an earlier spawned copy before making a new one.
            case "Brush":
            goZmBg2.SetActive(true);
            goZmItemBase.SetActive(true);
            Destroy (goZmItemBrush);
            goZmItemBrush = Instantiate(Resources.Load("Prefabs/ZmItems/Item_ZmBrush")) as GameObject;
            instantZmItemStateChange(goZmItemBrush);
            goZmItemBrush.GetComponent<BoxCollider>().enabled = true;
            uisText.spriteName = "TextItem_Brush";
            goTextTap.SetActive(false);
            faceChange(2);             
            gbmFooterZmOutBtn.functionName = "zoomDoubleEndClick";
            gbmFooterZmOutBtn.strArgument = "Brush";
            gbmFooterZmOutBtn.arrFlg = true;
            break;
        }
    }
    void zoomTripleEndClick(string zoomType)
    {
        // Only KeyBrown is handled. The item view is removed and zoom-out goes back to the
        // CarrotHole level, so the next press runs zoomDoubleEndClick. Any other name does
        // nothing.
        switch (zoomType){
            case "KeyBrown":
            goZmItemBase.SetActive(false);
            Destroy (goZmItemKeyBrown);
            commentCler();
            gbmFooterZmOutBtn.functionName = "zoomDoubleEndClick";
            gbmFooterZmOutBtn.strArgument = "CarrotHole";
            gbmFooterZmOutBtn.arrFlg = true;
            break;
        }
    }
    /********************
    *　額縁を開く
    ********************/
    void openFlame()
    {
        // The sound plays on every call. Key 25 = 1 (solved before) just reopens the frame and
        // turns off the wall collider. Otherwise the frame opens only when the memo is held or
        // spent (key 16 is 1 or 2) and all six step flags are true; that writes key 25 = 1 and
        // shows the left eye.
        audio.PlayOneShot(bgmBoxOpen);
        if(PlayerPrefs.GetInt("iGimmickNo25") == 1){
            goZmRoomWall.GetComponent<BoxCollider>().enabled = false;
            goFlameClose.SetActive(false);
            goFlameOpen.SetActive(true);
        }
        else if(PlayerPrefs.GetInt("iGimmickNo16") == 1 || PlayerPrefs.GetInt("iGimmickNo16") == 2){
            if(correctFlg1 == true && correctFlg2 == true && correctFlg3 == true && correctFlg4 == true && correctFlg5 == true && correctFlg6 == true) {
                PlayerPrefs.SetInt("iGimmickNo25",1);
                goFlameClose.SetActive(false);
                goFlameOpen.SetActive(true);
                goZmItemEyeLeftInWall.SetActive(true);
                // The memo is spent only while it is still held; a memo already at 2 is left
                // alone.
                if(PlayerPrefs.GetInt("iGimmickNo16") == 1){
                    costItemIcon(goIconMemo,gbmIconMemo);
                    PlayerPrefs.SetInt("iGimmickNo16",2);
                    bItemChoiceMemoFlg = false;
                }
            }
        }
    }
    void touchFlam(string touchPlace)
    {
        // Each tap plays a sound, advances iTouchNo and shakes the closed frame, whether or not it
        // was right. Step n sets correctFlg n only when touchPlace matches, in the order UpLeft,
        // DownRight, UpRight, DownLeft, UpRight, DownLeft.
        audio.PlayOneShot(bgmFlame);
        iTouchNo++;
        // The counter runs 1 to 6 and then starts again, so tap 7 goes to case 1.
        if(iTouchNo > 6){iTouchNo = 1;}
        Debug.Log("iTouchNo: "+iTouchNo);
        // A wrong tap clears no earlier flag; it only leaves its own flag false. Example: UpLeft,
        // DownRight, DownLeft, DownLeft, UpRight, DownLeft sets flags 1, 2, 4, 5 and 6. Step 6
        // calls openFlame, but flag 3 is false, so nothing opens until a later round taps UpRight
        // at step 3 and DownLeft again at step 6.
        switch(iTouchNo){
            case 1:
                if(touchPlace == "UpLeft"){
                    correctFlg1 = true;
                    iTween.ShakePosition(goFlameClose, iTween.Hash("x", 0.01F));
                }else{
                    iTween.ShakePosition(goFlameClose, iTween.Hash("x", 0.01F));
                    break;
                }
            break;
            case 2:
                if(touchPlace == "DownRight"){
                    correctFlg2 = true;
                    iTween.ShakePosition(goFlameClose, iTween.Hash("x", 0.01F));
                }else{
                    iTween.ShakePosition(goFlameClose, iTween.Hash("x", 0.01F));
                    break;
                }
            break;
            case 3:
                if(touchPlace == "UpRight"){
                    correctFlg3 = true;
                    iTween.ShakePosition(goFlameClose, iTween.Hash("x", 0.01F));
                }else{
                    iTween.ShakePosition(goFlameClose, iTween.Hash("x", 0.01F));
                    break;
                }
            break;
            case 4:
                if(touchPlace == "DownLeft"){
                    correctFlg4 = true;
                    iTween.ShakePosition(goFlameClose, iTween.Hash("x", 0.01F));
                }else{
                    iTween.ShakePosition(goFlameClose, iTween.Hash("x", 0.01F));
                    break;
                }
            break;
            case 5:
                if(touchPlace == "UpRight"){
                    correctFlg5 = true;
                    iTween.ShakePosition(goFlameClose, iTween.Hash("x", 0.01F));
                }else{
                    iTween.ShakePosition(goFlameClose, iTween.Hash("x", 0.01F));
                    break;
                }
            break;
            case 6:
                // openFlame is reached only from a correct sixth step, and it checks all six flags
                // at that moment.
                if(touchPlace == "DownLeft"){
                    correctFlg6 = true;
                    openFlame();
                    iTween.ShakePosition(goFlameClose, iTween.Hash("x", 0.01F));
                }else{
                    iTween.ShakePosition(goFlameClose, iTween.Hash("x", 0.01F));
                    break;
                }
            break;
        }
    }
    /********************
    *　ズーム終了
    ********************/
    void zoomEndClick(string[] argumentArr)
    {
        // Leaves a first-level zoom: base end handling, every zoom panel hidden, text cleared and
        // the item selection background turned off. Then the room view is refreshed from the keys,
        // starting with the wood box, which hides once key 14 is 1 or 2.
        audio.PlayOneShot(bgmCancel);
        int iNowViewNo = int.Parse(argumentArr[0]);
        string zoomType = argumentArr[1];
        baseZoomEndClick(zoomType,iNowViewNo);
        zmObjAllNoneActive();
        commentCler();
        chgItemChoiceBg(false,iNowViewNo);
        //箱なし
        if(PlayerPrefs.GetInt("iGimmickNo14") == 1 || PlayerPrefs.GetInt("iGimmickNo14") == 2){
            goWoodBox.SetActive(false);
        }
        switch(zoomType){
            // The fireplace overlay shows once lit (key 22) and hides again once key 23 is 1 or 2.
            // The second check runs last, so it wins.
            case "FirePlace":
            if(PlayerPrefs.GetInt("iGimmickNo22") == 1){
                goFireChange.SetActive(true);
            }
            if(PlayerPrefs.GetInt("iGimmickNo23") == 1 || PlayerPrefs.GetInt("iGimmickNo23") == 2){
                goFireChange.SetActive(false);
            }
            break;
            case "Wall":
            break;
            // Eyes placed in the Cat zoom appear on the room's cat after leaving it.
            case "Cat":
            if(PlayerPrefs.GetInt("iGimmickNo26") == 1){
                goCatEyeRight.SetActive(true);
            }
            if(PlayerPrefs.GetInt("iGimmickNo27") == 1){
                goCatEyeLeft.SetActive(true);
            }
            break;
            // Reached from the Chara_Text03 page. Footer and zoom-out buttons are hidden while
            // wallAlpha runs, and the right footer button comes back only through
            // commentClerFooterChange at the end of the Chara_Text06 page.
            case "WallDestroy":
            goCatChange.SetActive(true);
            StartCoroutine("wallAlpha");
            goFooterBtnRight.SetActive(false);
            goFooterBtnLeft.SetActive(false);
            goFooterZmOutBtn.SetActive(false);
            break;
        }
    }
    /// <summary>
    /// Enables the wall's alpha tween and waits 2 seconds for it. It then removes the wall and sets
    /// bGbMngFlg back to true before opening Chara_Text04, whose tap moves on to Chara_Text05
    /// through longComment.
    /// </summary>
    IEnumerator wallAlpha()
    {
        GameinfoScript.bGbMngFlg = false;
        twaWall.enabled = true;
        yield return new WaitForSeconds(2f);
        goWall.SetActive(false);
        GameinfoScript.bGbMngFlg = true;
        largeFaceChange(4);
        goCatOnText.SetActive(true);
        uisText.spriteName = "Chara_Text04";
        uisNameText.spriteName = "Chara_NameAlice";
        goTextTap.SetActive(true);
        gbmTextTap.functionName = "longComment";
        gbmTextTap.strArgument = "Chara_Text05";
    }
     /// <summary>
     /// Goes back from the second level to the first. The spawned item is destroyed and zoom-out is
     /// pointed at zoomEndClick with the parent zoom: Desk for the box, match and memo; FirePlace
     /// for the match box and right eye; Wall for the left eye. CarrotHole and Brush keep whatever
     /// string the button already holds.
     /// </summary>
     void zoomDoubleEndClick(string[] argumentArr)
    {
        audio.PlayOneShot(bgmCancel);
        int iNowViewNo = int.Parse(argumentArr[0]);
        string zoomType = argumentArr[1];
        switch(zoomType){
            case "CarrotHole":
            goZmBg2.SetActive(false);
            goZmCarrotHall.SetActive(false);
            gbmFooterZmOutBtn.functionName = "zoomEndClick";
            break;
            case "WoodBox":
            goZmBg2.SetActive(false);
            goZmItemBase.SetActive(false);
            Destroy (goZmItemWoodBox);
            commentCler();
            gbmFooterZmOutBtn.functionName = "zoomEndClick";
            gbmFooterZmOutBtn.strArgument = "Desk";
            break;
            case "Match":
            goZmBg2.SetActive(false);
            goZmItemBase.SetActive(false);
            Destroy (goZmItemMatch);
            commentCler();
            gbmFooterZmOutBtn.functionName = "zoomEndClick";
            gbmFooterZmOutBtn.strArgument = "Desk";
            break;
            case "Memo":
            goZmBg2.SetActive(false);
            goZmItemBase.SetActive(false);
            Destroy (goZmItemMemo);
            commentCler();
            gbmFooterZmOutBtn.functionName = "zoomEndClick";
            gbmFooterZmOutBtn.strArgument = "Desk";
            break;
            case "MatchBox":
            goZmBg2.SetActive(false);
            goZmItemBase.SetActive(false);
            Destroy (goZmItemMatchBox);
            commentCler();
            gbmFooterZmOutBtn.functionName = "zoomEndClick";
            gbmFooterZmOutBtn.strArgument = "FirePlace";
            break;
            case "RightCatEye":
            goZmBg2.SetActive(false);
            goZmItemBase.SetActive(false);
            Destroy (goZmItemRightCatEye);
            commentCler();
            gbmFooterZmOutBtn.functionName = "zoomEndClick";
            gbmFooterZmOutBtn.strArgument = "FirePlace";
            break;
            case "LeftCatEye":
            goZmBg2.SetActive(false);
            goZmItemBase.SetActive(false);
            Destroy (goZmItemLeftCatEye);
            commentCler();
            gbmFooterZmOutBtn.functionName = "zoomEndClick";
            gbmFooterZmOutBtn.strArgument = "Wall";
            break;
            case "Brush":
            goZmBg2.SetActive(false);
            goZmItemBase.SetActive(false);
            Destroy (goZmItemBrush);
            commentCler();
            gbmFooterZmOutBtn.functionName = "zoomEndClick";
            break;
        }
    }
    /********************
    *　バッグ配信
    ********************/
    void itemGet(string itemType)
    {
        // Pickup sequence: sound, text cleared and base zoom-end handling. Then itemGetNo gives
        // the slot number that baseItemGet, setPPItemIcon, itemIconPosition and itemIconGbmChange
        // are all passed, so one pickup goes into one slot.
        audio.PlayOneShot(bgmItemGet);
        commentCler();
        baseZoomEndItemGet();
        int iMemoryNo = itemGetNo();
        baseItemGet(iMemoryNo,itemType);
        // Each case writes its item key to 1 before reopening the parent zoom, because the zoom
        // methods read those keys. Example: WoodBox sets key 14 = 1, so the Desk zoom opened next
        // hides the desk's box.
        switch(itemType){
            case "KeyBrown":
            PlayerPrefs.SetInt("iGimmickNo13", 1);
            setPPItemIcon(iMemoryNo,itemType);
            // KeyBrown reopens CarrotHole with key 13 already 1, so the key is hidden there;
            // zoomTripleEndClick then points zoom-out back at that level.
            zoomDoubleStartClick(new string[2]{"0","CarrotHole"});
            // The icon and its GameButtonManager are kept in fields; costItemIcon is later given
            // these same two when the item is spent.
            goIconKeyBrown = Instantiate(Resources.Load("Prefabs/ItemIcon/IconKeyBrown")) as GameObject;
            goIconKeyBrown.transform.parent = ParrentItemIconObj.transform;
            gbmIconKeyBrown = goIconKeyBrown.GetComponent<GameButtonManager>();
            itemIconPosition(goIconKeyBrown,iMemoryNo);
            itemIconGbmChange(gbmIconKeyBrown,iMemoryNo,itemType,"itemChoiceOn");
            zoomTripleEndClick("KeyBrown");
            goZmItemKeyBrownInHall.SetActive(false);
            break;
            case "WoodBox":
            PlayerPrefs.SetInt("iGimmickNo14",1);
            setPPItemIcon(iMemoryNo,itemType);
            zoomStartClick(new string[2]{"0","Desk"});
            goIconWoodBox = Instantiate(Resources.Load("Prefabs/ItemIcon/IconWoodBox")) as GameObject;
            goIconWoodBox.transform.parent = ParrentItemIconObj.transform;
            gbmIconWoodBox = goIconWoodBox.GetComponent<GameButtonManager>();
            itemIconPosition(goIconWoodBox,iMemoryNo);
            itemIconGbmChange(gbmIconWoodBox,iMemoryNo,itemType,"itemChoiceOn");
            Destroy (goZmItemWoodBox);
            goZmItemWoodBoxOnDesk.SetActive(false);
            commentCler();
            gbmFooterZmOutBtn.functionName = "zoomEndClick";
            gbmFooterZmOutBtn.arrFlg = true;
            break;
            case "Match":
            PlayerPrefs.SetInt("iGimmickNo17",1);
            setPPItemIcon(iMemoryNo,itemType);
            zoomStartClick(new string[2]{"0","Desk"});
            // zoomStartClick with Desk closes the brown drawer, so it is reopened here to leave
            // the player where the match was.
            goZmBrownShelfOpen.SetActive(true);
            goIconMatch = Instantiate(Resources.Load("Prefabs/ItemIcon/IconMatch")) as GameObject;
            goIconMatch.transform.parent = ParrentItemIconObj.transform;
            gbmIconMatch = goIconMatch.GetComponent<GameButtonManager>();
            // The match icon also caches the UISprite of its Img child in uisIconMatchImg.
            goIconMatchImg = goIconMatch.transform.FindChild ("Img").gameObject;
            uisIconMatchImg = goIconMatchImg.GetComponent<UISprite>();
            itemIconPosition(goIconMatch,iMemoryNo);
            itemIconGbmChange(gbmIconMatch,iMemoryNo,itemType,"itemChoiceOn");
            Destroy (goZmItemMatch);
            goZmItemMatchInShelf.SetActive(false);
            commentCler();
            gbmFooterZmOutBtn.functionName = "zoomEndClick";
            gbmFooterZmOutBtn.arrFlg = true;
            break;
            case "Memo":
            PlayerPrefs.SetInt("iGimmickNo16",1);
            setPPItemIcon(iMemoryNo,itemType);
            zoomStartClick(new string[2]{"0","Desk"});
            goZmBrownShelfOpen.SetActive(true);
            goIconMemo = Instantiate(Resources.Load("Prefabs/ItemIcon/IconMemo")) as GameObject;
            goIconMemo.transform.parent = ParrentItemIconObj.transform;
            gbmIconMemo = goIconMemo.GetComponent<GameButtonManager>();
            itemIconPosition(goIconMemo,iMemoryNo);
            itemIconGbmChange(gbmIconMemo,iMemoryNo,itemType,"itemChoiceOn");
            Destroy (goZmItemMemo);
            goZmItemMemoInShelf.SetActive(false);
            commentCler();
            gbmFooterZmOutBtn.functionName = "zoomEndClick";
            gbmFooterZmOutBtn.arrFlg = true;
            break;
            case "MatchBox":
            PlayerPrefs.SetInt("iGimmickNo18",1);
            setPPItemIcon(iMemoryNo,itemType);
            zoomStartClick(new string[2]{"0","FirePlace"});
            goIconMatchBox = Instantiate(Resources.Load("Prefabs/ItemIcon/IconMatchBoxClose")) as GameObject;
            goIconMatchBox.transform.parent = ParrentItemIconObj.transform;
            gbmIconMatchBox = goIconMatchBox.GetComponent<GameButtonManager>();
            itemIconPosition(goIconMatchBox,iMemoryNo);
            itemIconGbmChange(gbmIconMatchBox,iMemoryNo,itemType,"itemChoiceOn");
            Destroy (goZmItemMatchBox);
            goZmItemMatchSideFirePlace.SetActive(false);
            commentCler();
            gbmFooterZmOutBtn.functionName = "zoomEndClick";
            gbmFooterZmOutBtn.arrFlg = true;
            break;
            case "RightCatEye":
            PlayerPrefs.SetInt("iGimmickNo21",1);
            setPPItemIcon(iMemoryNo,itemType);
            zoomStartClick(new string[2]{"0","FirePlace"});
            goIconRightCatEye = Instantiate(Resources.Load("Prefabs/ItemIcon/IconEyeRight")) as GameObject;
            goIconRightCatEye.transform.parent = ParrentItemIconObj.transform;
            gbmIconRightCatEye = goIconRightCatEye.GetComponent<GameButtonManager>();
            itemIconPosition(goIconRightCatEye,iMemoryNo);
            itemIconGbmChange(gbmIconRightCatEye,iMemoryNo,itemType,"itemChoiceOn");
            Destroy (goZmItemRightCatEye);
            goZmItemEyeRightInFire.SetActive(false);
            commentCler();
            gbmFooterZmOutBtn.functionName = "zoomEndClick";
            gbmFooterZmOutBtn.arrFlg = true;
            break;
            case "LeftCatEye":
            PlayerPrefs.SetInt("iGimmickNo24",1);
            setPPItemIcon(iMemoryNo,itemType);
            zoomStartClick(new string[2]{"0","Wall"});
            // The Wall zoom opens with the frame closed, so it is switched to open here after the
            // left eye is taken.
            goFlameClose.SetActive(false);
            goFlameOpen.SetActive(true);
            goIconLeftCatEye = Instantiate(Resources.Load("Prefabs/ItemIcon/IconEyeLeft")) as GameObject;
            goIconLeftCatEye.transform.parent = ParrentItemIconObj.transform;
            gbmIconLeftCatEye = goIconLeftCatEye.GetComponent<GameButtonManager>();
            itemIconPosition(goIconLeftCatEye,iMemoryNo);
            itemIconGbmChange(gbmIconLeftCatEye,iMemoryNo,itemType,"itemChoiceOn");
            Destroy (goZmItemLeftCatEye);
            goZmItemEyeLeftInWall.SetActive(false);
            commentCler();
            gbmFooterZmOutBtn.functionName = "zoomEndClick";
            gbmFooterZmOutBtn.arrFlg = true;
            break;
            case "Brush":
            PlayerPrefs.SetInt("iGimmickNo50",1);
            setPPItemIcon(iMemoryNo,itemType);
            zoomStartClick(new string[2]{"0","Desk"});
            // As with the match and memo, the gray drawer is reopened after the Desk zoom closes
            // it.
            goZmGrayShelfOpen.SetActive(true);
            goIconBrush = Instantiate(Resources.Load("Prefabs/ItemIcon/IconBrush")) as GameObject;
            goIconBrush.transform.parent = ParrentItemIconObj.transform;
            gbmIconBrush = goIconBrush.GetComponent<GameButtonManager>();
            itemIconPosition(goIconBrush,iMemoryNo);
            itemIconGbmChange(gbmIconBrush,iMemoryNo,itemType,"itemChoiceOn");
            Destroy (goZmItemBrush);
            goZmItemBrushInShelf.SetActive(false);
            commentCler();
            gbmFooterZmOutBtn.functionName = "zoomEndClick";
            gbmFooterZmOutBtn.arrFlg = true;
            break;
        }
    }

    /// <summary>
    /// Hides the zoom panel and every first-level zoom object, clears bIsZoom and destroys spawned
    /// zoom items through destroyAllZmItem. Callers then turn on only what they need.
    /// </summary>
    void zmObjAllNoneActive()
    {
        goPanelZoom.SetActive(false);
        bIsZoom = false;
        goZmItemBrushInShelf.SetActive(false);
        goZmItemKeyBrownInHall.SetActive(false);
        goZmItemEyeRightInFire.SetActive(false);
        goZmItemBoxFirePlace.SetActive(false);
        goZmItemMatchSideFirePlace.SetActive(false);
        goZmItemEyeLeftInWall.SetActive(false);
        goZmCat.SetActive(false);
        goZmDesk.SetActive(false);
        goZmFarm.SetActive(false);
        goZmCarrotHall.SetActive(false);
        goZmFirePlace.SetActive(false);
        goZmDoorNo.SetActive(false);
        goZmRoomWall.SetActive(false);
        destroyAllZmItem();
    }
    /********************
    *　ドア番号処理
    ********************/
    protected void openDoorNumber(){
        // Checked after every dial change. The door opens only when the dials read 4, 8, 6 and 4
        // in order.
        if(iLockPanelInput1 == 4 && iLockPanelInput2 == 8 && iLockPanelInput3 == 6 && iLockPanelInput4==4)
        {
            StartCoroutine(waitForSoundDoor());
        }
    }
    IEnumerator waitForSoundDoor()
    {
        // Plays the key sound, waits 1 second, plays the door sound and waits 0.5 seconds. It then
        // writes key 12 = 1, which makes the DoorHouse zoom jump straight to view 6 from then on.
        GameinfoScript.bGbMngFlg = false;
        audio.PlayOneShot(bgmDoorKeyOpen);
        yield return new WaitForSeconds(1f);
        audio.PlayOneShot(bgmDoorOpen1);
        yield return new WaitForSeconds(0.5f);
        PlayerPrefs.SetInt("iGimmickNo12",1);
        goZmDoorOpenGreen.SetActive(true);
        uisText.spriteName = "TextBase_word05";
        faceChange(2);
        GameinfoScript.bGbMngFlg = true;
    }
    protected void inputDoorNumber(string[] argumentArr){
        // argumentArr[0] is the dial, 1 to 4, and argumentArr[1] is the direction; only "up" is
        // handled, so any other direction just plays the sound. A dial at or above
        // iLockPanelMaxNum goes back to 0, otherwise it rises by one, and its sprite becomes
        // NumberBrown plus the new digit. Example: a dial at 3 becomes 4 and shows NumberBrown4.
        audio.PlayOneShot(bgmSafeButton);
        int iDialNo = int.Parse(argumentArr[0]);
        string upDown = argumentArr[1];
        if(upDown == "up"){
            switch(iDialNo){
            case 1:
                if(iLockPanelInput1 >= iLockPanelMaxNum){
                    iLockPanelInput1 = 0;
                }else{
                    iLockPanelInput1++;
                }
                uisZmNumber1.spriteName = "NumberBrown"+iLockPanelInput1.ToString();
                openDoorNumber();
            break;
            case 2:
                if(iLockPanelInput2 >= iLockPanelMaxNum){
                    iLockPanelInput2 = 0;
                }else{
                    iLockPanelInput2++;
                }
                uisZmNumber2.spriteName = "NumberBrown"+iLockPanelInput2.ToString();
                openDoorNumber();
            break;
            case 3:
                if(iLockPanelInput3 >= iLockPanelMaxNum){
                    iLockPanelInput3 = 0;
                }else{
                    iLockPanelInput3++;
                }
                uisZmNumber3.spriteName = "NumberBrown"+iLockPanelInput3.ToString();
                openDoorNumber();
            break;
            case 4:
                if(iLockPanelInput4 >= iLockPanelMaxNum){
                    iLockPanelInput4 = 0;
                }else{
                    iLockPanelInput4++;
                }
                uisZmNumber4.spriteName = "NumberBrown"+iLockPanelInput4.ToString();
                openDoorNumber();
            break;
            }
        }
    }
}
