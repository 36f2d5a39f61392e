/*
 * Sets up one scene view on top of GameManager. objAwake first calls baseAwake. It then looks up
 * child objects under inherited panels (goPanel, goPanelView13, 14 and 15, goPanelZoom, goTextAll)
 * and caches their UISprite and UISpriteAnimation components. The cached references cover the
 * queen's eye animation, the correct-answer light, five door animations, the right-wall zoom with
 * its lights and color marks, the tart zoom, and the king and queen portraits. From PlayerPrefs it
 * then sets the footer arrows, restores item icons, shows the countdown if flagged, and switches
 * to the red alarm state when iGimmickNo58 is 2.
 */
using UnityEngine;

public class ViewObj6 : GameManager {
    protected GameObject goQueenEyeAnime;
    protected UISpriteAnimation uisaQueenEyeAnime;
    protected GameObject goCorrectLight;
    protected GameObject goOpenDoor1;
    protected GameObject goOpenDoor2;
    protected GameObject goOpenDoor3;
    protected GameObject goOpenDoor4;
    protected GameObject goOpenDoor5;
    protected GameObject goZmRightWall;
    protected GameObject goZmRightWallClose;
    protected GameObject goZmRightWallOpen;
    protected GameObject goZmCloseLightCenter;
    protected GameObject goZmCloseLight1;
    protected GameObject goZmCloseLight2;
    protected GameObject goZmCloseLight3;
    protected GameObject goZmCloseLight4;
    protected GameObject goZmCloseLight5;
    protected GameObject goZmCloseLight6;
    protected GameObject goZmCloseLight7;
    protected GameObject goZmColor1;
    protected GameObject goZmColor2;
    protected GameObject goZmColor3;
    protected GameObject goZmColor4;
    protected GameObject goZmColor5;
    protected GameObject goZmColor6;
    protected GameObject goZmColor7;
    protected GameObject goZmColorCorrect;
    protected GameObject goZmTartInRightWall;
    protected GameObject goZmTart;
    protected GameObject goWhiteOut;
    protected GameObject goKing;
    protected GameObject goQueen;
    protected GameObject goQueenAngry;

    protected int iTouchNo = 0; //タッチした箇所

    /// <summary>
    /// Seven flags start false, matching in count the seven Color sprites and seven Triangle lights
    /// looked up in objAwake.
    /// </summary>
    protected bool correctFlg1 = false; //色が正解かどうかのフラグ（左上のやつ）
    protected bool correctFlg2 = false; //色が正解かどうかのフラグ（左下のやつ）
    protected bool correctFlg3 = false; //色が正解かどうかのフラグ（上の「１」）
    protected bool correctFlg4 = false; //色が正解かどうかのフラグ（下の「１」）
    protected bool correctFlg5 = false; //色が正解かどうかのフラグ（上の「２」）
    protected bool correctFlg6 = false; //色が正解かどうかのフラグ（下の「２」）
    protected bool correctFlg7 = false; //色が正解かどうかのフラグ（隠してある１つ）
    
    /// <summary>
    /// Not set in objAwake, so it keeps the int default of 0 until other code assigns it.
    /// </summary>
    protected int iTouchDoorNo; //どのドアを開けるかイベント管理
    
    protected UISprite uisZmColor1;
    protected UISprite uisZmColor2;
    protected UISprite uisZmColor3;
    protected UISprite uisZmColor4;
    protected UISprite uisZmColor5;
    protected UISprite uisZmColor6;
    protected UISprite uisZmColor7;
    
    /// <summary>
    /// The new modifier hides same-named members of GameManager. These public fields are assigned
    /// separately, for example in the Inspector, and code in GameManager that reads its own fields
    /// does not see these values.
    /// </summary>
    public new AudioClip bgmDoorClose1;
    public new AudioClip bgmSafeButton;
    public new AudioClip bgmDoorKeyOpen;
    public new AudioClip bgmDoorOpen1;
    public new AudioClip bgmDoorOpen4;
    public new AudioClip bgmTaltFall;
    public new AudioClip bgmAliceClear;
    
    protected void objAwake() {
        // The lookups below read inherited panel fields, so any setup baseAwake does on them has
        // to come first.
        baseAwake();   //変数の初期化
        goWhiteOut = goPanel.transform.FindChild("Flash").gameObject; //スプライトを白くする(ViewObj8,ViewObj2)

        goQueenEyeAnime = goPanelView13.transform.FindChild("QueenTouch/EyeAnime").gameObject;//アニメさせるスプライト(ViewObj13)

        goCorrectLight = goPanelView14.transform.FindChild("RightBg/CorrectBg").gameObject;//正解の時に点滅する背景(ViewObj14)

        goOpenDoor1 = goPanelView15.transform.FindChild("Open1").gameObject;//正解の時に開くドアのアニメ(ViewObj15)
        goOpenDoor2 = goPanelView15.transform.FindChild("Open2").gameObject;
        goOpenDoor3 = goPanelView15.transform.FindChild("Open3").gameObject;
        goOpenDoor4 = goPanelView15.transform.FindChild("Open4").gameObject;
        goOpenDoor5 = goPanelView15.transform.FindChild("Open5").gameObject;

        goZmRightWall = goPanelZoom.transform.FindChild("Bg6_ZmRightWall").gameObject;//右の壁のズーム(ViewObj17)
        // The closed and open wall states are sibling children of the right-wall zoom. The center
        // and seven triangle lights are found only under the closed state, while the color marks
        // hang directly off the wall.
        goZmRightWallClose = goZmRightWall.transform.FindChild("WallClose").gameObject;//壁が閉じてる状態
        goZmRightWallOpen = goZmRightWall.transform.FindChild("OpenWall").gameObject;//開いている状態
        goZmCloseLightCenter = goZmRightWallClose.transform.FindChild("WallLight/Center").gameObject;
        goZmCloseLight1 = goZmRightWallClose.transform.FindChild("WallLight/Triangle1").gameObject;
        goZmCloseLight2 = goZmRightWallClose.transform.FindChild("WallLight/Triangle2").gameObject;
        goZmCloseLight3 = goZmRightWallClose.transform.FindChild("WallLight/Triangle3").gameObject;
        goZmCloseLight4 = goZmRightWallClose.transform.FindChild("WallLight/Triangle4").gameObject;
        goZmCloseLight5 = goZmRightWallClose.transform.FindChild("WallLight/Triangle5").gameObject;
        goZmCloseLight6 = goZmRightWallClose.transform.FindChild("WallLight/Triangle6").gameObject;
        goZmCloseLight7 = goZmRightWallClose.transform.FindChild("WallLight/Triangle7").gameObject;
        goZmColor1 = goZmRightWall.transform.FindChild("Color/Color1").gameObject;
        goZmColor2 = goZmRightWall.transform.FindChild("Color/Color2").gameObject;
        goZmColor3 = goZmRightWall.transform.FindChild("Color/Color3").gameObject;
        goZmColor4 = goZmRightWall.transform.FindChild("Color/Color4").gameObject;
        goZmColor5 = goZmRightWall.transform.FindChild("Color/Color5").gameObject;
        goZmColor6 = goZmRightWall.transform.FindChild("Color/Color6").gameObject;
        goZmColor7 = goZmRightWall.transform.FindChild("Color/Color7").gameObject;
        goZmColorCorrect = goZmRightWall.transform.FindChild("MarkBase").gameObject;//正解だったときの色
        goZmTartInRightWall = goZmRightWall.transform.FindChild("zmWall_Tart").gameObject;//タルト

        goZmTart = goPanelZoom.transform.FindChild("Bg6_ZmTart").gameObject;//タルトをズームしたやつ(ViewObj18)
        goKing = goTextAll.transform.FindChild("Char/Chara_king").gameObject;//ハートの国王の立ち絵(TextObj6)
        goQueen = goTextAll.transform.FindChild("Char/Chara_queen").gameObject;//ハートの女王の立ち絵
        // Found under goQueen, so it is looked up only after goQueen is assigned.
        goQueenAngry = goQueen.transform.FindChild("angry").gameObject;//ハートの女王のUISprite

        // Caching the sprites once spares later code repeated GetComponent calls on the color
        // marks.
        uisZmColor1 = goZmColor1.GetComponent<UISprite>();
        uisZmColor2 = goZmColor2.GetComponent<UISprite>();
        uisZmColor3 = goZmColor3.GetComponent<UISprite>();
        uisZmColor4 = goZmColor4.GetComponent<UISprite>();
        uisZmColor5 = goZmColor5.GetComponent<UISprite>();
        uisZmColor6 = goZmColor6.GetComponent<UISprite>();
        uisZmColor7 = goZmColor7.GetComponent<UISprite>();

        uisaQueenEyeAnime = goQueenEyeAnime.GetComponent<UISpriteAnimation>();//View13のエフェクトを取っておく

        // アイテムボタンの管理
        if (PlayerPrefs.GetInt("ClearView") == 0) {
            goFooterZmOutBtn.SetActive(false);
            //矢印ボタン
            goFooterBtnLeft.SetActive(true);
            goFooterBtnRight.SetActive(true);
        } else {
            goFooterBtnRight.SetActive(false);
            goFooterBtnLeft.SetActive(false);
            goFooterZmOutBtn.SetActive(false);
        }
        //アイテムの状態を読み込む
        for (int iItemListNo = 1;iItemListNo <=iItemGetMax;iItemListNo++){
            if (PlayerPrefs.GetString("Item_No"+iItemListNo)!=string.Empty){
                setPPItemIconDisplay(iItemListNo,PlayerPrefs.GetString("Item_No"+iItemListNo));
                itemGetNoFlg(iItemListNo);
            }
        }
        // The countdown is only switched on here and is never hidden by this method.
        if (GameinfoScript.bCountDownFlg){
            goCountDown.SetActive(true);
        }
        
        // The same key value 2 makes the title screen's Continue call setBadEndContinue. Here it
        // loops bgmRunBGM on the panel's audio source, shows goRed, and hides the hint, help and
        // home header buttons.
        if (PlayerPrefs.GetInt("iGimmickNo58")==2) {
            //あかりを消したら赤くする。
            goPanel.audio.clip = bgmRunBGM;
            goPanel.audio.playOnAwake = true;
            goPanel.audio.loop = true;
            goPanel.audio.Play();
            goRed.SetActive(true);
            goHeaderHint.SetActive(false);
            goHeaderHelp.SetActive(false);
            goHeaderHome.SetActive(false);
        }
    }//objAwake

}//ViewObj6
