using UnityEngine;

/// <summary>
/// Bad ending, loaded when the countdown runs out: records itself so that the title's continue
/// takes the bad-end route and the gallery holds card 7, then goes back to the title.
/// </summary>
public class BadEndMng : MonoBehaviour 
{
	void Awake()
	{
		// CountDown leaves taps blocked, so they are allowed again here.
		GameinfoScript.bGbMngFlg = true;
		PlayerPrefs.SetInt("iBadEnd",2);
		PlayerPrefs.SetInt("iGalleryNo07",1);
	}

	private void toTitle()
	{
		Application.LoadLevel("TopScene");
	}
}
