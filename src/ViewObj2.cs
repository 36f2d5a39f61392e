/*
 * Extends GameManager with one stage's scene objects and a single setup method, objAwake, that
 * wires them up. objAwake first calls baseAwake, then resolves every field by hierarchy path under
 * the zoom panel, the text panel and view panels 4 and 6. It then takes UISprite,
 * UISpriteAnimation and TweenAlpha components from some of those objects and sets the header title
 * sprite. Last, it replays saved progress from PlayerPrefs: collected items are redrawn and
 * flagged, the countdown object shows if the static countdown flag is set, and a saved gimmick
 * value starts looping bgmRunBGM and hides most header buttons.
 */
using UnityEngine;


 

public class ViewObj2 : GameManager

{ 

	// ViewInObject GameObject Init

	protected		GameObject				goCatEyeRight	=	null;			// ネコ右目x、アニメイメージ

	protected		GameObject				goCatEyeLeft	=	null;			// ネコ左目x、アニメイメージ

	protected		GameObject				goCatChange		=	null;			// ネコ変化x、全体

	protected		GameObject				goWall			=	null;			// 床x、通常時非表示、最初半透明(0.01以下は非表示となるぽ)

	/// <summary>
	/// Taken from goWall in objAwake, after goWall itself is resolved; it stays null until then.
	/// </summary>
	protected		TweenAlpha				twaWall;

	protected		GameObject				goFireChange	=	null;			// 炎x、状態正常時透明、変更時表示

	protected		GameObject				goWoodBox		=	null;			// 木箱、初期状態正常時非表示、指定位置で表示

	// ZoomInObject GameObject Init

	protected		GameObject				goZmItemMatchInShelf			;	// マッチx、棚にある

	protected		GameObject				goZmItemMemoInShelf				;	// メモx、棚にある

	protected		GameObject				goZmItemBrushInShelf			;	// 筆x、棚にある

	protected		GameObject				goZmItemKeyBrownInHall			;	// 茶色のカギx、ネコの家にある

	protected		GameObject				goZmItemEyeRightInFire			;	// 改善用の正解時左目x、暖炉正位置にある

	protected		GameObject				goZmItemBoxFirePlace			;	// 改善用の暖炉に入れる食料x、改善時にある位置

	protected		GameObject				goZmItemMatchSideFirePlace		;	// 改善用の脇暖炉にあるマッチx

	protected		GameObject				goZmItemEyeLeftInWall			;	// 改善用の正解ぽ時右目x、畑にある透明の穴の中にある

	protected		GameObject				goZmItemWoodBoxOnDesk			;	// 改善用の暖炉に入れる木箱x、机にある

	protected		GameObject				goZmCat							;	// ネコx、ネコゾーンのネコ

	protected		GameObject				goZmRightEye					;	// 右目x、ネコゾーンのネコ、通常時黄色、選択後青、正解後表示

	protected		GameObject				goZmLeftEye						;	// 左目x、ネコゾーンのネコ、通常時黄色、選択後青、正解後表示

	protected		GameObject				goZmCatChange					;	// ネコ変化x、ネコゾーンのネコ

	protected		GameObject				goZmDesk						;	// 机x、

	protected		GameObject				goZmBrownShelfOpen				;	// 茶色の開いた棚x

	protected		GameObject				goZmGrayShelfOpen				;	// 灰色の開いた棚x

	protected		GameObject				goZmFarm						;	// 畑x

	protected		GameObject				goZmCarrot						;	// 岩x、通常時黄色、選択後赤、正解後破壊

	protected		GameObject				goZmCarrotChange				;	// 破壊した岩を表示

	protected		GameObject				goZmCarrotHall					;	// 穴（薄くみえる）

	protected		GameObject				goZmFirePlace					;	// 暖炉、立て

	protected		GameObject				goZmWoodInFirePlace				;	// 木箱、初期状態正常時非表示、指定位置で表示

	protected		GameObject				goZmFire						;	// 炎x、通常時出ない、正解後表示

	protected		GameObject				goZmFireBox						;	// 炎に入れる食料x、通常時出ない、正解後表示

	protected		GameObject				goZmDoorNo						;	// ドアNOx、黄色、選択後水色

	protected		GameObject				goZmDoorOpenGreen				;	// ドアオープン、通常非表示、選択後表示

	protected		GameObject				goZmNumber1						;	// ドア改善用ダイアル1～4、灰色半透明

	protected		GameObject				goZmNumber2						;	// 1が暗号完成後点灯、通常灰色半透明

	protected		GameObject				goZmNumber3						;

	protected		GameObject				goZmNumber4						;

	protected		GameObject				goZmRoomWall					;	// 家の中、

	protected		GameObject				goFlameClose					;	// 暖炉の炎が付く前、通常表示

	protected		GameObject				goFlameOpen						;	// 暖炉の炎が付いた後、通常非表示

	protected		GameObject				goCatOnTextEye					;	// テキスト画面のネコ目x

	// Member Init

	protected		int						iTouchNo						;

	/// <summary>
	/// correctFlg1 to correctFlg6 and iTouchNo are not assigned in objAwake, so they keep the C#
	/// defaults, false and 0, until other code sets them.
	/// </summary>
	protected		bool					correctFlg1						;

	protected		bool					correctFlg2						;

	protected		bool					correctFlg3						;

	protected		bool					correctFlg4						;

	protected		bool					correctFlg5						;

	protected		bool					correctFlg6						;

	// Other Init

	protected		UISprite				uisZmNumber1	=	null;			// 改善用ドアのダイアル数字

	protected		UISprite				uisZmNumber2	=	null;			// 改善用ドアのダイアル数字

	protected		UISprite				uisZmNumber3	=	null;			// 改善用ドアのダイアル数字

	protected		UISprite				uisZmNumber4	=	null;			// 改善用ドアのダイアル数字

	/// <summary>
	/// Where an inherited member of the same name exists, new hides it, so base-class code reading
	/// that member does not see a value stored in these fields.
	/// </summary>
	protected	new		TweenAlpha			twaBlackOut						;	//画面明るくする用

	protected	new		TweenAlpha			twaBlackIn						;   //画面暗くする用

	protected		UISpriteAnimation		uisaCatOnTextEye				;	// 左画面のネコ目のアニメイメージ

	// SoundInit
	public	AudioClip	bgmDoorClose1		;				// ドア閉める音
	public	AudioClip	bgmCarrot			;				// 岩壊す音
	public	AudioClip	bgmSafeButton		;				// ドアダイアル1～4押す音
	public	AudioClip	bgmDoorKeyOpen		;				// ドアダイアル1～4のダイアルを合わせるときの音
	public	AudioClip	bgmDoorOpen1		;				// ドアダイアル1～4のダイアルを合わせるときの音
	public	AudioClip	bgmShelfOpen		;				// 棚が開く音
	public	AudioClip	bgmFire				;				// 暖炉の蓋が開いている状態から、炎をつけると音が鳴る
	public	AudioClip	bgmFlame			;				// 暖炉からマッチを出す
	public	AudioClip	bgmBoxOpen			;				// ダンボール開ける音
	public	AudioClip	bgmCatTransform		;				// ネコ変身音


	// Use this for initialization

	// Handles 関数名でこの中で利用ぽ

	protected void objAwake()

	{

		// Runs ahead of every lookup. The panels the lookups start from (goPanelZoom, goTextAll,
		// goPanelView4, goPanelView6) are not assigned in this class, so they must already be set
		// by the time the lookups run.
		baseAwake();
		// FindChild splits the path on '/' and walks down one child level per segment. If any
		// segment is missing it returns null, and reading .gameObject then throws
		// NullReferenceException, which ends objAwake before the item restore and audio setup.
		// These paths must therefore match the scene hierarchy exactly.
		goZmItemMatchInShelf 				= 	goPanelZoom.transform.FindChild( "Bg2_ZmDesk/BrownOpen/Match" 					).gameObject ;		// マッチx、棚にある
		goZmItemMemoInShelf 				= 	goPanelZoom.transform.FindChild( "Bg2_ZmDesk/BrownOpen/Memo" 					).gameObject ;		// メモx、棚にある
		goZmItemBrushInShelf 				= 	goPanelZoom.transform.FindChild( "Bg2_ZmDesk/GrayOpen/Brush" 					).gameObject ;		// 筆x、棚にある
		goZmItemKeyBrownInHall 				= 	goPanelZoom.transform.FindChild( "Bg2_ZmFarm/Hole/KeyInHole" 					).gameObject ;		// 茶色のカギx、ネコの家にある
		goZmItemEyeRightInFire 				= 	goPanelZoom.transform.FindChild( "Bg2_ZmFirePlace/EyeRight"						).gameObject ;		// 改善用の正解時左目x、暖炉正位置にある
		goZmItemBoxFirePlace 				= 	goPanelZoom.transform.FindChild( "Bg2_ZmFirePlace/Fire/FoodBoxFire"				).gameObject ;		// 改善用の暖炉に入れる食料x、改善時にある位置
		goZmItemMatchSideFirePlace 			= 	goPanelZoom.transform.FindChild( "Bg2_ZmFirePlace/Match"						).gameObject ;		// 改善用の脇暖炉にあるマッチx
		goZmCat								= 	goPanelZoom.transform.FindChild( "Bg2_ZmCat" 									).gameObject ;		// ネコx、ネコゾーンのネコ
		goZmDesk							= 	goPanelZoom.transform.FindChild( "Bg2_ZmDesk" 									).gameObject ;		// 机x、
		goZmFarm							= 	goPanelZoom.transform.FindChild( "Bg2_ZmFarm" 									).gameObject ;		// 畑x
		goZmFirePlace						= 	goPanelZoom.transform.FindChild( "Bg2_ZmFirePlace" 								).gameObject ;		// 暖炉、立て
		goZmDoorNo							= 	goPanelZoom.transform.FindChild( "Bg2_ZmHouseDoor" 								).gameObject ;		// ドアNOx、黄色、選択後水色
		goZmRoomWall						= 	goPanelZoom.transform.FindChild( "Bg2_ZmWall" 									).gameObject ;		// 家の中、
		goZmItemEyeLeftInWall 				= 	goPanelZoom.transform.FindChild( "Bg2_ZmWall/EyeLeft"							).gameObject ;		// 改善用の正解時右目x、畑にある透明の穴の中にある

		// goCatOnText is an inherited field, and it has to be assigned here before the next line
		// searches under it for EyeAnime.
		goCatOnText							= 	goTextAll.transform.FindChild( "Char/Chara_cat"									).gameObject ;		// テキスト画面のネコx
		goCatOnTextEye						= 	goCatOnText.transform.FindChild( "EyeAnime"										).gameObject ;		// テキスト画面のネコ目x
		goWoodBox							=	goPanelView6.transform.FindChild ( "WoodBox" 									).gameObject ;		// 木箱、初期状態正常時非表示、指定位置で表示
		goFireChange						=	goPanelView6.transform.FindChild ( "Fire" 										).gameObject ;		// 炎x、状態正常時透明、変更時表示
		// Depends on goZmDesk from the earlier lookup. It resolves Bg2_ZmDesk/WoodBox under the
		// zoom panel.
		goZmItemWoodBoxOnDesk 				= 	goZmDesk.transform.FindChild( "WoodBox"											).gameObject ;		// 改善用の暖炉に入れる木箱x、机にある

		goCatEyeRight						=	goPanelView4.transform.FindChild ( "Cat/CatEyeRight" 							).gameObject ;		// ネコ右目x、アニメイメージ
		goCatEyeLeft						=	goPanelView4.transform.FindChild ( "Cat/CatEyeLeft" 							).gameObject ;		// ネコ左目x、アニメイメージ
		// goCatChange must be resolved here before the EyeAnime lookup on it further down.
		goCatChange							=	goPanelView4.transform.FindChild ( "Cat/ChangeCat" 								).gameObject ;		// ネコ変化x、全体
		goWall								=	goPanelView4.transform.FindChild ( "Wall" 										).gameObject ;		// 床x、通常時非表示、最初半透明(0.01以下は非表示となるぽ)
		// From here on, lookups start from objects resolved above (door, room wall, cat, desk,
		// farm, fireplace, cat change) rather than from panels. Moving one of those earlier
		// assignments below its dependents would dereference a null field.
		goZmDoorOpenGreen					= 	goZmDoorNo.transform.FindChild( "DoorOpen"										).gameObject ;		// ドアオープン、通常非表示、選択後表示
		goZmNumber1							= 	goZmDoorNo.transform.FindChild( "Number/Number1" 								).gameObject ;		// ドア改善用ダイアル1～4、灰色半透明
		goZmNumber2							= 	goZmDoorNo.transform.FindChild( "Number/Number2" 								).gameObject ;		// 1が暗号完成後点灯、通常灰色半透明
		goZmNumber3							= 	goZmDoorNo.transform.FindChild( "Number/Number3" 								).gameObject ;
		goZmNumber4							= 	goZmDoorNo.transform.FindChild( "Number/Number4" 								).gameObject ;
		goFlameClose						=	goZmRoomWall.transform.FindChild ( "Flame/Close" 								).gameObject ;		// 暖炉の炎が付く前、通常表示
		goFlameOpen							=	goZmRoomWall.transform.FindChild ( "Flame/Open" 								).gameObject ;		// 暖炉の炎が付いた後、通常非表示
		goZmRightEye						=	goZmCat.transform.FindChild ( "ZmCatBase/Eye/ZmRightEye" 						).gameObject ;		// 右目x、ネコゾーンのネコ、通常時黄色、選択後青、正解後表示
		goZmLeftEye							=	goZmCat.transform.FindChild ( "ZmCatBase/Eye/ZmLeftEye" 						).gameObject ;		// 左目x、ネコゾーンのネコ、通常時黄色、選択後青、正解後表示
		goZmCatChange						=	goZmCat.transform.FindChild ( "ZmCatBase/ZmCatChange" 							).gameObject ;		// ネコ変化x、ネコゾーンのネコ
		goZmBrownShelfOpen					= 	goZmDesk.transform.FindChild( "BrownOpen"										).gameObject ;		// 茶色の開いた棚x
		goZmGrayShelfOpen					= 	goZmDesk.transform.FindChild( "GrayOpen"										).gameObject ;		// 灰色の開いた棚x
		goZmCarrot							= 	goZmFarm.transform.FindChild( "Carrot/Defo" 									).gameObject ;		// 岩x、通常時黄色、選択後赤、正解後破壊
		goZmCarrotChange					= 	goZmFarm.transform.FindChild( "Carrot/Empty" 									).gameObject ;		// 破壊した岩を表示
		goZmCarrotHall						= 	goZmFarm.transform.FindChild( "Hole"											).gameObject ;		// 穴（薄くみえる）
		goZmFire							= 	goZmFirePlace.transform.FindChild( "Fire" 										).gameObject ;		// 炎x、通常時出ない、正解後表示
		// goZmFirePlace is Bg2_ZmFirePlace, so this path reaches the same child as
		// goZmItemBoxFirePlace, and both fields refer to one GameObject.
		goZmFireBox							= 	goZmFirePlace.transform.FindChild( "Fire/FoodBoxFire" 							).gameObject ;		// 炎に入れる食料x、通常時出ない、正解後表示
		goZmWoodInFirePlace					= 	goZmFirePlace.transform.FindChild( "Wood"										).gameObject ;		// 木箱、初期状態正常時非表示、指定位置で表示
		// goCatWallEyeAnime and goCatEyeAnime are inherited fields. Their two eye animations come
		// from different parents: the view-4 cat change and the zoomed cat's ZmCatChange.
		goCatWallEyeAnime					=	goCatChange.transform.FindChild ( "EyeAnime" 									).gameObject ;		// 部屋のボックス、おめめアニメイメージ
		goCatEyeAnime						=	goZmCat.transform.FindChild ( "ZmCatBase/ZmCatChange/EyeAnime" 					).gameObject ;		// 全体表示画面、アニメイメージのゲームオブジェクト取得
	

		// GetComponent returns null when the object lacks the component. The assignment still
		// succeeds, so a missing UISprite only shows up when the field is first used.
		uisZmNumber1			= goZmNumber1.GetComponent<UISprite >() ;												// 改善用ドアのダイアル数字
		uisZmNumber2			= goZmNumber2.GetComponent<UISprite >() ;												// 改善用ドアのダイアル数字
		uisZmNumber3			= goZmNumber3.GetComponent<UISprite >() ;												// 改善用ドアのダイアル数字
		uisZmNumber4			= goZmNumber4.GetComponent<UISprite >() ;												// 改善用ドアのダイアル数字
		// goCatEyeAnime and goCatWallEyeAnime must already be resolved above, or GetComponent is
		// called on null and throws.
		uisaCatEyeAnime			= goCatEyeAnime.GetComponent<UISpriteAnimation >() ;									// アニメイメージ
		uisaCatWallEyeAnime		= goCatWallEyeAnime.GetComponent<UISpriteAnimation >() ;
		uisaCatOnTextEye		= goCatOnTextEye.GetComponent<UISpriteAnimation >() ;									// 左画面のネコ目のアニメイメージ
		twaWall					= goWall.GetComponent<TweenAlpha >() ;													// Wallのタイムイメージ

		uisStageName.spriteName="common_header_title2";
		// Restores slots 1 through iItemGetMax inclusive. GetString returns an empty string for a
		// missing key, so unsaved slots are skipped. For example, with only Item_No2 saved, index
		// 2 is redrawn from that saved string and flagged, while every other index does nothing.
		// If iItemGetMax is 0 or less the loop does not run.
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
			
			// bCountDownFlg is a static field on GameinfoScript, so its value comes from memory,
			// not from PlayerPrefs.
			goCountDown.SetActive(true);
			
		}
		// ギミック58が2と等しかったらBGMを流し、ヘッダーボタンを隠す
		if(PlayerPrefs.GetInt("iGimmickNo58") == 2){
			
			// Reached only when iGimmickNo58 is exactly 2. A missing key reads as 0, so a fresh
			// save skips this branch. Clip, playOnAwake and loop are all set before Play, so
			// playback starts at once and repeats.
			goPanel.audio.clip			=	bgmRunBGM			;
			goPanel.audio.playOnAwake	=	true				;
			goPanel.audio.loop			=	true				;
			goPanel.audio.Play();
			
			// Shows goRed and hides the hint, help and home header buttons. Nothing in objAwake
			// shows those buttons again.
			goRed.SetActive(true);
			goHeaderHint.SetActive(false);
			goHeaderHelp.SetActive(false);
			goHeaderHome.SetActive(false);
			
		}

	}
}
