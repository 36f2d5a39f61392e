/*
 * Holds save data in public fields and mirrors part of it in PlayerPrefs: the unlocked room
 * number, the last room and view looked at, and six named item slots, alongside puzzle-clear
 * flags. Awake loads the item slots and view data, so other scripts can read the fields. The set
 * methods write back to PlayerPrefs, and some of them also update the field. DataAllDelete wipes
 * every PlayerPrefs key.
 */
using UnityEngine;

// ------------------------------
// データ記録管理用クラス
// ------------------------------
public class DataMng : MonoBehaviour
{
	// ギミックの達成フラグ
	[HideInInspector]
	public int iGimmickClear1_1 = 0;	// 図工室左側の壁
	[HideInInspector]
	public int iGimmickClear1_2 = 0;	// 図工室正面の壁
	[HideInInspector]
	public int iGimmickClear1_3 = 0;	// 図工室右側の壁
	
	/// <summary>
	/// Loaded in Awake and written by setOpenRoomNo.
	/// </summary>
	[HideInInspector]
	public int iOpenRoomNo = 0;			// 解放済み部屋NO
	
	// アイテムセット呼出用変数
	[HideInInspector]
	public string strItemSet1 = string.Empty;
	[HideInInspector]
	public string strItemSet2 = string.Empty;
	[HideInInspector]
	public string strItemSet3 = string.Empty;
	[HideInInspector]
	public string strItemSet4 = string.Empty;
	[HideInInspector]
	public string strItemSet5 = string.Empty;
	[HideInInspector]
	public string strItemSet6 = string.Empty;
	
	/// <summary>
	/// These defaults of 1 are replaced during Awake; PlayerPrefs.GetInt returns 0 for a key never
	/// saved, so a first run reads 0 into both fields.
	/// </summary>
	[HideInInspector]
	public int iLastRoomNo = 1;			// 最後に見ていた部屋NO
	[HideInInspector]
	public int iLastViewNo = 1;			// 最後に見ていたビューNO

	// ------------------------------
	// 初期化処理
	// ------------------------------
	private void Awake()
	{
		// Loading in Awake fills the fields before other scripts' Start methods read them.
		getPPItemSet();
		getLastViewData();
	}

	// ------------------------------
	// 開始処理
	// ------------------------------
	private void Start()
	{
	}
	
	// ------------------------------
	// ゲーム全体処理
	// ------------------------------
	private void Update()
	{
	}
	
	// ------------------------------
	// PlayerPrefsのデータオールデリート
	// ------------------------------
	public void DataAllDelete()
	{
		// Removes every key, including ones other scripts write, such as iBadEnd; the public
		// fields keep their current values until the get methods run again.
		PlayerPrefs.DeleteAll();
	}
	
	// ------------------------------
	// 最後に見ていたビューの情報更新
	// ------------------------------
	public void getLastViewData()
	{
		iOpenRoomNo = PlayerPrefs.GetInt("iOpenRoomNo");
		iLastRoomNo = PlayerPrefs.GetInt("iLastRoomNo");
		iLastViewNo = PlayerPrefs.GetInt("iLastViewNo");
	}
	
	// ------------------------------
	// 最後に見ていたビューの情報保存
	// ------------------------------
	public void setLastViewData()
	{
		// The room number is written only when it differs from the stored one, while the view
		// number is written on every call.
		if(iLastRoomNo != PlayerPrefs.GetInt("iLastRoomNo"))
		{
			PlayerPrefs.SetInt("iLastRoomNo", iLastRoomNo);
		}
		PlayerPrefs.SetInt("iLastViewNo", iLastViewNo);
	}
	
	// ------------------------------
	// 解放済みの部屋NOの保存
	// ------------------------------
	public void setOpenRoomNo(int iNo)
	{
		iOpenRoomNo = iNo;
		PlayerPrefs.SetInt("iOpenRoomNo", iOpenRoomNo);
	}
	
	// ------------------------------
	// PlayerPrefsアイテム情報の取得
	// ------------------------------
	public void getPPItemSet()
	{
		strItemSet1 = PlayerPrefs.GetString("strItemSet1");
		strItemSet2 = PlayerPrefs.GetString("strItemSet2");
		strItemSet3 = PlayerPrefs.GetString("strItemSet3");
		strItemSet4 = PlayerPrefs.GetString("strItemSet4");
		strItemSet5 = PlayerPrefs.GetString("strItemSet5");
		strItemSet6 = PlayerPrefs.GetString("strItemSet6");
	}
	
	// ------------------------------
	// PlayerPrefsアイテム情報の保存
	// ------------------------------
	public void setPPItemSet(int iItemNo = 0, string strItemName = "")
	{
		// 0 is the default argument and names no slot, so nothing is written.
		if(iItemNo == 0)
		{
			return;
		}

		// Only the PlayerPrefs entry changes; the matching strItemSet field keeps its old value
		// until getPPItemSet runs again. Numbers outside 1 to 6 fall to default and are ignored.
		switch(iItemNo)
		{
		case 1:
			PlayerPrefs.SetString("strItemSet1", strItemName);
			break;
		case 2:
			PlayerPrefs.SetString("strItemSet2", strItemName);
			break;
		case 3:
			PlayerPrefs.SetString("strItemSet3", strItemName);
			break;
		case 4:
			PlayerPrefs.SetString("strItemSet4", strItemName);
			break;
		case 5:
			PlayerPrefs.SetString("strItemSet5", strItemName);
			break;
		case 6:
			PlayerPrefs.SetString("strItemSet6", strItemName);
			break;
		default:
			break;
		}
	}
}
