/*
 * Extends GameManager with a stage's gate, step ladder, rose, paint-ground and trump objects and
 * sets them up in objAwake. After baseAwake it resolves them by path under view panels 11 and 12,
 * the zoom panel and the text panel, then picks which footer buttons are visible from a saved
 * ClearView value. It restores collected items and then applies saved gimmick states: gimmick 50
 * hides the closed gate, gimmick 55 shows the gate's red rose, and gimmick 58 starts looping music
 * with the header hidden. The countdown object is also shown when the static countdown flag is
 * set.
 */
using UnityEngine;

using System.Text;

using System.Security.Cryptography;


using System;

 

 

public class ViewObj5 : GameManager

{ 

	// ViewInObject GameObject Init

	protected		GameObject				goGateClose				= null ;				// 門 クローズ

	protected		GameObject				goGateOpenAnim1			= null ;				// 門 オープン用アニメ1

	protected		GameObject				goGateOpenAnim2			= null ;				// 門 オープン用アニメ2

	protected		GameObject				goGateOpenAnim3			= null ;				// 門 オープン用アニメ3

	protected		GameObject				goGateOpenAnim4			= null ;				// 門 オープン用アニメ4

	protected		GameObject				goRoseRedGate			= null ;				// 赤バラ　門用

	protected		GameObject				goStepLadder			= null ;				// 踏み台

	protected		GameObject				goRoseRedGarden1		= null ;				// 赤バラx、通常時収まっている

	protected		GameObject				goRoseRedGarden2		= null ;				// 赤バラx、通常時収まっている

	protected		GameObject				goRoseRedGarden3		= null ;				// 赤バラx、通常時収まっている

	protected		GameObject				goRoseRedGarden4		= null ;				// 赤バラx、通常時収まっている

	protected		GameObject				goRoseWhiteInGarden		= null ;				// 白いバラx、通常時収まっている

	protected		GameObject				goZmPenkiGround			= null ;				// ペンキの地面x

	protected		GameObject				goZmKeyRoseInPenkiGround		= null ;

	protected		GameObject				goZmRosePoint			= null ;				// 赤い花ゾーン

	protected		GameObject				goZmGalleryTrumpInGarden	= null ;			// ネコゾーンのネコx

	protected		GameObject				goZmGalleryTrump		= null ;				// ネコゾーンのネコx

	protected		GameObject				goZmWhiteRoseInGarden	= null ;				// 白いばらのボトル

	protected		GameObject				goTrumpCry				= null ;				// トランプの泣

	// Member Init

	// Other Init

	// SoundInit

	public	AudioClip	bgmDoorClose2		;
	public	AudioClip	bgmDoorOpen3		;
	public	AudioClip	bgmWalk				;

	// Use this for initialization

	// Handles

	protected void objAwake()

	{

		baseAwake();
		// Gate, rose and ladder objects come from view panel 11. The red roses 1 to 4 each sit
		// under a matching PenkiPoint under panel 12.
		goGateClose				= goPanelView11.transform.FindChild("GateClose"							).gameObject ;		// 門 クローズ
		goGateOpenAnim1			= goPanelView11.transform.FindChild("GateOpenAnim1"						).gameObject ;		// 門 オープンアニメ1
		goGateOpenAnim2			= goPanelView11.transform.FindChild("GateOpenAnim2"						).gameObject ;		// 門 オープンアニメ2
		goGateOpenAnim3			= goPanelView11.transform.FindChild("GateOpenAnim3"						).gameObject ;		// 門 オープンアニメ3
		goGateOpenAnim4			= goPanelView11.transform.FindChild("GateOpenAnim4"						).gameObject ;		// 門 オープンアニメ4
		goRoseRedGate			= goPanelView11.transform.FindChild("RosePoint/RoseRed"					).gameObject ;		// 門 赤い花ゾーン
		goStepLadder			= goPanelView11.transform.FindChild("stepladder"						).gameObject ;		// 踏み台
		goRoseRedGarden1		= goPanelView12.transform.FindChild("PenkiPoint1/RoseRed1"					).gameObject ;		// あかいばらx、通常時収まっている
		goRoseRedGarden2		= goPanelView12.transform.FindChild("PenkiPoint2/RoseRed2"					).gameObject ;		// あかいばらx、通常時収まっている
		goRoseRedGarden3		= goPanelView12.transform.FindChild("PenkiPoint3/RoseRed3"					).gameObject ;		// あかいばらx、通常時収まっている
		goRoseRedGarden4		= goPanelView12.transform.FindChild("PenkiPoint4/RoseRed4"					).gameObject ;		// あかいばらx、通常時収まっている
		goRoseWhiteInGarden		= goPanelView12.transform.FindChild("RoseWhite"							).gameObject ;		// 白いバラx、通常時収まっている
		goZmPenkiGround			= goPanelZoom.transform.FindChild( "Bg5_ZmPenki"						).gameObject ;		// ペンキの地面x
		// Searched under goZmPenkiGround, so that lookup has to come first. The two lookups under
		// goZmRosePoint depend on it in the same way.
		goZmKeyRoseInPenkiGround= goZmPenkiGround.transform.FindChild( "RoseKeyInPenki"							).gameObject ;
		goZmRosePoint			= goPanelZoom.transform.FindChild( "Bg5_ZmRose"							).gameObject ;		// 赤い花ゾーン
		goZmWhiteRoseInGarden	= goZmRosePoint.transform.FindChild( "ZmWhiteRose" 						).gameObject ;		// 白いばらのボトル
		// This trump sits under the rose zone, while goZmGalleryTrump is a direct child of the
		// zoom panel, so they are two separate objects.
		goZmGalleryTrumpInGarden= goZmRosePoint.transform.FindChild( "ZmGalleryTrump" 					).gameObject ;		// ネコゾーンのネコx
		goZmGalleryTrump		= goPanelZoom.transform.FindChild( "GalleryTrump"						).gameObject ;		// ネコゾーンのネコx
		goTrumpCry				= goTextAll.transform.FindChild( "Char/Chara_crytrump"					).gameObject ;		// トランプの泣

		//フッター
		if(PlayerPrefs.GetInt("ClearView") == 0){
			// A missing ClearView key reads as 0, so by default the left and right arrows show and
			// the zoom-out button hides. Any other value hides all three.
			goFooterZmOutBtn.SetActive(false);
			goFooterBtnLeft.SetActive(true);
			goFooterBtnRight.SetActive(true);
		} else {
			goFooterBtnRight.SetActive(false);
			goFooterBtnLeft.SetActive(false);
			goFooterZmOutBtn.SetActive(false);
		}
		// Runs before the gimmick checks below. Those checks only toggle scene objects and do not
		// read the restored items.
		for(int index = 1; index <= iItemGetMax;index++){
			
			//アイテムのPPが存在したら復元表示
			if(PlayerPrefs.GetString("Item_No" + index)	!=	string.Empty){
				
				//取得済みのアイテムを下地で表示する
				setPPItemIconDisplay( index ,PlayerPrefs.GetString("Item_No" + index));
				//アイテムの取得完了フラグON
				itemGetNoFlg( index );
			};
	
		};
		// ギミック50が2だった場合
		if(PlayerPrefs.GetInt("iGimmickNo50") == 2){
			
			// Only a saved 2 hides the closed gate. Any other value, including a missing key read
			// as 0, leaves goGateClose as the scene set it.
			goGateClose.SetActive(false);
			
		}
		// 門の赤い花が1だった場合
		if(PlayerPrefs.GetInt("iGimmickNo55") == 1){
			
			// Only exactly 1 shows the red rose; nothing here hides it for other values.
			goRoseRedGate.SetActive(true);		// 赤い花 表示
			
		}
		// カウントダウンの経過したかどうか
		if(GameinfoScript.bCountDownFlg){
			
			// Driven by the static GameinfoScript flag rather than PlayerPrefs.
			goCountDown.SetActive(true);
			
		}
		if(PlayerPrefs.GetInt("iGimmickNo58") == 2){
			
			// An iGimmickNo58 of exactly 2 starts bgmRunBGM looping from the panel's audio source,
			// shows goRed and hides the hint, help and home buttons.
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
