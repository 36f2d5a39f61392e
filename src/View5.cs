/*
 * Runs the garden scene's two panels, view 11 and the cut view 12, along with its rose-painting
 * puzzle. Startup picks a panel, and footer clicks either swap panels or fade out and load another
 * scene. Tap, zoom and item handlers are chained by rewriting the functionName, strArgument and
 * intArgument fields of button objects, so that the next tap reaches the next step. All puzzle
 * progress is kept in PlayerPrefs integer keys, which are read again whenever a panel is shown, so
 * the same keys decide both what a handler does and what a panel draws. Shared fields and helpers
 * such as baseFooterViewChangeClick, charTextReset and costItemIcon come from the base class
 * ViewObj5.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic; 

public class View5 : ViewObj5 
{	
	//ビュー開始時の動き
	private void Awake()
	{
		//共通起動関数
		objAwake();
		
		//タイトルコンティニューか確認
		if (GameinfoScript.bTitleContinueFlg == true)
		{
			//前ビューからの切り替え処理
			viewSaveStart();
		}	
		//エントリーからの起動
		else
		{
			// A fresh entry always opens on the garden panel, view 11.
			this.footerViewChangeClick( 11 );
		}
	}
	
	//前ビューからの切り替え処理
	private void viewSaveStart()
	{		
		// Cleared first so the continue path runs only once. If the saved iNowViewNo is neither 11
		// nor 12, no panel is chosen here.
		GameinfoScript.bTitleContinueFlg = false;

		//フッター移動で起動
		if ( PlayerPrefs.GetInt("iNowViewNo") == 11 )
		{
			this.footerViewChangeClick( 11 );	
		}
		//花園カットビュー(11)から起動	
		if ( PlayerPrefs.GetInt("iNowViewNo") == 12 )
		{
			this.footerViewChangeClick( 12 );
		}
	}
	
	// Use this for initialization
	void Start () 
	{
		baseStart();
		
		// goBlackIn is switched on at every start, after baseStart has run.
		goBlackIn.SetActive( true );
	}
	
	// Update is called once per frame
	void Update () 
	{
		//モニターの「まばたき」処理
		fBlinkTime += Time.deltaTime;
		//まばたきのカウント時間と現在の時間を比較
		if (fClearBlinkTime < fBlinkTime)
		{
			// StartCoroutine runs WaitForBlink up to its first yield at once, and that part sets
			// fBlinkTime back to 0, so a new coroutine starts only after fBlinkTime again passes
			// fClearBlinkTime.
			StartCoroutine( this.WaitForBlink() );
		}	
	}
	
	//デバッグ用データ一括セット
	private void dataset()
	{
		DebugDataSet.setDebugData();
	}
	
	//モニターの「まばたき」処理のモニター内インスタンスイベント
	//５〜１５でランダムにするコルーチン
	//→まばたきの時間の設定、現在のまばたきの閉じ
	private IEnumerator WaitForBlink()
	{
		//判定時間の再セット
		fBlinkTime = 0;

		//モニター画像が表示されているなら非アクティブ
		if ( goFace1.activeInHierarchy == true ) 
		{
			// Face animations are stopped only on objects visible in the hierarchy, but both are
			// Reset. After a random wait of 5 to 15 seconds, Blink enables the visible ones again.
			uisaFace1.enabled = false;
		}
		if ( goFaceLarge1.activeInHierarchy == true  ) 
		{
			uisaFaceLarge1.enabled = false;
		}
        uisaFace1.Reset();
		uisaFaceLarge1.Reset();

		//５〜１５秒の間でまばたきを実行
		yield return new WaitForSeconds( Random.Range(5.0f, 15.0f) );
		
		//モニターの「まばたき」処理
		this.Blink();
	}
	
	//モニターの「まばたき」処理
	//→通常状態に戻す
	private void Blink()
	{
		//モニター画像が表示されているならアクティブ
		if ( goFace1.activeInHierarchy == true )
		{
			uisaFace1.enabled = true;
		}
		if ( goFaceLarge1.activeInHierarchy == true  )
		{
			uisaFaceLarge1.enabled = true;
		}
	}

	//コメントレイヤー、コメント、モニターのクリア
	private void commentCler()
	{
		//コメント、モニター表情の初期化		
		charTextReset();
	}

	//フッター「ビュー切り替え」ボタンクリック
	private void footerViewChangeClick(int paramViewNumber)
	{ 
		// Views 3 and 13 leave the scene through a fade, while 11 and 12 swap panels inside it.
		// Any other number does nothing.
		if (paramViewNumber == 3)
		{
			//効果音
			audio.PlayOneShot( bgmButton );
			
			//ToHeart、ToStation用のトグル
			PlayerPrefs.SetInt( "ToHeartDoor", 1 );
		
			//フッターサイドボタンのGameButtonManager設定
			goBlackOut.GetComponent<GameButtonManager>().intArgument = 3;

			//アプリケーションのレベルを読む
			StartCoroutine( WaitForBlackOut( 3 ) );
			
			//コメントレイヤー、コメント、モニターのクリア
			commentCler();		
		}
		else if (paramViewNumber == 11)
		{
			//共通の切り替え関数
			baseFooterViewChangeClick( paramViewNumber );
			
			// The ladder is drawn only while iGimmickNo49 is 2, meaning placed. iGimmickNo56 picks
			// the sprite: 1 for the first spot and 2 for the spot by red rose 1.
			if ( PlayerPrefs.GetInt("iGimmickNo49") == 2 )
			{
				if ( PlayerPrefs.GetInt("iGimmickNo56") == 1 )
				{
					goStepLadder.SetActive( true );
					goStepLadder.GetComponent<UISprite>().spriteName = "bg5Garden1_stepladder";
				}
				else if ( PlayerPrefs.GetInt("iGimmickNo56") == 2 )
				{
					goStepLadder.SetActive( true );
					goStepLadder.GetComponent<UISprite>().spriteName = "bg5Garden1_stepladder2";
					// Once iGimmickNo55 and iGalleryNo02 are both 1, the placed ladder stops
					// taking taps.
					if ( PlayerPrefs.GetInt("iGimmickNo55") == 1 && PlayerPrefs.GetInt("iGalleryNo02") == 1 )
					{
						//はしごの当たり判定を無効
						goStepLadder.GetComponent<BoxCollider>().enabled = false;
					}
				}		
			}

			//コメントレイヤー、コメント、モニターのクリア
			commentCler();
		}
		else if (paramViewNumber == 12)
		{
			// On the cut view the white rose is hidden once taken, and each red rose appears when
			// its key is 1. These lines only switch objects one way, so the other state depends on
			// how the objects start.
			if ( PlayerPrefs.GetInt("iGimmickNo46") == 1 || PlayerPrefs.GetInt("iGimmickNo46") == 2 )
			{
				goRoseWhiteInGarden.SetActive( false );	
			}
			if ( PlayerPrefs.GetInt("iGimmickNo51") == 1 )
			{
				goRoseRedGarden1.SetActive( true );	
			}
			if ( PlayerPrefs.GetInt("iGimmickNo52") == 1 )
			{
				goRoseRedGarden2.SetActive( true );
			}
			if ( PlayerPrefs.GetInt("iGimmickNo53") == 1 )
			{
				goRoseRedGarden3.SetActive( true );
			}
			if ( PlayerPrefs.GetInt("iGimmickNo54") == 1 )
			{
				goRoseRedGarden4.SetActive( true );
			}

			//コメントレイヤー、コメント、モニターのクリア
			commentCler();
			
			//共通の切り替え関数
			this.baseFooterViewChangeClick( paramViewNumber );
		}
		else if (paramViewNumber == 13)
		{
			//効果音
			audio.PlayOneShot( bgmWalk );

			//フッターサイドボタンのGameButtonManager設定
			goBlackOut.GetComponent<GameButtonManager>().intArgument = 13;

			//アプリケーションのレベルを読む
			StartCoroutine( WaitForBlackOut( 13 ) );
		}
	}

	//アプリケーションのレベルを読む
	private IEnumerator WaitForBlackOut( int paramViewNumber )
	{		
		// The fade object goes on first and the scene loads 0.3 seconds later. For any other
		// number the overlay turns on and nothing loads.
		goBlackOut.SetActive( true );

		if (paramViewNumber == 3)
		{
			yield return new WaitForSeconds (0.3f);
			
			//ハートドア（３）
			Application.LoadLevel("MainScene1");
		}
		else if (paramViewNumber==13)
		{
			yield return new WaitForSeconds (0.3f);
			
			//ステーション（１３）
			Application.LoadLevel("MainScene6");
		}
	}

	//流れスキップタッチ
	private void blackSkipTouch( int paramViewNumber = 0 )
	{
		// Same targets as WaitForBlackOut, but it loads with no delay. The default of 0 loads
		// nothing.
		if (paramViewNumber == 3)
		{
			//ハートドア（３）
			Application.LoadLevel("MainScene1");
		}
		else if (paramViewNumber==13)
		{
			//ステーション（１３）
			Application.LoadLevel("MainScene6");
		}
	}
	
	//コメントボタンクリック
	private void comment( string[] argumentArr )
	{ 
		int iNowViewNo = int.Parse( argumentArr[0] );
		// argumentArr[0] must parse as an int or int.Parse throws. argumentArr[1] picks both the
		// sound and the text.
		string textype = argumentArr[1];
		
		//効果音
		if (textype == "TrumpCry")
		{
			audio.PlayOneShot( bgmZoom );
		}
		else if (textype == "CloseGate")
		{
			audio.PlayOneShot( bgmDoorClose2 );
		}
		else
		{
			audio.PlayOneShot( bgmButton );
		}
	
		//バトンを置くPanelアクティブ
		goTextTap.SetActive( true );
		
		//テキスト表示中なら何もしない
		if (bIsText == true)
		{
		}
		else if (bIsText == false)
		{
			// While bIsText is true, a second tap still plays the sound and shows the tap panel
			// but changes no text.
			bIsText = true;
			
			switch( textype )
			{
				case "TrumpCry":
					goTrumpCry.SetActive( true );
					//ガーデンのデタント（紐を切る）を見ているかどうか
					if (PlayerPrefs.GetInt("iGimmickNo51") == 1 && PlayerPrefs.GetInt("iGimmickNo52") == 1 && PlayerPrefs.GetInt("iGimmickNo53") == 1 && PlayerPrefs.GetInt("iGimmickNo54") == 1 && PlayerPrefs.GetInt("iGimmickNo55") == 1)
					{
						// All five keys 51 to 55 at 1 means every rose is painted and the rope is
						// done. In that case the talk runs Text19_1, Text19_2 and Text19_3 through
						// longComment; otherwise it runs Text18 then Text19.
						this.largeFaceChange( 3 );
                        uisText.spriteName = "Chara_Text19_1";
						uisNameText.spriteName = "Chara_NameTrump";
						
						//バトンを置くPanelアクティブ
						goTextTap.SetActive( true );
						// functionName stays longComment for the next tap, which shows Text19_2
						// and only moves strArgument on to Text19_3.
						gbmTextTap.functionName = "longComment";
						gbmTextTap.strArgument = "Chara_Text19_2";
					}
					else
					{
						this.largeFaceChange( 1 );
						uisText.spriteName = "Chara_Text18";
						uisNameText.spriteName = "Chara_NameTrump";
						//バトンを置くPanelアクティブ
						goTextTap.SetActive( true );
						gbmTextTap.functionName = "longComment";
						gbmTextTap.strArgument = "Chara_Text19";
					}
					// The left footer button stays hidden until the last line's tap calls
					// commentClerFooterChange with "Left".
					this.goFooterBtnLeft.SetActive( false );
					break;
				
				case "CloseGate":
                    uisText.spriteName = "TextBase_word01";
					//バトンを置くPanelアクティブ
					goTextTap.SetActive( true );
					gbmTextTap.functionName = "commentClerFooterChange";
					gbmTextTap.strArgument = "Right";
					this.faceChange( 1 );
					// CloseGate hides the right footer button, and its single tap brings it back
					// with "Right".
					this.goFooterBtnRight.SetActive( false );
					break;
			}
		}
	}
	
	//ロングコメントボタンクリック
	private void longComment( string textype )
	{
		// Trace: after Text18, a tap calls longComment("Chara_Text19"), which shows that line and
		// points the next tap at commentClerFooterChange("Left"), ending the talk. Unknown names
		// change nothing.
		switch( textype )
		{
			case "Chara_Text19":
				this.largeFaceChange( 3 );
				uisText.spriteName = "Chara_Text19";
				uisNameText.spriteName = "Chara_NameAlice";
				gbmTextTap.functionName = "commentClerFooterChange";
				gbmTextTap.strArgument = "Left";
				break;
			
			case "Chara_Text19_2":
				uisText.spriteName = "Chara_Text19_2";
				uisNameText.spriteName = "Chara_NameAlice";
				gbmTextTap.strArgument = "Chara_Text19_3";
				break;
			
			case "Chara_Text19_3":
				uisText.spriteName = "Chara_Text19_3";
				uisNameText.spriteName = "Chara_NameTrump";
				gbmTextTap.functionName = "commentClerFooterChange";
				gbmTextTap.strArgument = "Left";
				break;
		}	
	}

	//コメントを削除し、フッターを表示
	private void commentClerFooterChange( string footerBtn )
	{
		// Any string other than the three shown restores no button, but the text is still cleared
		// and goTrumpCry hidden.
		switch( footerBtn )
		{
			case "Left":
				this.goFooterBtnLeft.SetActive( true );
				break;
			
			case "Right":
				this.goFooterBtnRight.SetActive( true );
				break;
			
			case "Both":
				this.goFooterBtnLeft.SetActive( true );
				this.goFooterBtnRight.SetActive( true );
				break;
		}	
		this.charTextReset();
		this.goTrumpCry.SetActive( false );
	}
	
	//花園カットビューの場合、カットビューを終了するかどうかを聞かずにビューを切り替える
	private void openGardenGate()
	{
		//起動ビューが花園カットビュー（１２）から来ているかどうか
		if ( this.panelViewNumber == 12 )
		{
			// When the open panel is the cut view, the panel is switched to view 11 first, since
			// the gate frames and the shaken goPanelView11 belong to that panel.
			this.footerViewChangeClick( 11 );
			StartCoroutine( this.WaitForOpenGate() );
			this.goFooterBtnRight.SetActive( false );
			this.goFooterZmOutBtn.SetActive( false );
		}
		else
		{
			StartCoroutine( this.WaitForOpenGate() );
			this.goFooterBtnRight.SetActive( false );
			this.goFooterZmOutBtn.SetActive( false );	
		}
	}
	
	//ゲート解放（フッターボタンを表示しない）
	private IEnumerator WaitForOpenGate()
	{
		
		audio.PlayOneShot( bgmDoorOpen3 );

		// bGbMngFlg stays false and the right and zoom-out buttons stay hidden for the whole
		// sequence. The frames change at 1.0, 1.7, 2.4 and 3.1 seconds, while the 4.0 second shake
		// runs on for about 0.9 seconds after the last frame.
		GameinfoScript.bGbMngFlg = false;
		this.goFooterBtnRight.SetActive( false );
		this.goFooterZmOutBtn.SetActive( false );
		
		iTween.ShakePosition( goPanelView11, iTween.Hash( "x",0.01f, "time",4.0f  + 0 ));

		yield return new WaitForSeconds(1.0f);
		
        goGateClose.SetActive( false );
		goGateOpenAnim1.SetActive( true );

        yield return new WaitForSeconds(0.7f);
		
		goGateOpenAnim1.SetActive( false );
		goGateOpenAnim2.SetActive( true );

		yield return new WaitForSeconds(0.7f);
		
		goGateOpenAnim2.SetActive( false );
		goGateOpenAnim3.SetActive( true );

		yield return new WaitForSeconds(0.7f);
		
		goGateOpenAnim3.SetActive( false );
		goGateOpenAnim4.SetActive( true );

		GameinfoScript.bGbMngFlg = true;
		this.goFooterBtnRight.SetActive( true );
		this.goFooterZmOutBtn.SetActive( true );
	}
	
	//アイテムの刷毛をペンキトレーの赤に使用
	private void BrushChange()
	{
		// Loads the brush only when it is selected and iGimmickNo50 is not already 3. A value of 3
		// means paint is on the brush, which rosePenki requires before any rose can be painted.
		if ( this.bItemChoiceBrushFlg == true && PlayerPrefs.GetInt("iGimmickNo50") != 3 )
		{
			//アイテム取得の効果音再生
			audio.PlayOneShot( bgmItemGet );
		
			//PlayerPrefsをセット
			PlayerPrefs.SetInt("iGimmickNo50", 3);

			goIconBrush.transform.FindChild("Img").gameObject.GetComponent<UISprite>().spriteName = "itemIcon_BrushPenki";
		    
			// Re-enters the zoom using the brush icon's intArgument as item number and "Brush" as
			// zoom type.
			this.zoomStartClick( new string[] { this.gbmIconBrush.intArgument.ToString(), "Brush" } );		
		}
	}
	
	//Point_StationRoseRedのPanel毎の表示切り替え
	private void rosePenki( int RoseNo )
	{
		this.commentCler();
	
		//アイテム「梯子」アイコンクリック
		if (RoseNo == 5 && bItemChoiceStepLadderFlg == true)
		{
			// The ladder is applied before the brush check, so for RoseNo 5 the iGimmickNo56 value
			// written by ladderUse is the one case 5 reads in the same call.
			ladderUse();
		}

		//バラバケツにアイテムを使用しているか
		if ( PlayerPrefs.GetInt("iGimmickNo50") == 3 && bItemChoiceBrushFlg == true )
		{
		
			// Painting needs both loaded paint (iGimmickNo50 of 3) and the brush selected. When
			// the puzzle ends, iGimmickNo50 becomes 2, so no case here runs again.
			switch( RoseNo )
			{
				case 1:
					//アイテム取得の効果音再生
					audio.PlayOneShot( bgmItemGet );
					
					//PlayerPrefsをセット
					PlayerPrefs.SetInt("iGimmickNo51", 1);
				
					//バラ１を表示
					goRoseRedGarden1.SetActive( true );
				
					//４つとも終わっているかどうか
					if ( PlayerPrefs.GetInt("iGimmickNo52") == 1 && PlayerPrefs.GetInt("iGimmickNo53") == 1 && PlayerPrefs.GetInt("iGimmickNo54") == 1 && PlayerPrefs.GetInt("iGimmickNo55") == 1 )
					{
						// Each case sets its own key and checks the other four. When all are 1,
						// the brush key moves to 2, the icon is used up, the selection is cleared
						// and the gate opens.
						PlayerPrefs.SetInt("iGimmickNo50", 2);
						costItemIcon( goIconBrush, gbmIconBrush );
						bItemChoiceBrushFlg = false; 

						openGardenGate();
					}
					break;
					
				case 2:
					//アイテム取得の効果音再生
					audio.PlayOneShot( bgmItemGet );
					
					//PlayerPrefsをセット
					PlayerPrefs.SetInt("iGimmickNo52", 1);
					
					//バラ２を表示
					goRoseRedGarden2.SetActive( true );
					
					//４つとも終わっているかどうか
					if ( PlayerPrefs.GetInt("iGimmickNo51") == 1 && PlayerPrefs.GetInt("iGimmickNo53") == 1 && PlayerPrefs.GetInt("iGimmickNo54") == 1 && PlayerPrefs.GetInt("iGimmickNo55") == 1 )
					{
						PlayerPrefs.SetInt("iGimmickNo50", 2);
						costItemIcon( goIconBrush, gbmIconBrush );
						bItemChoiceBrushFlg = false; 
						
						openGardenGate();
					}
					break;
					
				case 3:
					//アイテム取得の効果音再生
					audio.PlayOneShot( bgmItemGet );
					
					//PlayerPrefsをセット
					PlayerPrefs.SetInt("iGimmickNo53", 1);
					
					//バラ３を表示
					goRoseRedGarden3.SetActive( true );
					
					//４つとも終わっているかどうか
					if ( PlayerPrefs.GetInt("iGimmickNo51") == 1 && PlayerPrefs.GetInt("iGimmickNo52") == 1 && PlayerPrefs.GetInt("iGimmickNo54") == 1 && PlayerPrefs.GetInt("iGimmickNo55") == 1 )
					{
						PlayerPrefs.SetInt("iGimmickNo50", 2);
						costItemIcon( goIconBrush, gbmIconBrush );
						bItemChoiceBrushFlg = false; 
						
						openGardenGate();
					}
					break;
					
				case 4:
					//アイテム取得の効果音再生
					audio.PlayOneShot( bgmItemGet );
					
					//PlayerPrefsをセット
					PlayerPrefs.SetInt("iGimmickNo54", 1);
					
					//バラ４を表示
					goRoseRedGarden4.SetActive( true );
					
					//４つとも終わっているかどうか
					if ( PlayerPrefs.GetInt("iGimmickNo51") == 1 && PlayerPrefs.GetInt("iGimmickNo52") == 1 && PlayerPrefs.GetInt("iGimmickNo53") == 1 && PlayerPrefs.GetInt("iGimmickNo55") == 1 )
					{
						// Example: roses 1, 2 and 3 are painted and the rope is done. Painting
						// rose 4 then finds 51, 52, 53 and 55 all at 1, so the gate sequence
						// starts from this tap.
						PlayerPrefs.SetInt("iGimmickNo50", 2);
						costItemIcon( goIconBrush, gbmIconBrush );
						bItemChoiceBrushFlg = false; 
						
						openGardenGate();
					}
					break;
					
				case 5:
					// Case 5 is the rope by rose 1. It is done only when the ladder stands beside
					// it (iGimmickNo56 of 2); with the ladder at the first spot (1) or not placed,
					// a different line of text appears instead.
					this.commentCler();
					
					//はしごを赤バラ１付近に置いたかどうか
					if ( PlayerPrefs.GetInt("iGimmickNo56") == 2)
					{
						//アイテム取得の効果音再生
						audio.PlayOneShot( bgmItemGet );
						
						//PlayerPrefsをセット
						PlayerPrefs.SetInt("iGimmickNo55", 1);
						
						//紐を表示
						goRoseRedGate.SetActive( true );
					
						//４つとも終わっているかどうか
						if ( PlayerPrefs.GetInt("iGimmickNo51") == 1 && PlayerPrefs.GetInt("iGimmickNo52") == 1 && PlayerPrefs.GetInt("iGimmickNo53") == 1 && PlayerPrefs.GetInt("iGimmickNo54") == 1 )
						{
							PlayerPrefs.SetInt("iGimmickNo50", 2);
							costItemIcon( goIconBrush, gbmIconBrush );
							bItemChoiceBrushFlg = false; 

							// The tap panel is pointed back at restoring the right footer button
							// before the gate sequence begins.
							gbmTextTap.functionName = "commentClerFooterChange";
							gbmTextTap.strArgument = "Right";
							openGardenGate();
						}
					}	

					else if ( PlayerPrefs.GetInt("iGimmickNo56") == 1 )
					{
						// The ladder stands at the first spot, not by the rose, so the rope cannot
						// be reached.
						uisText.spriteName = "TextBase_word19_1";
						//バトンを置くPanelアクティブ
						goTextTap.SetActive( true );
						gbmTextTap.functionName = "commentClerFooterChange";
						gbmTextTap.strArgument = "Right";
						this.faceChange( 6 );
					}	
					else
					{
						uisText.spriteName = "TextBase_word19";
						//バトンを置くPanelアクティブ
						goTextTap.SetActive( true );
						gbmTextTap.functionName = "commentClerFooterChange";
						gbmTextTap.strArgument = "Right";
						this.faceChange( 4 );
					}
					break;
			}
		}
	}
	
	//アイテム「梯子」アイコンクリック
	private void ladderUse()
	{
		//この間にSEを
		audio.PlayOneShot( bgmZoom );

		//梯子を赤バラ１付近に置いたかどうか
		if ( PlayerPrefs.GetInt("iGimmickNo49") == 3)
		{	
			//PlayerPrefsをセット
			PlayerPrefs.SetInt("iGimmickNo56", 2);

			// iGimmickNo49 holds where the carried ladder last stood (3 by rose 1, 1 at the first
			// spot), and that place is written back to iGimmickNo56 here.
			goStepLadder.SetActive( true );
			goStepLadder.GetComponent<UISprite>().spriteName = "bg5Garden1_stepladder2";
		}
		//梯子を置いているかどうか
		else if ( PlayerPrefs.GetInt("iGimmickNo49") == 1)
		{	
			//PlayerPrefsをセット
			PlayerPrefs.SetInt("iGimmickNo56", 1);		

			goStepLadder.SetActive( true );
			goStepLadder.GetComponent<UISprite>().spriteName = "bg5Garden1_stepladder";
		}
				
		//PlayerPrefsをセット
		PlayerPrefs.SetInt("iGimmickNo49", 2);
		
		//アイテムアイコンのコスト
		costItemIcon( goIconStepLadder, gbmIconStepLadder );
		// These last steps run whatever iGimmickNo49 was: it becomes 2 and the ladder icon is used
		// up even when neither branch above matched.
		bItemChoiceStepLadderFlg = false;
	}

	//ズームスタートボタンクリック
	private void zoomStartClick( string[] argumentArr )
	{ 
		// An itemNo of 0, as itemGet passes when returning to a zoom, skips the zoom sound.
		int itemNo = int.Parse( argumentArr[0] );
		string zoomType = argumentArr[1];
		
		//ズーム効果音
		if ( itemNo != 0)
		{
			audio.PlayOneShot( bgmZoom );
		}

		this.commentCler();
		
		//全ズーム上位パネルの非アクティブ
		this.zmObjAllNoneActive();

		//共通のアイテムズームスタート関数
		this.baseZoomStartClick( zoomType, itemNo );
		
		switch( zoomType )
		{	
			case "PenkiGround":
				goZmPenkiGround.SetActive( true );
				
				//PlayerPrefsが１〜３であるかどうか
				if ( PlayerPrefs.GetInt("iGimmickNo45") == 1 || PlayerPrefs.GetInt("iGimmickNo45") == 2 || PlayerPrefs.GetInt("iGimmickNo45") == 3 )
				{
					//バラと紐のパーホレーションアニメーション時の、パーホレーション画像を軽くするために非アクティブにする
					goZmKeyRoseInPenkiGround.SetActive( false );
				}
				else
				{
					// The key rose is hidden while iGimmickNo45 is 1 to 3, meaning after it was
					// taken. It is shown for any other value, including the 0 PlayerPrefs gives
					// for an unset key.
					goZmKeyRoseInPenkiGround.SetActive( true );	
				}
				break;
				
			case "WhiteRosePoint":
				goZmRosePoint.SetActive( true );

				//PlayerPrefsが１か２であるかどうか
				if ( PlayerPrefs.GetInt("iGimmickNo46") == 1 || PlayerPrefs.GetInt("iGimmickNo46") == 2 )
				{
					//バラと紐のパーホレーションアニメーション時の、パーホレーション画像を軽くするために非アクティブにする
					goZmWhiteRoseInGarden.SetActive( false );	
				}
				else
				{
					goZmWhiteRoseInGarden.SetActive( true );	
				}
				
				if ( PlayerPrefs.GetInt("iGalleryNo04") == 1 )
				{
					// The gallery trump point hides once iGalleryNo04 is 1, which itemGet sets
					// when the card is taken.
					goZmGalleryTrumpInGarden.SetActive( false );	
				}
				else
				{
					goZmGalleryTrumpInGarden.SetActive( true );
				}					
				break;
		}
	}
	
	//ダブルズームスタートボタンクリック
	private void zoomDoubleStartClick( string[] argumentArr )
	{ 
		//ズーム効果音
		audio.PlayOneShot( bgmZoom );

		int itemNo = int.Parse( argumentArr[0] );
		string zoomType = argumentArr[1];		
	
		//共通のアイテムズームスタート関数
		this.baseZoomStartClick( zoomType, itemNo );

		switch( zoomType )
		{
			//ギャラリートランプ
			case "GalleryTrump":
				// This is a second-level zoom: the zoom-out button is retargeted to
				// zoomDoubleEndClick so going back lands on the first zoom, not the panel.
				goZmBg2.SetActive( true );
				goZmGalleryTrump.SetActive( true );
				goTextAll.SetActive( true );
				goTextBase.SetActive( true );
				goText.SetActive( true );
				uisText.spriteName = "GalleryGetText_Trump";

				goTextTap.SetActive( false );
				gbmFooterZmOutBtn.functionName = "zoomDoubleEndClick";
				gbmFooterZmOutBtn.strArgument = "GalleryTrump";
				gbmFooterZmOutBtn.arrFlg = true;
				break;

			//ズーム　キーローズ
			case "KeyRose":
				goZmBg2.SetActive ( true );
				goZmItemBase.SetActive ( true );
				// The loaded prefab is kept in a field so zoomDoubleEndClick can Destroy it on the
				// way back.
				goZmItemKeyRose = Instantiate( Resources.Load("Prefabs/ZmItems/Item_ZmKeyRose") ) as GameObject;
		    	this.instantZmItemStateChange( goZmItemKeyRose );
				goZmItemKeyRose.GetComponent<BoxCollider>().enabled = true;
				uisText.spriteName = "TextItem_KeyRosePenki";

				goTextTap.SetActive( false );
				faceChange( 6 );
				
				gbmFooterZmOutBtn.functionName = "zoomDoubleEndClick";
				break;
				
			//ズーム　ホワイトローズ
			case "WhiteRose":
				goZmBg2.SetActive ( true );
				goZmItemBase.SetActive ( true );
				goZmItemWhiteRose = Instantiate( Resources.Load("Prefabs/ZmItems/Item_ZmWhiteRose") ) as GameObject;
			    this.instantZmItemStateChange( goZmItemWhiteRose );
				goZmItemWhiteRose.GetComponent<BoxCollider>().enabled = true;
				uisText.spriteName = "TextItem_WhiteRose";
					
				goTextTap.SetActive( false );
				faceChange( 2 );
				
				gbmFooterZmOutBtn.functionName = "zoomDoubleEndClick";
				break;
		}
	}
		

	//ズームエンドボタンクリック
	private void zoomEndClick( string[] argumentArr )
	{ 
		//ズーム効果音
		audio.PlayOneShot( bgmCancel );

		int itemNo = int.Parse( argumentArr[0] );
		string zoomType = argumentArr[1];
		
		//アイテム用背景を変更
		chgItemChoiceBg( false, itemNo );
		
		//共通のアイテムズームエンド関数
		this.baseZoomEndClick( zoomType, itemNo );
		
		//全ズーム上位パネルの非アクティブ
		this.zmObjAllNoneActive();

		commentCler();
		
		charTextReset();
	}	
		
	//ダブルズームエンドイベント
	private void zoomDoubleEndClick( string[] argumentArr )
	{
		//ズーム効果音
		audio.PlayOneShot( bgmCancel );

		
		int itemNo = int.Parse( argumentArr[0] );
		string zoomType = argumentArr[1];

		switch( zoomType )
		{
			//ギャラリートランプ
			case "GalleryTrump":
				goZmBg2.SetActive( false );
				goZmGalleryTrump.SetActive( false );
				commentCler();
				
				// Each case points the zoom-out button back at zoomEndClick. KeyRose and WhiteRose
				// also store the item number and zoom type it will receive.
				gbmFooterZmOutBtn.functionName = "zoomEndClick";
				break;
			
			//キーローズ
			case "KeyRose":
				goZmBg2.SetActive ( false );
		    	goZmItemBase.SetActive ( false );
				Destroy( goZmItemKeyRose );
				charTextReset();

				gbmFooterZmOutBtn.functionName = "zoomEndClick";
				gbmFooterZmOutBtn.intArgument = itemNo;
		    	// Going back from the key rose returns to the paint-ground zoom.
		    	gbmFooterZmOutBtn.strArgument = "PenkiGround";
				break;
				
			//ホワイトローズ
			case "WhiteRose":
				goZmBg2.SetActive ( false );
		    	goZmItemBase.SetActive ( false );
				Destroy( goZmItemWhiteRose );	
				charTextReset();

				gbmFooterZmOutBtn.functionName = "zoomEndClick";
				gbmFooterZmOutBtn.intArgument = itemNo;
		    	gbmFooterZmOutBtn.strArgument = "WhiteRose";
				
				break;
		}
	}
	
	//アイテム入手
	private void itemGet( string itemType )
	{
		//コメントを取り除く
		charTextReset();
	
		//共通のアイテムの入手完了
		this.baseZoomEndItemGet();
		
		// Gallery cards use number 0 and the card sound, while other items take the slot returned
		// by itemGetNo.
		int itemNoView5;			
		
		//アイテムの種類で処理を分ける
		if ( itemType == "GalleryTrump" )
		{
			//アイテム番号をギャラリー用番号にセット
			itemNoView5 = 0;
			
			//カード取得の効果音再生
			audio.PlayOneShot( bgmCard );
		}
		else
		{
			//アイテム番号をセット
			itemNoView5 = this.itemGetNo();
			//アイテム取得の効果音再生
			audio.PlayOneShot( bgmItemGet );
		}
		
		//共通のアイテム入手イベント
		baseItemGet( itemNoView5, itemType );
		
		if ( itemType == "GalleryTrump" )
		{		
			//PlayerPrefsをセット
			PlayerPrefs.SetInt("iGalleryNo04", 1);
			// Logs the stored value right after writing it.
			Debug.Log( "PlayerPrefs.GetInt(iGalleryNo04): " + PlayerPrefs.GetInt("iGalleryNo04") );
					
			//ギャラリーで使用するSP取得用のパーホレーションギミック
			goZmGalleryTrump.SetActive( false );
			
			//ガーデン上のアイテム取得中ポイントも非アクティブ
			goZmGalleryTrumpInGarden.SetActive( false );
		}
		//アイテムが「キーローズ」の場合
		else if ( itemType == "KeyRose" )
		{
			//アイテムをPlayerPrefsにセットし、アイコンの画像にPlayerPrefsの画像名を入れ込む
			this.setPPItemIcon( itemNoView5, itemType );

			//PlayerPrefsをセット
			PlayerPrefs.SetInt("iGimmickNo45", 1);
			
			//バケツポジションに戻る
			this.zoomStartClick( new string[] { "0", "PenkiGround" } );
			
			// The icon is built from a Resources prefab under ParrentItemIconObj, and its button
			// is set to call itemChoiceOn. zoomStartClick above has already hidden the key rose,
			// because iGimmickNo45 is now 1.
			goIconKeyRose = Instantiate( Resources.Load("Prefabs/ItemIcon/IconKeyRose") ) as GameObject;
			goIconKeyRose.transform.parent = ParrentItemIconObj.transform;		
			gbmIconKeyRose = goIconKeyRose.GetComponent<GameButtonManager>();
			
			//アイコンのポジション位置
			itemIconPosition( this.goIconKeyRose, itemNoView5 );

			//アイコンのタップ先の変更
			itemIconGbmChange( this.gbmIconKeyRose, itemNoView5, itemType, "itemChoiceOn" );

			//バケツアイテムギミック非表示
			goZmKeyRoseInPenkiGround.SetActive( false );
					
		}
		//アイテムが「ホワイトローズ」の場合
		else if ( itemType == "WhiteRose" )
		{
			//アイテムをPlayerPrefsにセットし、アイコンの画像にPlayerPrefsの画像名を入れ込む
			this.setPPItemIcon( itemNoView5, itemType );

			//PlayerPrefsをセット
			PlayerPrefs.SetInt("iGimmickNo46", 1);
			
			//アイテムを得たらローズポイントポジションに戻す
			this.zoomStartClick( new string[] { "0", "WhiteRosePoint" } );
			
			// The white rose icon is wired the same way. The white rose is also hidden in the zoom
			// and on the cut view, matching what those panels draw once iGimmickNo46 is 1.
			goIconWhiteRose = Instantiate( Resources.Load("Prefabs/ItemIcon/IconWhiteRose") ) as GameObject;
			goIconWhiteRose.transform.parent = ParrentItemIconObj.transform;		
			gbmIconWhiteRose = goIconWhiteRose.GetComponent<GameButtonManager>();
			
			//アイコンのポジション位置
			itemIconPosition( this.goIconWhiteRose, itemNoView5 );

			//アイコンのタップ先の変更
			itemIconGbmChange( this.gbmIconWhiteRose, itemNoView5, itemType, "itemChoiceOn" );

			//ホワイトローズのアイテムギミック非表示
			goZmWhiteRoseInGarden.SetActive( false );
			
			//花園カットビューの白バラギミック
			goRoseWhiteInGarden.SetActive( false );		
		}
		else if ( itemType == "StepLadder" )
		{
			//アイテムをPlayerPrefsにセットし、アイコンの画像にPlayerPrefsの画像名を入れ込む
			this.setPPItemIcon( itemNoView5, itemType );
			
			goIconStepLadder = Instantiate( Resources.Load("Prefabs/ItemIcon/IconStepLadder") ) as GameObject;
			goIconStepLadder.transform.parent = ParrentItemIconObj.transform;		
			gbmIconStepLadder = goIconStepLadder.GetComponent<GameButtonManager>();
					
			// Trace: with the ladder placed by rose 1 (56 = 2), picking it up sets 49 to 3 and
			// shows the second icon sprite. 56 then goes to 0, and ladderUse later writes 2 back
			// from 49.
			GameObject goStepLadderImg = goIconStepLadder.transform.FindChild("Img").gameObject;

			//「はしご」を花園カットビューに設置し、手に持っていない状態で花園ビューに戻った場合
			if ( PlayerPrefs.GetInt("iGimmickNo56") == 2 || PlayerPrefs.GetInt("iGimmickNo56") == 4 )
			{
			    goStepLadderImg.GetComponent<UISprite>().spriteName = "itemIcon_stepladder2";
				PlayerPrefs.SetInt("iGimmickNo49", 3);
			}
					
			//「はしご」を花園ビューに設置し、手に持っていない状態で花園ビューに戻った場合		
			else if ( PlayerPrefs.GetInt("iGimmickNo56") == 1 || PlayerPrefs.GetInt("iGimmickNo56") == 3 )
			{
				goStepLadderImg.GetComponent<UISprite>().spriteName = "itemIcon_stepladder";
				PlayerPrefs.SetInt("iGimmickNo49", 1);
			}
						
			//アイコンのポジション位置
			itemIconPosition( this.goIconStepLadder, itemNoView5 );

			//アイコンのタップ先の変更
			itemIconGbmChange( this.gbmIconStepLadder, itemNoView5, itemType, "itemChoiceOn" );
			
			// Once carried, the ladder leaves the panel, iGimmickNo31 is set to 1 and iGimmickNo56
			// is cleared, so view 11 draws no ladder until it is used again.
			goStepLadder.SetActive( false );
			
			PlayerPrefs.SetInt("iGimmickNo31", 1);
			
			//はしごギミックのトグル
			PlayerPrefs.SetInt("iGimmickNo56", 0);
			
		}
	}
	
	//全ズーム上位パネルの非アクティブ
	private void zmObjAllNoneActive()
	{
		//ズームパネル非アクティブ
		goPanelZoom.SetActive( false );
		// bIsZoom is cleared together with the zoom panel, and every instantiated zoom item is
		// removed.
		bIsZoom = false;
		
		goZmPenkiGround.SetActive( false );
		goZmRosePoint.SetActive( false );
		
		//全ズームのアイテムを削除
		this.destroyAllZmItem();		
	}
}
