/*
 * Extends GameManager with another stage's objects and its objAwake setup. After baseAwake it
 * resolves the text-panel cat eye, the forest eye animation and two GalleryKing objects by path.
 * It then takes animation, alpha and position tweens from those objects and from public fields
 * that must be set beforehand, and enables goHoushi. Next it points both footer arrows at one of
 * two handler names chosen by a saved gimmick value and tags them Left and Right. Finally it
 * replays collected items, the countdown flag and the gimmick-58 music state.
 */
using UnityEngine;

using System.Text;

using System.Security.Cryptography;


using System;

 

public class ViewObj3 : GameManager

{ 

	// ViewInObject GameObject Init

	protected		GameObject				goGalleryKingCard		= null ;						// カードx、通常時収まっている

	/// <summary>
	/// Public and never looked up in objAwake, so it has to be set before objAwake runs. A null
	/// value makes the SetActive call there throw.
	/// </summary>
	public			GameObject				goHoushi				= null ;						// ほうしゃ線、ゲートを消したとき登場

	protected		ParticleSystem			psHoushi				= null ;						// ほうしゃ線パーティクル

	protected		GameObject				goZmGalleryKing			= null ;						// ネコゾーンのネコx

	// ZoomInObject GameObject Init

	protected		GameObject				goCatEyeTextAnime		= null ;						// テキスト画面のネコ目のアニメイメージ

	protected		UISpriteAnimation		uisaCatEyeTextAnime		= null ;						// 左画面のネコ目のアニメイメージ

	/// <summary>
	/// The three public dark-forest objects are likewise only read in objAwake, which takes their
	/// TweenAlpha and TweenPosition components.
	/// </summary>
	public			GameObject				goDarkForestBlack		= null	;						// 動く暗闇x、画面にパネル

	protected		TweenAlpha				twaDarkForestBlack		= null	;						// 動く暗闇アルファ

	public			GameObject				goDarkForestRight		= null	;						// 動く暗闇右x、上部に行ったり来たりと、回転

	protected		TweenPosition			twpDarkForestRight		= null	;						// 右行ったり来たり

	public			GameObject				goDarkForestLeft		= null	;						// 動く暗闇左x、下部に行ったり来たりと、回転

	protected	new	TweenPosition			twpDarkForestLeft		= null	;						// 左行ったり来たり

	public			GameObject				goWhiteOut				= null	;						// 動く暗闇の中の白くなる用x

	// Member Init

	protected		int						iTouchNo						;

	/// <summary>
	/// These flags, correctLastFlg1 to 4 and iTouchLastNo, are not set in objAwake, so they start
	/// at false and 0.
	/// </summary>
	protected		bool					correctFlg1						;

	protected		bool					correctFlg2						;

	protected		bool					correctFlg3						;

	protected		bool					correctFlg4						;

	protected		bool					correctFlg5						;

	protected		bool					correctFlg6						;

	protected		bool					correctFlg7						;

	protected		int						iTouchLastNo					;

	protected		bool					correctLastFlg1					;

	protected		bool					correctLastFlg2					;

	protected		bool					correctLastFlg3					;

	protected		bool					correctLastFlg4					;

	// Other Init

	protected	new		TweenAlpha			twaBlackOut						;	//画面明るくする用

	/// <summary>
	/// Both are assigned in objAwake from goBlackOut and goBlackIn. Because of new, an inherited
	/// member of the same name, if any, is left untouched by that assignment.
	/// </summary>
	protected	new		TweenAlpha			twaBlackIn						;   //画面暗くする用

	// SoundInit
	public	AudioClip	bgmWalk					;				// ネコが歩く音，ワニに噛まれる音

	// Use this for initialization

	// Handles

	protected void objAwake()

	{

		baseAwake();
		// Must be set before the EyeAnime lookup two lines down, which searches under goCatOnText.
		goCatOnText 				= 	goTextAll.transform.FindChild( "Char/Chara_cat"						).gameObject ;		// テキスト画面のネコx
		goCatForestEyeAnime			=	goPanelView7.transform.FindChild ( "CatEye/CatForestEyeAnime"		).gameObject ;		// アニメイメージのゲームオブジェクト取得
		goCatEyeTextAnime			= 	goCatOnText.transform.FindChild( "EyeAnime"							).gameObject ;		// テキスト画面のネコ目のアニメイメージ
		goGalleryKingCard			=	goPanelView7.transform.FindChild ( "GalleryKing" 					).gameObject ;		// カードx、通常時収まっている
		goZmGalleryKing				= 	goPanelZoom.transform.FindChild( "GalleryKing"						).gameObject ;		// ネコゾーンのネコx

		uisaCatForestEyeAnime 		= goCatForestEyeAnime.GetComponent<UISpriteAnimation >() ;								// アニメイメージ
		uisaCatEyeTextAnime			= goCatEyeTextAnime.GetComponent<UISpriteAnimation >() ;								// 左画面のネコ目のアニメイメージ

		twaDarkForestBlack			= goDarkForestBlack.GetComponent<TweenAlpha >() ;										// 動く暗闇の枠アルファ
		twpDarkForestRight			= goDarkForestRight.GetComponent<TweenPosition >() ;									// 動く暗闇右
		twpDarkForestLeft			= goDarkForestLeft.GetComponent<TweenPosition >() ;										// 動く暗闇左
		twaBlackOut				= goBlackOut.GetComponent<TweenAlpha >() ;													// 画面明るくする
		twaBlackIn				= goBlackIn.GetComponent<TweenAlpha >() ;													// 画面暗くする

		uisStageName.spriteName="common_header_title3";
		// Resets the touch count to 0 every time objAwake runs.
		iTouchNo = 0;																											// タッチ回数

		goHoushi.SetActive(true);
		
		// GetInt returns 0 for a missing key, so a fresh save gets progressesForest; only a saved
		// 3 selects progressesForestLast. The right button repeats the same test.
		if(PlayerPrefs.GetInt("iGimmickNo59") == 3){
			gbmFooterBtnLeft.functionName		=	"progressesForestLast"		;
		} 
		else {
			gbmFooterBtnLeft.functionName		=	"progressesForest"			;
		}
		// Both arrows get the same handler name and intArgument 0. Only strArgument, Left or
		// Right, tells them apart.
		gbmFooterBtnLeft.intArgument		=	0							;
		gbmFooterBtnLeft.strArgument		=	"Left"						;
		if(PlayerPrefs.GetInt("iGimmickNo59") == 3){
			gbmFooterBtnRight.functionName	=	"progressesForestLast"		;
		}
		else {
			gbmFooterBtnRight.functionName	=	"progressesForest"			;
		}
		gbmFooterBtnRight.intArgument		=	0							;
		gbmFooterBtnRight.strArgument		=	"Right"						;
		gbmFooterZmOutBtn.functionName		=	"footerViewChangeClick"		;			// フッター右側ボタン
		gbmFooterZmOutBtn.intArgument		=	4							;

		// Filled Item_No slots are redrawn and flagged; slots whose missing keys read as empty
		// strings are skipped.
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
			
			goCountDown.SetActive(true);
			
		}
		// ギミック58が2と等しかったらBGMを流し、ヘッダーボタンを隠す
		if(PlayerPrefs.GetInt("iGimmickNo58") == 2){
			
			// Only iGimmickNo58 equal to 2 starts looping bgmRunBGM and swaps the header buttons
			// for goRed.
			goPanel.audio.clip			=	bgmRunBGM			;
			goPanel.audio.playOnAwake	=	true				;
			goPanel.audio.loop			=	true				;
			goPanel.audio.Play();
			
			goRed.SetActive(true);
			goHeaderHint.SetActive(false);
			goHeaderHelp.SetActive(false);
			goHeaderHome.SetActive(false);
			
		}

	}
}
