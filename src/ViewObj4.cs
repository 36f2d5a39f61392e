/*
 * Extends GameManager with the objects of a stage spread over view panels 8, 9 and 10 plus the
 * zoom and text panels, and sets them up in objAwake. After baseAwake and a reset of kabinTouchNo,
 * it resolves the gate, driver, box, bottle, teapot, rose, door, card and ladder objects by path.
 * It then resolves the zoomed barrel, blue box, teapot and wall-switch objects, partly by walking
 * down from parents it has just resolved. Last, it takes the three blue-box digit sprites and the
 * gate's TweenPosition, sets the header title sprite, and replays saved items, the countdown flag
 * and the gimmick-58 music state.
 */
using UnityEngine;

using System.Text;

using System.Security.Cryptography;


using System;

 

 

public class ViewObj4 : GameManager

{ 

	// ViewInObject GameObject Init

	protected		GameObject				goGate					= null ;					// Gate

	protected		TweenPosition			twpGate					= null ;					// GateのTweenPosition

	protected		GameObject				goDriverOpen			= null ;					// ドライバーOpen、黄色

	protected		GameObject				goDriverOpenBase		= null ;					// ドライバーOpen、ベース

	protected		GameObject				goDriverClose			= null ;					// ドライバーClose、黄色

	protected		GameObject				goBlueBox				= null ;					// 青い箱

	protected		GameObject				goBottle				= null ;					// ビンx、通常時収まっている

	protected		GameObject				goCardHat				= null ;					// ハットx、通常時収まっている

	protected		GameObject				goTeaPotDirty			= null ;					// お茶x 	汚れ時

	protected		GameObject				goWhiteRose				= null ;					// 白いバラx、通常時収まっている

	protected		GameObject				goDoorClose				= null ;					// ドアClose

	protected		GameObject				goDoorOpen				= null ;					// ドアOpen

	protected		GameObject				goCardRabbit			= null ;					// ウサギのカードx、通常時収まっている

	protected		GameObject				goLadder				= null ;					// まどから見える用はしご

	protected		GameObject				goLadderOnWall			= null ;					// はしご、通常時非表示、正解後表示

	protected		GameObject				goLadderChangeOnWall	= null ;					// はしご、通常時表示、正解後非表示

	/// <summary>
	/// The three key fields carry no description. Their paths place pink and gray keys under the
	/// zoomed barrel and a yellow key inside the open blue box.
	/// </summary>
	protected		GameObject				goZmItemKeyPinkRoseInBarrela	= null ;

	protected		GameObject				goZmItemKeyGrayRoseInBarrela	= null ;

	protected		GameObject				goZmItemKeyYellowInBlueBox		= null ;

	protected		GameObject				goZmBarrela				= null ;					// たる、通常時黄色、

	protected		GameObject				goZmBarrelaDestroy		= null ;					// 壊れたたる

	protected		GameObject				goZmGalleryCatOverBarrela	= null ;				// ネコゾーンのネコx

	protected		GameObject				goZmBlueBox				= null ;

	protected		GameObject				goZmBlueBoxClose		= null ;

	protected		GameObject				goZmBlueBoxOpen			= null ;

	/// <summary>
	/// goZmBlueBoxNo1 to 3 map to the Left, Center and Right digits under the closed box, and
	/// uisZmBlueBoxNo1 to 3 follow the same order.
	/// </summary>
	protected		GameObject				goZmBlueBoxNo1			= null ;

	protected		GameObject				goZmBlueBoxNo2			= null ;

	protected		GameObject				goZmBlueBoxNo3			= null ;

	protected		GameObject				goZmTeaPot				= null ;					// ティーポット

	protected		GameObject				goZmTeaPotDirty			= null ;					// ティーポット。通常透明。正解後表示

	protected		GameObject				goZmTeaPotShine			= null ;					// ティーポット　反射する物

	protected		GameObject				goZmWallSwitchBase		= null ;

	protected		GameObject				goZmWallSwitchDriverUp	= null ;

	protected		GameObject				goZmWallSwitchDriverDown			= null ;

	protected		GameObject				goZmWallSwitchDriverDownDriver		= null ;

	protected		GameObject				goZmGalleryRabbit		= null ;					// ウサギのカード

	protected		GameObject				goZmGalleryCat			= null ;					// ネコゾーンのネコx

	protected		GameObject				goZmGalleryMadHatter	= null ;					// ハットのカード

	protected		GameObject				goMadhatter				= null ;					// ハットx、

	protected		GameObject				goRabbit				= null ;					// うさぎ

	// Member Init

	protected		int						kabinTouchNo					;

	/// <summary>
	/// Not set in objAwake, so it starts false.
	/// </summary>
	protected		bool					soundViewFlg					;					// 説明文が表示されているかどうか

	// Other Init

	protected		UISprite				uisZmBlueBoxNo1	=	null;

	protected		UISprite				uisZmBlueBoxNo2	=	null;

	protected		UISprite				uisZmBlueBoxNo3	=	null;

	// SoundInit



	public	AudioClip	bgmDoorClose1		;
	public	AudioClip	bgmDoorClose2		;
	public	AudioClip	bgmDoorKeyOpen		;
	public	AudioClip	bgmDoorOpen1		;
	public	AudioClip	bgmDoorOpen3		;
	public	AudioClip	bgmTeapot			;
	public	AudioClip	bgmSafeButton		;
	public	AudioClip	bgmBoxOpen			;
	public	AudioClip	bgmClash			;
	public	AudioClip	bgmWater1			;
	public	AudioClip	bgmCarrot			;

	// Use this for initialization

	// Handles

	protected void objAwake()

	{

		// Runs before the lookups. The panels they start from (goPanelView8 to 10, goPanelZoom,
		// goTextAll) are not assigned in this class and must be set by the time the lookups run.
		baseAwake();
		// Starts the touch count at 0 each time objAwake runs.
		kabinTouchNo = 0;
		// If any path segment is missing from the hierarchy, FindChild returns null and
		// .gameObject throws. That ends objAwake before the item restore and audio setup below.
		goGate							=	goPanelView8.transform.FindChild ( "Gate" 								).gameObject ;		// Gate
		goDriverOpen					= goPanelView8.transform.FindChild("WallClose/DriverOpenBase/DriverOpen").gameObject ;		// ドライバーOpen、黄色
		goDriverOpenBase				= goPanelView8.transform.FindChild("WallClose/DriverOpenBase"			).gameObject ;		// ドライバーOpen、ベース
		goDriverClose					= goPanelView8.transform.FindChild("WallClose/DriverClose"				).gameObject ;		// ドライバーClose、黄色
		goBlueBox						= goPanelView9.transform.FindChild("BlueBox"							).gameObject ;		// 青い箱
		goBottle						= goPanelView9.transform.FindChild("Bottle"								).gameObject ;		// ビンx、通常時収まっている
		goCardHat						= goPanelView9.transform.FindChild("GalleryHat"							).gameObject ;		// ハットx、通常時収まっている
		goTeaPotDirty					= goPanelView9.transform.FindChild("TeaPot/TeapotDirty"					).gameObject ;		// お茶x 	汚れ時
		goWhiteRose						= goPanelView9.transform.FindChild("WhiteRose"							).gameObject ;		// 白いバラx、通常時収まっている
		goDoorClose						= goPanelView10.transform.FindChild("DoorClose"							).gameObject ;		// ドアClose
		goDoorOpen						= goPanelView10.transform.FindChild("DoorOpen"							).gameObject ;		// ドアOpen
		goCardRabbit					= goPanelView10.transform.FindChild("GalleryRabbit"						).gameObject ;		// ウサギのカードx、通常時収まっている
		goLadder						= goPanelView10.transform.FindChild("LadderInWareHouse"					).gameObject ;		// まどから見える用はしご
		goLadderOnWall					= goPanelView10.transform.FindChild("LadderOnWall"						).gameObject ;		// はしご、通常時非表示、正解後表示
		goLadderChangeOnWall			= goPanelView10.transform.FindChild("LadderOnWallChang"					).gameObject ;		// はしご、通常時表示、正解後非表示
		goZmItemKeyPinkRoseInBarrela	= goPanelZoom.transform.FindChild( "Bg4_ZmBarrela/PinkKey"				).gameObject ;
		goZmItemKeyGrayRoseInBarrela	= goPanelZoom.transform.FindChild( "Bg4_ZmBarrela/GrayKey"				).gameObject ;
		// Transform lookups also find inactive children, so this three-level path resolves whether
		// or not BlueBoxOpen is shown at that moment.
		goZmItemKeyYellowInBlueBox		= goPanelZoom.transform.FindChild( "Bg4_ZmBlueBox/BlueBoxOpen/YellowKeyInBluBox"				).gameObject ;
		goZmBarrela						= goPanelZoom.transform.FindChild( "Bg4_ZmBarrela"						).gameObject ;		// たる、通常時黄色、
		// Uses goZmBarrela from the line above. Swapping the two lines would dereference null.
		goZmBarrelaDestroy				= goZmBarrela.transform.FindChild( "Destroy"							).gameObject ;		// 壊れたたる
		goZmGalleryCatOverBarrela		= goZmBarrela.transform.FindChild( "GalleryCat"							).gameObject ;		// ネコゾーンのネコx
		goZmBlueBox						= goPanelZoom.transform.FindChild( "Bg4_ZmBlueBox" 						).gameObject ;
		goZmBlueBoxClose				= goPanelZoom.transform.FindChild( "Bg4_ZmBlueBox/BlueBoxClose" 		).gameObject ;
		goZmBlueBoxOpen					= goPanelZoom.transform.FindChild( "Bg4_ZmBlueBox/BlueBoxOpen" 			).gameObject ;
		// Requires goZmBlueBoxClose, resolved above; the digit objects are searched only under the
		// closed box.
		goZmBlueBoxNo1					= goZmBlueBoxClose.transform.FindChild( "Number/Left"					).gameObject ;
		goZmBlueBoxNo2					= goZmBlueBoxClose.transform.FindChild( "Number/Center"					).gameObject ;
		goZmBlueBoxNo3					= goZmBlueBoxClose.transform.FindChild( "Number/Right"					).gameObject ;
		goZmTeaPot						= goPanelZoom.transform.FindChild( "Bg4_ZmTeaPot" 						).gameObject ;		// ティーポット
		// goZmTeaPot must be resolved first, because both teapot states are looked up under its
		// TeaPot child.
		goZmTeaPotDirty					= goZmTeaPot.transform.FindChild( "TeaPot/TeapotDirty" 					).gameObject ;		// ティーポット。通常透明。正解後表示
		goZmTeaPotShine					= goZmTeaPot.transform.FindChild( "TeaPot/TeapotShine"					).gameObject ;		// ティーポット　反射する物
		goZmWallSwitchBase				= goPanelZoom.transform.FindChild( "Bg4_ZmWall"							).gameObject ;
		// Parentheses here are part of the child names; only '/' separates levels.
		goZmWallSwitchDriverUp			= goZmWallSwitchBase.transform.FindChild( "WallBg/DriverUp(Close)"		).gameObject ;
		goZmWallSwitchDriverDown		= goZmWallSwitchBase.transform.FindChild( "WallBg/HoleDriver(Open)"		).gameObject ;
		// Needs goZmWallSwitchDriverDown from the previous line.
		goZmWallSwitchDriverDownDriver	= goZmWallSwitchDriverDown.transform.FindChild( "DriverUnder(Open)"		).gameObject ;
		goZmGalleryRabbit				= goPanelZoom.transform.FindChild( "GalleryRabbit"						).gameObject ;		// ウサギのカード
		goZmGalleryCat					= goPanelZoom.transform.FindChild( "GalleryCat"							).gameObject ;		// ネコゾーンのネコx
		goZmGalleryMadHatter			= goPanelZoom.transform.FindChild( "GalleryMadHatter"					).gameObject ;		// ハットのカード
		goMadhatter						= goTextAll.transform.FindChild( "Char/Chara_madhatter"					).gameObject ;		// ハットx、
		goRabbit						= goTextAll.transform.FindChild( "Char/Chara_rabbit"					).gameObject ;		// うさぎ

		// GetComponent on a null object would throw. On an object lacking UISprite it returns
		// null, which only surfaces when the field is used.
		uisZmBlueBoxNo1			= goZmBlueBoxNo1.GetComponent<UISprite >() ;
		uisZmBlueBoxNo2			= goZmBlueBoxNo2.GetComponent<UISprite >() ;
		uisZmBlueBoxNo3			= goZmBlueBoxNo3.GetComponent<UISprite >() ;

		// Fetched after goGate, the first object resolved in the lookups.
		twpGate					= goGate.GetComponent<TweenPosition >() ;												// GateのTweenPosition


		uisStageName.spriteName="common_header_title4";
		// Restores slots 1 to iItemGetMax inclusive. For example, if only Item_No1 holds a value,
		// icon 1 is redrawn and flagged, and every other index reads an empty string and is
		// skipped.
		for(int index = 1; index <= iItemGetMax;index++){
			
			//アイテムのPPが存在したら復元表示
			if(PlayerPrefs.GetString("Item_No" + index)	!=	string.Empty){
				
				//取得済みのアイテムを下地で表示する
				setPPItemIconDisplay( index ,PlayerPrefs.GetString("Item_No" + index));
				//アイテムの取得完了フラグON
				itemGetNoFlg( index );
			};
	
		};
		// カウントダウンフラグがTrue
		if(GameinfoScript.bCountDownFlg){
			
			// The countdown comes from a static flag, not from PlayerPrefs.
			goCountDown.SetActive(true);
			
		}
		// ギミック58が2と等しかったらBGMを流し、ヘッダーボタンを隠す
		if(PlayerPrefs.GetInt("iGimmickNo58") == 2){
			
			// Runs only when iGimmickNo58 reads exactly 2; a missing key reads 0 and skips it.
			goPanel.audio.clip			=	bgmRunBGM			;
			goPanel.audio.playOnAwake	=	true				;
			goPanel.audio.loop			=	true				;
			goPanel.audio.Play();
			
			// Shows goRed and hides the three header buttons; objAwake never shows those buttons
			// again.
			goRed.SetActive(true);
			goHeaderHint.SetActive(false);
			goHeaderHelp.SetActive(false);
			goHeaderHome.SetActive(false);
			
		}
	

	}
}
