/*
 * Holds the shared state and cached scene references for a game screen built on NGUI sprites: item
 * acquisition and selection flags, header icon slot positions, zoom, text-box and character-face
 * objects, lock-panel inputs and Inspector-assigned sound clips. baseObjAwake fills the cached
 * fields by walking the hierarchy under goPanel with path lookups, then caching UISprite,
 * UISpriteAnimation, GameButtonManager and BoxCollider components from the objects it found.
 * Nothing in this class calls baseObjAwake, but any code that reads these cached fields needs it
 * to have run first, with goPanel already assigned. Many declared fields are not filled by
 * baseObjAwake.
 */
using UnityEngine;

public class GameManagerObj : MonoBehaviour
{
	/// <summary>
	/// Six acquisition flags, one per header slot, matching iItemGetMax and the six ItemChoiceBg
	/// objects and icon positions below.
	/// </summary>
	protected bool bItemGetFlg1 = false;
	protected bool bItemGetFlg2 = false;
	protected bool bItemGetFlg3 = false;
	protected bool bItemGetFlg4 = false;
	protected bool bItemGetFlg5 = false;
	protected bool bItemGetFlg6 = false;
	protected bool bIsZoom = false;
	protected bool bIsText = false;

	/// <summary>
	/// Number of inventory slots in the header; each slot has its own flag set, icon position and
	/// choice background.
	/// </summary>
	protected int iItemGetMax = 6;

	protected int clockHour;
	protected int clockMinute;
	protected System.DateTime clockNowDt;
	protected int clockSecretNumber;
	protected string strClockHour;
	protected string strClockMinute;
	protected string strClockTime;

	/// <summary>
	/// Static, so one counter is shared by every instance of this class rather than kept per
	/// object.
	/// </summary>
	public static int clockInstances = 0;

	/// <summary>
	/// Public, so it can be assigned in the Inspector; baseObjAwake does not look it up.
	/// </summary>
	public GameObject goAdfurikunUtility;
	public GameObject[] destroyObjs;

	/// <summary>
	/// Static reference typed as GameManager, shared across all instances of this class.
	/// </summary>
	public static GameManager clockActInstance = null;

	/// <summary>
	/// Root of every lookup in baseObjAwake; it must be assigned before that method runs, or the
	/// first transform access throws.
	/// </summary>
	public GameObject goPanel;
	protected GameObject goHelpPanel;
	protected GameObject goHintPanel;
	protected GameObject goHintText;
	protected UISprite uisHintText;

	protected GameObject goFooter;
	protected GameObject goFooterBtnLeft;
	protected BoxCollider bcFooterBtnLeft;
	protected GameButtonManager gbmFooterBtnLeft;
	protected GameObject goFooterBtnLeftImg;
	protected UISprite uisFooterBtnLeftImg;

	protected GameObject goFooterBtnRight;
	protected BoxCollider bcFooterBtnRight;
	protected GameButtonManager gbmFooterBtnRight;
	protected GameObject goFooterBtnRightImg;
	protected UISprite uisFooterBtnRightImg;

	protected GameObject goFooterZmOutBtn;
	protected BoxCollider bcFooterZmOutBtn;
	protected GameButtonManager gbmFooterZmOutBtn;

	/// <summary>
	/// Fifteen background views, found under the View1 to View6 groups in baseObjAwake; View1 and
	/// View6 each hold three, View2 and View4 three, View3 one and View5 two.
	/// </summary>
	protected GameObject goPanelView1;
	protected GameObject goPanelView2;
	protected GameObject goPanelView3;
	protected GameObject goPanelView4;
	protected GameObject goPanelView5;
	protected GameObject goPanelView6;
	protected GameObject goPanelView7;
	protected GameObject goPanelView8;
	protected GameObject goPanelView9;
	protected GameObject goPanelView10;
	protected GameObject goPanelView11;
	protected GameObject goPanelView12;
	protected GameObject goPanelView13;
	protected GameObject goPanelView14;
	protected GameObject goPanelView15;
	protected GameObject goPanelZoom;

	protected GameObject goHeader;
	protected GameObject goHeaderHelp;
	protected GameObject goHeaderHint;
	protected GameObject goHeaderHome;

	protected GameObject goItemChoiceBg1;
	protected GameObject goItemChoiceBg2;
	protected GameObject goItemChoiceBg3;
	protected GameObject goItemChoiceBg4;
	protected GameObject goItemChoiceBg5;
	protected GameObject goItemChoiceBg6;

	protected GameObject goFlashBg;

	/// <summary>
	/// Parent object of the header item icons, found at the "ItemIcon" child of goPanel.
	/// </summary>
	protected GameObject ParrentItemIconObj;
	/// <summary>
	/// Each of the six slots keeps the same five members: acquired flag, chosen flag, item object,
	/// icon object and the icon's button manager.
	/// </summary>
	protected bool item1GetFlg = false;
	protected bool itemChoiceItem1Flg = false;
	protected GameObject item1Obj;
	protected GameObject item1IconObj;
	protected GameButtonManager item1IconGbm;

	protected bool item2GetFlg = false;
	protected bool itemChoiceItem2Flg = false;
	protected GameObject item2Obj;
	protected GameObject item2IconObj;
	protected GameButtonManager item2IconGbm;

	protected bool item3GetFlg = false;
	protected bool itemChoiceItem3Flg = false;
	protected GameObject item3Obj;
	protected GameObject item3IconObj;
	protected GameButtonManager item3IconGbm;

	protected bool item4GetFlg = false;
	protected bool itemChoiceItem4Flg = false;
	protected GameObject item4Obj;
	protected GameObject item4IconObj;
	protected GameButtonManager item4IconGbm;

	protected bool item5GetFlg = false;
	protected bool itemChoiceItem5Flg = false;
	protected GameObject item5Obj;
	protected GameObject item5IconObj;
	protected GameButtonManager item5IconGbm;

	protected bool item6GetFlg = false;
	protected bool itemChoiceItem6Flg = false;
	protected GameObject item6Obj;
	protected GameObject item6IconObj;
	protected GameButtonManager item6IconGbm;

	/// <summary>
	/// Selection flags keyed by item kind rather than by slot, so a slot's contents are tracked
	/// separately from which item is chosen.
	/// </summary>
	protected bool bItemChoiceKeyBlueFlg = false;
	protected bool bItemChoiceKeyRabbitFlg = false;
	protected bool bItemChoiceDriverFlg = false;
	protected bool bItemChoiceClothBarFlg = false;
	protected bool bItemChoiceBarFlg = false;
	protected bool bItemChoiceBoxCloseFlg = false;
	protected bool bItemChoiceHammerFlg = false;
	protected bool bItemChoiceKeyRedFlg = false;
	protected bool bItemChoiceKeyAliceFlg = false;
	protected bool bItemChoiceKeyBrownFlg = false;
	protected bool bItemChoiceWoodBoxFlg = false;
	protected bool bItemChoiceMatchFlg = false;
	protected bool bItemChoiceMemoFlg = false;
	protected bool bItemChoiceMatchBoxFlg = false;
	protected bool bItemChoiceRightCatEyeFlg = false;
	protected bool bItemChoiceLeftCatEyeFlg = false;
	protected bool bItemChoiceBrushFlg = false;
	protected bool bItemChoiceBinFlg = false;
	protected bool bItemChoiceBin2Flg = false;
	protected bool bItemChoiceKeyYellowFlg = false;
	protected bool bItemChoiceKeyTeacupFlg = false;
	protected bool bItemChoiceStepLadderFlg = false;
	protected bool bItemChoiceKeyRoseFlg = false;
	protected bool bItemChoiceWhiteRoseFlg = false;

	/// <summary>
	/// Slots share y 527 and run left to right from x -252.3 to 251.3, roughly 100 units apart
	/// (slot 1 to 2 is 99.6, 2 to 3 is 102.5); the layout is almost symmetric about x 0.
	/// </summary>
	protected Vector3 v3IconScale = new Vector3(1f,1f,0);
	protected Vector3 v3IconPosition1 = new Vector3(-252.3f, 527f, 0);
	protected Vector3 v3IconPosition2 = new Vector3(-152.7f, 527f, 0);
	protected Vector3 v3IconPosition3 = new Vector3(-50.2f, 527f, 0);
	protected Vector3 v3IconPosition4 = new Vector3(50.2f, 527f, 0);
	protected Vector3 v3IconPosition5 = new Vector3(151.7f, 527f, 0);
	protected Vector3 v3IconPosition6 = new Vector3(251.3f, 527f, 0);

	/// <summary>
	/// Public so other scripts can read and change it, but hidden from the Inspector.
	/// </summary>
	[HideInInspector]
	public Vector3 v3ZmItemScale = new Vector3(1f, 1f, 0);
	[HideInInspector]
	public Vector3 v3ZmItemPosition = new Vector3(0, 0, 0);

	/// <summary>
	/// Header icon objects per item kind; a few have separate image children (ClothBarImg,
	/// MatchImg) whose UISprite is cached further down.
	/// </summary>
	protected GameObject goIconKeyBlue;
	protected GameObject goIconKeyRabbit;
	protected GameObject goIconDriver;
	protected GameObject goIconClothBar;
	protected GameObject goIconClothBarImg;
	protected GameObject goIconBar;
	protected GameObject goIconCloth;
	protected GameObject goIconBoxClose;
	protected GameObject goIconHammer;
	protected GameObject goIconKeyRed;
	protected GameObject goIconKeyAlice;
	protected GameObject goIconKeyBrown;
	protected GameObject goIconWoodBox;
	protected GameObject goIconMatch;
	protected GameObject goIconMatchImg;
	protected GameObject goIconMemo;
	protected GameObject goIconMatchBox;
	protected GameObject goIconRightCatEye;
	protected GameObject goIconLeftCatEye;
	protected GameObject goIconBrush;
	protected GameObject goIconBin;
	protected GameObject goIconBin2;
	protected GameObject goIconKeyYellow;
	protected GameObject goIconLadder;
	protected GameObject goIconKeyTeacup;
	protected GameObject goIconStepLadder;
	protected GameObject goIconKeyRose;
	protected GameObject goIconWhiteRose;

	/// <summary>
	/// Button managers for the icons above; the bin icon also has its UISprite cached next to its
	/// button.
	/// </summary>
	protected GameButtonManager gbmIconKeyBlue;
	protected GameButtonManager gbmIconKeyRabbit;
	protected GameButtonManager gbmIconDriver;
	protected GameButtonManager gbmIconClothBar;
	protected GameButtonManager gbmIconBar;
	protected GameButtonManager gbmIconCloth;
	protected GameButtonManager gbmIconBoxClose;
	protected GameButtonManager gbmIconHammer;
	protected GameButtonManager gbmIconKeyRed;
	protected GameButtonManager gbmIconKeyAlice;
	protected GameButtonManager gbmIconKeyBrown;
	protected GameButtonManager gbmIconWoodBox;
	protected GameButtonManager gbmIconMatch;
	protected GameButtonManager gbmIconMemo;
	protected GameButtonManager gbmIconMatchBox;
	protected GameButtonManager gbmIconRightCatEye;
	protected GameButtonManager gbmIconLeftCatEye;
	protected GameButtonManager gbmIconBrush;
	protected GameButtonManager gbmIconBin;
	protected UISprite uisIconBin;
	protected GameButtonManager gbmIconBin2;
	protected GameButtonManager gbmIconKeyYellow;
	protected GameButtonManager gbmIconStepLadder;
	protected GameButtonManager gbmIconKeyTeacup;
	protected GameButtonManager gbmIconKeyRose;
	protected GameButtonManager gbmIconWhiteRose;

	/// <summary>
	/// Zoomed views of items; some items have several states, such as open and closed versions of
	/// the box, memo and match box.
	/// </summary>
	protected GameObject goZmItemKeyBlue;
	protected GameObject goZmItemKeyRabbit;
	protected GameObject goZmItemBar;
	protected GameObject goZmItemBarWithCloth;
	protected GameObject goZmItemClothBar;
	protected GameObject goZmItemDriver;
	protected GameObject goZmItemBoxClose;
	protected GameObject goZmItemBoxOpen;
	protected GameObject goZmItemBoxZoom;
	protected GameObject goZmBoxNo1;
	protected GameObject goZmBoxNo2;
	protected GameObject goZmBoxNo3;
	protected GameObject goZmBoxNo4;
	protected GameObject goZmItemHammer;
	protected GameObject goZmItemKeyAlice;
	protected GameObject goZmItemKeyBrown;
	protected GameObject goZmItemWoodBox;
	protected GameObject goZmItemMatch;
	protected GameObject goZmItemMemo;
	protected GameObject goZmItemMemoOpen;
	protected GameObject goZmItemMemoClose;
	protected GameObject goZmItemMatchBox;
	protected GameObject goZmItemMatchBoxOpen;
	protected GameObject goZmItemMatchBoxClose;
	protected GameObject goZmItemRightCatEye;
	protected GameObject goZmItemLeftCatEye;
	protected GameObject goZmItemBrush;
	protected GameObject goZmItemBin;
	protected GameObject goZmItemBin2;
	protected GameObject goZmItemBin2Cover;
	protected GameObject goZmItemkeyredInBin2;
	protected GameObject goZmItemKeyYellow;
	protected GameObject goZmItemKeyRed;
	protected GameObject goZmItemKeyTeacup;
	protected GameObject goZmItemStepLadder;
	protected GameObject goZmItemStepLadderZoom;
	protected GameObject goZmItemKeyRose;
	protected GameObject goZmItemWhiteRose;

	protected UISprite uisIconClothBarImg;

	protected UISprite uisZmBoxNo1;
	protected UISprite uisZmBoxNo2;
	protected UISprite uisZmBoxNo3;
	protected UISprite uisZmBoxNo4;
	protected UISprite uisIconMatchImg;

	/// <summary>
	/// Per-slot zoomed item and icon objects, numbered to match the six header slots.
	/// </summary>
	protected GameObject goZmItem1;
	protected GameObject goZmItem2;
	protected GameObject goZmItem3;
	protected GameObject goZmItem4;
	protected GameObject goZmItem5;
	protected GameObject goZmItem6;
	protected GameObject goZmItemCommon;
	protected GameObject goItemIconCommon1;
	protected GameObject goItemIconCommon2;
	protected GameObject goItemIconCommon3;
	protected GameObject goItemIconCommon4;
	protected GameObject goItemIconCommon5;
	protected GameObject goItemIconCommon6;

	/// <summary>
	/// Dialogue box parts; goText, goNameText, goTextBase, goNameBase, goTextAll and goTextTap are
	/// all found in baseObjAwake under "TextAreaOpen".
	/// </summary>
	protected GameObject goText;
	protected UISprite uisText;
	protected GameObject goNameText;
	protected UISprite uisNameText;
	protected GameObject goTextBase;
	protected GameObject goNameBase;
	protected GameObject goTextAll;
	protected GameObject goTextTap;
	protected GameButtonManager gbmTextTap;

	/// <summary>
	/// Large and small portraits each have six face children; face 1 is "EyeAnime", and only that
	/// one has its UISpriteAnimation cached.
	/// </summary>
	protected GameObject goCharaLarge;
	protected GameObject goFaceLarge1;
	protected UISpriteAnimation uisaFaceLarge1;
	protected GameObject goFaceLarge2;
	protected GameObject goFaceLarge3;
	protected GameObject goFaceLarge4;
	protected GameObject goFaceLarge5;
	protected GameObject goFaceLarge6;

	protected GameObject goCharaSmall;
	protected GameObject goFace1;
	protected UISpriteAnimation uisaFace1;
	protected GameObject goFace2;
	protected GameObject goFace3;
	protected GameObject goFace4;
	protected GameObject goFace5;
	protected GameObject goFace6;

	protected GameObject goCatEyeAnime;
	protected UISpriteAnimation uisaCatEyeAnime;
	protected GameObject goCatWallEyeAnime;
	protected UISpriteAnimation uisaCatWallEyeAnime;
	protected GameObject goCatForestEyeAnime;
	protected UISpriteAnimation uisaCatForestEyeAnime;
	protected GameObject goCatOnText;
	protected GameObject goRed;

	protected GameObject goBlackOut;
	protected GameObject goBlackIn;

	protected GameObject goStageName;
	protected UISprite uisStageName;

	protected GameObject goZmBg2;

	/// <summary>
	/// Public but hidden from the Inspector; baseObjAwake sets it from the "Zoom/ZmItem" path.
	/// </summary>
	[HideInInspector]
	public GameObject goZmItemBase;

	/// <summary>
	/// Current view index, starting at 1; panelViewArray is not filled by baseObjAwake.
	/// </summary>
	protected int panelViewNumber = 1;
	protected GameObject[] panelViewArray;

	protected GameObject goCountDown;

	/// <summary>
	/// Seven lock-panel inputs, each starting at 0, alongside iLockPanelMaxNum of 9.
	/// </summary>
	protected int iLockPanelMaxNum = 9;
	protected int iLockPanelInput1 = 0;
	protected int iLockPanelInput2 = 0;
	protected int iLockPanelInput3 = 0;
	protected int iLockPanelInput4 = 0;
	protected int iLockPanelInput5 = 0;
	protected int iLockPanelInput6 = 0;
	protected int iLockPanelInput7 = 0;
	protected float fBlinkTime = 0.0f;
	protected float fClearBlinkTime = 0.8f;
	/// <summary>
	/// Tap counters start at 0 for each new instance.
	/// </summary>
	protected int touchBin2Count = 0;
	protected int iTouchStepLadder = 0;
	protected int iKeyAliceTouchNo = 0;
	
	protected UISprite uisCountDown;
	
	/**************/
	/* ここからSE */
	/**************/
	//ボタン音
	public AudioClip bgmButton;
	//ズーム音
	public AudioClip bgmZoom;
	//アイテム入手音
	public AudioClip bgmItemGet;
	//キャンセル音
	public AudioClip bgmCancel;
	//豚ちゃんカード発見音
	public AudioClip bgmCard;
	//木の板取得音
	public AudioClip bgmWood;
	//骸骨箱取得音
	public AudioClip bgmMatchBox;
	//骸骨持つ時の音
	public AudioClip bgmMatchFire;
	//メモ発見音
	public AudioClip bgmMemo;
	//ゴミ箱開ける音
	public AudioClip bgmBinOpen;
	//ネジ回し音
	public AudioClip bgmScrew;
	//脚を向ける時の効果音
	public AudioClip bgmLadder;
	//走る音
	public AudioClip bgmRunBGM;
	/// <summary>
	/// Countdown and alarm clips, assigned in the Inspector like the other sounds.
	/// </summary>
	public AudioClip bgmCountDown;
	public AudioClip bgmAlarm;
	/************/
	/* ここまで */
	/************/

	protected void baseObjAwake()
	{
		// Cached once so every lookup below starts from the same root; Transform.FindChild returns
		// null for a missing path, and the following .gameObject then throws, so one renamed child
		// stops the rest of this method.
		Transform trPanel = goPanel.transform;

		// Footer is looked up here because the footer button lookups further down search under its
		// transform.
		goPanelZoom = trPanel.FindChild("Zoom").gameObject;
		goFooter = trPanel.FindChild("Footer").gameObject;

		// Paths with a slash walk nested children: "View1/Bg1_1_Center" finds View1 under the
		// panel, then Bg1_1_Center under View1.
		goPanelView1 = trPanel.FindChild("View1/Bg1_1_Center").gameObject;
		goPanelView2 = trPanel.FindChild("View1/Bg1_2_Right").gameObject;
		goPanelView3 = trPanel.FindChild("View1/Bg1_3_Left").gameObject;
		goPanelView4 = trPanel.FindChild("View2/Bg2_1_Road").gameObject;
		goPanelView5 = trPanel.FindChild("View2/Bg2_2_House").gameObject;
		goPanelView6 = trPanel.FindChild("View2/Bg2_3_Room").gameObject;
		goPanelView7 = trPanel.FindChild("View3/Bg3_1_Forest").gameObject;
		goPanelView8 = trPanel.FindChild("View4/Bg4_1_Gate").gameObject;
		goPanelView9 = trPanel.FindChild("View4/Bg4_2_TeaParty").gameObject;
		goPanelView10 = trPanel.FindChild("View4/Bg4_3_WareHouse").gameObject;
		goPanelView11 = trPanel.FindChild("View5/Bg5_1_Garden1").gameObject;
		goPanelView12 = trPanel.FindChild("View5/Bg5_2_Garden2").gameObject;
		goPanelView13 = trPanel.FindChild("View6/Bg6_1_Center").gameObject;
		goPanelView14 = trPanel.FindChild("View6/Bg6_2_Right").gameObject;
		goPanelView15 = trPanel.FindChild("View6/Bg6_3_Left").gameObject;

		// The header must be found before Help, Hint, Home, the item choice backgrounds and the
		// stage title, which are all searched under it.
		goHeader = trPanel.FindChild("Header").gameObject;
		goHeaderHelp = goHeader.transform.FindChild("Help").gameObject;
		goHeaderHint = goHeader.transform.FindChild("Hint").gameObject;
		goHeaderHome = goHeader.transform.FindChild("Home").gameObject;

		// Both portrait roots come before their face lookups, and goTextBase comes before the text
		// and name lookups that search under it.
		goCharaLarge = trPanel.FindChild("TextAreaOpen/Char/Alice/Chara_alice_Base").gameObject;
		goCharaSmall = trPanel.FindChild("TextAreaOpen/Char/TextAliceFaceBase").gameObject;
		goTextBase = trPanel.FindChild("TextAreaOpen/TextBase").gameObject;
		goFlashBg = trPanel.FindChild("Flash").gameObject;
		ParrentItemIconObj = trPanel.FindChild("ItemIcon").gameObject;
		goTextAll = trPanel.FindChild("TextAreaOpen").gameObject;
		goTextTap = trPanel.FindChild("TextAreaOpen/TextBase/TapButton").gameObject;
		goBlackOut = trPanel.FindChild("BlackOut").gameObject;
		goBlackIn = trPanel.FindChild("BlackIn").gameObject;
		// Found by full path through "Zoom", which reaches the same objects as searching under
		// goPanelZoom.
		goZmBg2 = trPanel.FindChild("Zoom/OverRay2").gameObject;
		goZmItemBase = trPanel.FindChild("Zoom/ZmItem").gameObject;
		goRed = trPanel.FindChild("Red").gameObject;

		goFooterBtnRight = goFooter.transform.FindChild("FooterRightBtn").gameObject;
		goFooterBtnLeft = goFooter.transform.FindChild("FooterLeftBtn").gameObject;
		goFooterZmOutBtn = goFooter.transform.FindChild("FooterBtn").gameObject;

		// Six choice backgrounds, one per inventory slot, all under "HeaderBg".
		goItemChoiceBg1 = goHeader.transform.FindChild("HeaderBg/ItemChoiceBg1").gameObject;
		goItemChoiceBg2 = goHeader.transform.FindChild("HeaderBg/ItemChoiceBg2").gameObject;
		goItemChoiceBg3 = goHeader.transform.FindChild("HeaderBg/ItemChoiceBg3").gameObject;
		goItemChoiceBg4 = goHeader.transform.FindChild("HeaderBg/ItemChoiceBg4").gameObject;
		goItemChoiceBg5 = goHeader.transform.FindChild("HeaderBg/ItemChoiceBg5").gameObject;
		goItemChoiceBg6 = goHeader.transform.FindChild("HeaderBg/ItemChoiceBg6").gameObject;
		goStageName = goHeader.transform.FindChild("Stage/StageTitle").gameObject;

		goFaceLarge1 = goCharaLarge.transform.FindChild("EyeAnime").gameObject;
		goFaceLarge2 = goCharaLarge.transform.FindChild("Chara_alice_happy").gameObject;
		goFaceLarge3 = goCharaLarge.transform.FindChild("Chara_alice_smile").gameObject;
		goFaceLarge4 = goCharaLarge.transform.FindChild("Chara_alice_surprise").gameObject;
		goFaceLarge5 = goCharaLarge.transform.FindChild("Chara_alice_trouble").gameObject;
		goFaceLarge6 = goCharaLarge.transform.FindChild("Chara_alice_trouble2").gameObject;

		goFace1 = goCharaSmall.transform.FindChild("EyeAnime").gameObject;
		goFace2 = goCharaSmall.transform.FindChild("TextBase_happy").gameObject;
		goFace3 = goCharaSmall.transform.FindChild("TextBase_smile").gameObject;
		goFace4 = goCharaSmall.transform.FindChild("TextBase_surprise").gameObject;
		goFace5 = goCharaSmall.transform.FindChild("TextBase_trouble").gameObject;
		goFace6 = goCharaSmall.transform.FindChild("TextBase_trouble2").gameObject;

		goText = goTextBase.transform.FindChild("Text").gameObject;
		goNameText = goTextBase.transform.FindChild("NameBase/Name").gameObject;
		goNameBase = goTextBase.transform.FindChild("NameBase").gameObject;

		// Full path from the panel, equivalent to searching "CountDown" under goHeader.
		goCountDown = trPanel.FindChild("Header/CountDown").gameObject;

		// GetComponent returns null when the component is absent, so these lines do not throw; the
		// failure would only appear when the field is used.
		uisStageName = goStageName.GetComponent<UISprite>();
		uisText = goText.GetComponent<UISprite>();
		uisNameText = goNameText.GetComponent<UISprite>();

		// Only the eye-animation faces get their UISpriteAnimation cached; the other faces are
		// kept as plain objects.
		uisaFace1 = goFace1.GetComponent<UISpriteAnimation>();
		uisaFaceLarge1 = goFaceLarge1.GetComponent<UISpriteAnimation>();

		gbmFooterBtnLeft = goFooterBtnLeft.GetComponent<GameButtonManager>();
		gbmFooterBtnRight = goFooterBtnRight.GetComponent<GameButtonManager>();
		gbmFooterZmOutBtn = goFooterZmOutBtn.GetComponent<GameButtonManager>();
		gbmTextTap = goTextTap.GetComponent<GameButtonManager>();

		// Colliders are cached separately from the button managers on the same three footer
		// buttons.
		bcFooterBtnLeft = goFooterBtnLeft.GetComponent<BoxCollider>();
		bcFooterBtnRight = goFooterBtnRight.GetComponent<BoxCollider>();
		bcFooterZmOutBtn = goFooterZmOutBtn.GetComponent<BoxCollider>();
	}
}
