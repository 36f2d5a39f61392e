/*
 * Runs a 30-second on-screen countdown whose state is shared through GameinfoScript: CountNo holds
 * the digit shown, bCountDownFlg decides whether time advances, and bGbMngFlg is cleared when zero
 * is reached. Start resumes from the stored CountNo by turning it back into elapsed seconds.
 * Update adds frame time and redraws the digit every frame. One second after zero, the countdown
 * stops itself, records a bad ending in PlayerPrefs, shows a red overlay and then loads the
 * bad-ending scene.
 */
using UnityEngine;
using System.Collections;

public class CountDown : GameManager
{
	/// <summary>
	/// Elapsed seconds since the countdown began, running from 0 up to 31; the digit shown is 30
	/// minus its whole part.
	/// </summary>
	private float value;
	/// <summary>
	/// Overlay created by WaitForBadEnd; only a reference is kept, and nothing here destroys it.
	/// </summary>
	private GameObject goRedPanel;
	
	// ------------------------------
	// 初期化処理
	// ------------------------------
	private void Awake()
	{
	}
	
	// ------------------------------
	// 開始処理
	// ------------------------------
	private void Start()
	{
		// Shows the stored digit at once, so a scene that resumes mid-countdown has the right
		// number before the first Update runs.
		transform.gameObject.GetComponent<UISprite>().spriteName = "numberCD" + GameinfoScript.CountNo;
		// Turns the remaining count back into elapsed time. For example, CountNo 12 gives value
		// 18, which countDownSecond maps back to 12 in the band from 18 to 19. CountNo 30 gives
		// value 0, which no band matches, so the sprite set above stays until time advances.
		value = 30 - GameinfoScript.CountNo;
	}
	
	// ------------------------------
	// フレーム毎の更新処理
	// ------------------------------
	private void Update()
	{
		// Time accumulates only while the shared flag is set, so clearing the flag elsewhere
		// pauses the countdown without resetting it.
		if (GameinfoScript.bCountDownFlg == true)
		{
			value += Time.deltaTime;
		}
		
		// Runs every frame even while paused, rewriting the same sprite and CountNo each time.
		countDownSecond();
	}
	
	
	// ------------------------------
	// カウントダウン
	// ------------------------------
	private void countDownSecond()
	{
		// Each one-second band of value maps to one digit, CountNo = 30 - floor(value); value 12.4
		// falls in the band from 12 to 13 and shows 18. The bands do not overlap, so at most one
		// branch fires per call, and the first band leaves out exactly 0.
		if(value > 0 && value < 1)
		{
			gameObject.GetComponent<UISprite>().spriteName = "numberCD30";
			GameinfoScript.CountNo = 30;
		}
		if(value >= 1 && value < 2)
		{
			gameObject.GetComponent<UISprite>().spriteName = "numberCD29";
			GameinfoScript.CountNo = 29;
		}
		if(value >= 2 && value < 3)
		{
			gameObject.GetComponent<UISprite>().spriteName = "numberCD28";
			GameinfoScript.CountNo = 28;
		}
		if(value >= 3 && value < 4)
		{
			gameObject.GetComponent<UISprite>().spriteName = "numberCD27";
			GameinfoScript.CountNo = 27;
		}
		if(value >= 4 && value < 5)
		{
			gameObject.GetComponent<UISprite>().spriteName = "numberCD26";
			GameinfoScript.CountNo = 26;
		}
		if(value >= 5 && value < 6)
		{
			gameObject.GetComponent<UISprite>().spriteName = "numberCD25";
			GameinfoScript.CountNo = 25;
		}
		if(value >= 6 && value < 7)
		{
			gameObject.GetComponent<UISprite>().spriteName = "numberCD24";
			GameinfoScript.CountNo = 24;
		}
		if(value >= 7 && value < 8)
		{
			gameObject.GetComponent<UISprite>().spriteName = "numberCD23";
			GameinfoScript.CountNo = 23;
		}
		if(value >= 8 && value < 9)
		{
			gameObject.GetComponent<UISprite>().spriteName = "numberCD22";
			GameinfoScript.CountNo = 22;
		}
		if(value >= 9 && value < 10)
		{
			gameObject.GetComponent<UISprite>().spriteName = "numberCD21";
			GameinfoScript.CountNo = 21;
		}
		if(value >= 10 && value < 11)
		{
			gameObject.GetComponent<UISprite>().spriteName = "numberCD20";
			GameinfoScript.CountNo = 20;
		}
		if(value >= 11 && value < 12)
		{
			gameObject.GetComponent<UISprite>().spriteName = "numberCD19";
			GameinfoScript.CountNo = 19;
		}
		if(value >= 12 && value < 13)
		{
			gameObject.GetComponent<UISprite>().spriteName = "numberCD18";
			GameinfoScript.CountNo = 18;
		}
		if(value >= 13 && value < 14)
		{
			gameObject.GetComponent<UISprite>().spriteName = "numberCD17";
			GameinfoScript.CountNo = 17;
		}
		if(value >= 14 && value < 15)
		{
			gameObject.GetComponent<UISprite>().spriteName = "numberCD16";
			GameinfoScript.CountNo = 16;
		}
		if(value >= 15 && value < 16)
		{
			gameObject.GetComponent<UISprite>().spriteName = "numberCD15";
			GameinfoScript.CountNo = 15;
		}
		if(value >= 16 && value < 17)
		{
			gameObject.GetComponent<UISprite>().spriteName = "numberCD14";
			GameinfoScript.CountNo = 14;
		}
		if(value >= 17 && value < 18)
		{
			gameObject.GetComponent<UISprite>().spriteName = "numberCD13";
			GameinfoScript.CountNo = 13;
		}
		if(value >= 18 && value < 19)
		{
			gameObject.GetComponent<UISprite>().spriteName = "numberCD12";
			GameinfoScript.CountNo = 12;
		}
		if(value >= 19 && value < 20)
		{
			gameObject.GetComponent<UISprite>().spriteName = "numberCD11";
			GameinfoScript.CountNo = 11;
		}
		if(value >= 20 && value < 21)
		{
			gameObject.GetComponent<UISprite>().spriteName = "numberCD10";
			GameinfoScript.CountNo = 10;
		}
		if(value >= 21 && value < 22)
		{
			gameObject.GetComponent<UISprite>().spriteName = "numberCD9";
			GameinfoScript.CountNo = 9;
		}
		if(value >= 22 && value < 23)
		{
			gameObject.GetComponent<UISprite>().spriteName = "numberCD8";
			GameinfoScript.CountNo = 8;
		}
		if(value >= 23 && value < 24)
		{
			gameObject.GetComponent<UISprite>().spriteName = "numberCD7";
			GameinfoScript.CountNo = 7;
		}
		if(value >= 24 && value < 25)
		{
			gameObject.GetComponent<UISprite>().spriteName = "numberCD6";
			GameinfoScript.CountNo = 6;
		}
		if(value >= 25 && value < 26)
		{
			gameObject.GetComponent<UISprite>().spriteName = "numberCD5";
			GameinfoScript.CountNo = 5;
		}
		if(value >= 26 && value < 27)
		{
			gameObject.GetComponent<UISprite>().spriteName = "numberCD4";
			GameinfoScript.CountNo = 4;
		}
		if(value >= 27 && value < 28)
		{
			gameObject.GetComponent<UISprite>().spriteName = "numberCD3";
			GameinfoScript.CountNo = 3;
		}
		if(value >= 28 && value < 29)
		{
			gameObject.GetComponent<UISprite>().spriteName = "numberCD2";
			GameinfoScript.CountNo = 2;
		}
		if(value >= 29 && value < 30)
		{
			gameObject.GetComponent<UISprite>().spriteName = "numberCD1";
			GameinfoScript.CountNo = 1;
		}
		if(value >= 30 && value < 31)
		{
			// Zero stays on screen for one more second before the end handling below; the global
			// manager flag is cleared on every frame spent in this band.
			gameObject.GetComponent<UISprite>().spriteName = "numberCD0";
			GameinfoScript.CountNo = 0;
			GameinfoScript.bGbMngFlg = false;	// グローバルマネージャ更新の停止
		}

		// 終了処理
		if(value >= 31)
		{
			// Setting value to 0 and clearing the flag keeps value outside every band, so this
			// block, the save and the coroutine start run once rather than every frame.
			value = 0;
			GameinfoScript.bCountDownFlg = false;	// カウントダウンの停止
			
			// エンディングが見つからなかったのでBAD END
			PlayerPrefs.SetInt("iBadEnd", 1);
			StartCoroutine(WaitForBadEnd());
		}
	}
	
	/// <summary>
	/// Builds the game-over overlay, waits, then changes scene; it is started from countDownSecond
	/// after iBadEnd has been saved.
	/// </summary>
	private IEnumerator WaitForBadEnd()
	{
		// ゲームオーバー演出処理
		goRedPanel = Instantiate(Resources.Load("Prefabs/LastRed")) as GameObject;
		// Parents the overlay under goPanel, so the local position and scale below are measured in
		// that panel's space.
		goRedPanel.transform.parent = goPanel.transform;
		goRedPanel.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
		goRedPanel.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
		// A high NGUI depth draws the red sprite above the other widgets in the panel.
		goRedPanel.GetComponent<UISprite>().depth = 5000;
		
		// Keeps the red screen up for three seconds before the scene change.
		yield return new WaitForSeconds(3);
		
		Application.LoadLevel("BadEndScene");
	}
}
