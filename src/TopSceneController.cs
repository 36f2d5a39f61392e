/*
 * Drives the title screen. Awake caches child objects of goMainPanel and raises the shared
 * GameinfoScript.bGbMngFlg. Start greys out and disables Continue when saved PlayerPrefs show no
 * progress. pushButton runs a coroutine that plays a one-second scale tween on the pressed button,
 * lowering bGbMngFlg while it runs. When the tween ends, the coroutine loads a scene chosen from
 * saved end and view keys, or shows an alert. Helper methods open and close a help prefab, toggle
 * the alert, and wipe saved data.
 */
using UnityEngine;
using System.Collections;

public class TopSceneController : MonoBehaviour {
	public GameObject goMainPanel;

	private GameObject goTitleLogo;
	private GameObject goBtnStart;
	private GameObject goBtnContinue;
	private GameObject HelpPanel;
	private GameObject goAlertPanel;
	private GameObject goBlack;
	private int iViewNo;


	void Awake() {
		// FindChild returns null for a missing path, so reading .gameObject on it throws here if
		// the panel's hierarchy lacks any of these children.
		goBlack = goMainPanel.transform.FindChild("Black").gameObject;
		goTitleLogo = goMainPanel.transform.FindChild("TitleLogo").gameObject;
		goBtnStart = goMainPanel.transform.FindChild("Buttons/Start").gameObject;
		goBtnContinue = goMainPanel.transform.FindChild("Buttons/Continue").gameObject;
		goAlertPanel = goMainPanel.transform.FindChild("alertMsg").gameObject;
		GameinfoScript.bGbMngFlg = true;
	}

	// Use this for initialization
	void Start () {
		AndroidJavaClass WallPlugin = new AndroidJavaClass("com.amoad.amoadsdk.unity.WallPlugin");
		AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject activity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
		bool isFirstOnToday = WallPlugin.CallStatic<bool>("isFirstOnToday",activity);


		goBlack.SetActive(true);
		goTitleLogo.SetActive(true);
		goAlertPanel.SetActive(false);

		goBtnContinue.GetComponent<BoxCollider>().enabled = true;
		// PlayerPrefs.GetInt returns 0 for a missing key, so a first run with no save disables
		// Continue. The same condition in WaitForButton decides whether Start begins fresh or
		// shows the alert.
		if (PlayerPrefs.GetInt("iGimmickNo1")==0 || PlayerPrefs.GetInt("iTrueEnd")==2 || PlayerPrefs.GetInt("iUraEnd")==2){
			goBtnContinue.GetComponent<BoxCollider>().enabled = false;
			goBtnContinue.GetComponent<UIWidget>().color = new Color32(100,100,100,255);
		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void pushButton(string btnType){
		// Only "start" and "continue" are handled; any other string still runs the coroutine,
		// which lowers bGbMngFlg and matches no case.
		StartCoroutine(WaitForButton(btnType));
	}


	private IEnumerator WaitForButton(string btnType) {
		// Stays false for the whole one-second tween and is raised again in each handled branch
		// before any scene load.
		GameinfoScript.bGbMngFlg = false;
		switch (btnType) {
			case "start":
				goBtnStart.GetComponent<TweenScale>().enabled = true;
				yield return new WaitForSeconds(1.0f);
				goBtnStart.GetComponent<TweenScale>().enabled = false;
				// Stopping the tween partway leaves a partial scale, so the button is snapped back
				// to 1.
				goBtnStart.transform.localScale = new Vector3(1.0f,1.0f,1.0f);
				GameinfoScript.bGbMngFlg = true;
				if (PlayerPrefs.GetInt("iGimmickNo1")==0 || PlayerPrefs.GetInt("iTrueEnd")==2 || PlayerPrefs.GetInt("iUraEnd")==2){
					// With no progress or a finished ending, the save is reset and the opening
					// plays. Otherwise an existing save would be overwritten, so the alert is
					// shown instead. startGameSetZero repeats this reset-and-load.
					DebugDataSet.setAllZeroAnotherGallery();
					Application.LoadLevel("OpenningScene");
				}else{
					setAlert();
				}
				
				break;
			case "continue":
				goBtnContinue.GetComponent<TweenScale>().enabled = true;
				yield return new WaitForSeconds(1.0f);
				goBtnContinue.GetComponent<TweenScale>().enabled = false;
				goBtnContinue.transform.localScale = new Vector3(1.0f,1.0f,1.0f);
				GameinfoScript.bGbMngFlg = true;
				// Checked in order, so the first key equal to 1 wins. For example, iTrueEnd=1
				// together with iBadEnd=1 loads TrueEndScene.
				if (PlayerPrefs.GetInt("iTrueEnd")==1){
					Application.LoadLevel("TrueEndScene");
				}else if (PlayerPrefs.GetInt("iUraEnd")==1){
					Application.LoadLevel("UraEndScene");
				}else if (PlayerPrefs.GetInt("iBadEnd")==1){
					Application.LoadLevel("BadEndScene");
				}else if (PlayerPrefs.GetInt("iBadEnd")==2 || PlayerPrefs.GetInt("iGimmickNo58")==2){
					DebugDataSet.setBadEndContinue();
					// Forcing view 1 makes continueGame load MainScene1.
					PlayerPrefs.SetInt("iNowViewNo", 1);
					continueGame();
				}else{
					continueGame();
				}
				break;
		}
	}//end WaitForButton

	void moreAppMove(){
		//更にアプリなら
		AndroidJavaClass WallPlugin = new AndroidJavaClass("com.amoad.amoadsdk.unity.WallPlugin");
		AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject activity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
		WallPlugin.CallStatic("showWall",activity);
	}//end moreAppMove

	//ヘルプパネルを表示
	public void showHelp(){
		// Each call creates a new panel and overwrites HelpPanel, so closeHelp destroys only the
		// most recent one.
		HelpPanel = Instantiate(Resources.Load("Prefabs/HelpPanel")) as GameObject;

		HelpPanel.transform.parent = goMainPanel.transform;
		HelpPanel.transform.localPosition = new Vector3(1.0f,0f,0f);
		HelpPanel.transform.localScale = new Vector3(0.715f,0.715f,0.715f);

	}
		//ヘルプパネルを消去
	public void closeHelp(){
		Destroy(HelpPanel);

	}

	//続きを読み込み
	void continueGame(){
		// Views map to scenes in ranges. For example, 9 loads MainScene4 and 13 loads MainScene6.
		// A value outside 0–15 loads nothing, but bTitleContinueFlg is still set.
		iViewNo = PlayerPrefs.GetInt("iNowViewNo");
		GameinfoScript.bTitleContinueFlg = true;
		switch (iViewNo) {
			case 0: Application.LoadLevel("OpenningScene");	break;
			case 1:
			case 2:
			case 3: Application.LoadLevel("MainScene1");	break;
			case 4:
			case 5:
			case 6: Application.LoadLevel("MainScene2");	break;
			case 7: Application.LoadLevel("MainScene3");	break;
			case 8:
			case 9:
			case 10: Application.LoadLevel("MainScene4");	break;
			case 11:
			case 12: Application.LoadLevel("MainScene5");	break;
			case 13:
			case 14:
			case 15: Application.LoadLevel("MainScene6");	break;

		}
	}

	//アラートメッセージ表示
	void setAlert(){
		goAlertPanel.SetActive(true);
	}

	//アラートメッセージキャンセル
	void cancelAlert(){
		goAlertPanel.SetActive(false);
	}
	void startGameSetZero(){
		DebugDataSet.setAllZeroAnotherGallery();
		Application.LoadLevel("OpenningScene");
	}

	//データ初期化
	void resetdataset(){
		// Calls setAllZeroData, not the setAllZeroAnotherGallery reset used when starting a new
		// game.
		DebugDataSet.setAllZeroData();
	}


}//TopSceneController
