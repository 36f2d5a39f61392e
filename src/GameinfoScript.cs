using UnityEngine;

/// <summary>
/// Game state shared across scenes: static fields keep their values through scene loads.
/// </summary>
public class GameinfoScript
{
	// タップの受付可否
	public static bool bGbMngFlg = true;
	// カウントダウンの残り秒数
	public static int CountNo = 30;
	// カウントダウン中
	public static bool bCountDownFlg = false;
	// タイトルでつづきからを押した
	public static bool bTitleContinueFlg = false;

	/// <summary>
	/// 0 until the first room's help has been shown by itself; the flag is kept in PlayerPrefs and
	/// marked when it is read, so the help comes by itself once.
	/// </summary>
	public static int getAhelpShowFlg()
	{
		int iAhelpShowFlg = PlayerPrefs.GetInt("iAhelpShowFlg");
		PlayerPrefs.SetInt("iAhelpShowFlg", 1);
		return iAhelpShowFlg;
	}
}
