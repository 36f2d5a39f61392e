/*
 * Writes fixed values into Unity PlayerPrefs keys for the three ending flags, hint progress, six
 * item slots, sixty-one gimmick states and ten gallery entries, and sets two fields on
 * GameinfoScript. There are four static presets, and they differ in which keys they touch and what
 * they write. setDebugData and setBadEndContinue write the same mixed 0/1/2 gimmick table, while
 * setAllZeroData and setAllZeroAnotherGallery write zero to every gimmick, and only setDebugData
 * and setAllZeroData touch the gallery keys. No method reads a key first, so each call overwrites
 * whatever was saved, and none calls PlayerPrefs.Save, so the writes stay in Unity's preference
 * cache until Unity writes it out.
 */
using UnityEngine;

/// <summary>
/// Although a MonoBehaviour, the class holds no instance state and its Start and Update bodies are
/// empty; every member that does work is static and can be called without the component being in a
/// scene.
/// </summary>
public class DebugDataSet : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Stores itemType as a string under "Item_No" followed by the number, but only for itemNo 1
	/// through 6; for example, itemNo 3 with "A" writes "A" under Item_No3. Any other number, such
	/// as 0 or 7, matches no case, so the call does nothing and gives the caller no sign that the
	/// write was skipped.
	/// </summary>
	public static void testSetPPItemIcon(int itemNo, string itemType) {
		// The six stacked case labels share one body, so the switch works as a range check that
		// limits writes to the same six slot keys the presets below clear.
		switch (itemNo) {
		//アイテム未取得、要因削除（灰色）、要因削除（茶色）
		case 1 :
		case 2 :
		case 3 :
		case 4 :
		case 5 :
		case 6 :
			// Concatenating the int gives an unpadded key such as Item_No6, which matches the
			// spelling the presets use for the item slots.
			PlayerPrefs.SetString ("Item_No" + itemNo, itemType);
			break;
		}
	}
	
	/// <summary>
	/// Has an empty body, so the call at the end of setDebugData changes no state.
	/// </summary>
	public static void testSetPPItemIconData() {

	}

	/// <summary>
	/// Builds a starting save state: it clears the ending flags, sets HintNext to 1, empties the
	/// item slots, writes the mixed gimmick table and zeroes the gallery. The log call runs before
	/// any write, so its message appears even if a later call throws.
	/// </summary>
	public static void setDebugData() {



		//ゲームの進行に必要なセーブデータ初期化
		#region

		Debug.Log("Data set Completed!!!!!");
		// All four presets write 0 to these three ending keys, so none of them leaves an ending
		// recorded.
		PlayerPrefs.SetInt ("iBadEnd", 0);
		PlayerPrefs.SetInt ("iTrueEnd", 0);
		PlayerPrefs.SetInt ("iUraEnd", 0);
		// HintNext gets 1 here but 0 in every other preset, so this is the only method that leaves
		// it nonzero.
		PlayerPrefs.SetInt ("HintNext", 1);

		// These two assignments go to GameinfoScript directly rather than through a PlayerPrefs
		// key in this method; every preset writes the same false and 30.
		GameinfoScript.bCountDownFlg = false;
		GameinfoScript.CountNo = 30;
		PlayerPrefs.SetInt ("iNowViewNo", 0);


		//アイテム取得状況
		PlayerPrefs.SetString ("Item_No1", string.Empty);
		// Empty strings in Item_No1 to Item_No6 are the cleared form of the same six slots that
		// testSetPPItemIcon fills with an item type.
		PlayerPrefs.SetString ("Item_No2", string.Empty);
		PlayerPrefs.SetString ("Item_No3", string.Empty);
		PlayerPrefs.SetString ("Item_No4", string.Empty);
		PlayerPrefs.SetString ("Item_No5", string.Empty);
		PlayerPrefs.SetString ("Item_No6", string.Empty);

		//ギミックの状態を保存
		//玄関ギミック
		PlayerPrefs.SetInt ("iGimmickNo1", 2);
		// Gimmick keys run from iGimmickNo1 to iGimmickNo61 without zero padding, in blocks of ten
		// per section except the last, which holds eleven (51 to 61). This table writes only 0, 1
		// or 2, and setBadEndContinue repeats it entry for entry.
		PlayerPrefs.SetInt ("iGimmickNo2", 1);
		PlayerPrefs.SetInt ("iGimmickNo3", 2);
		PlayerPrefs.SetInt ("iGimmickNo4", 1);
		PlayerPrefs.SetInt ("iGimmickNo5", 1);
		PlayerPrefs.SetInt ("iGimmickNo6", 2);
		PlayerPrefs.SetInt ("iGimmickNo7", 2);	
		PlayerPrefs.SetInt ("iGimmickNo8", 2);
		PlayerPrefs.SetInt ("iGimmickNo9", 1);
		PlayerPrefs.SetInt ("iGimmickNo10", 2);
		
		//リビング
		PlayerPrefs.SetInt ("iGimmickNo11", 1);
		PlayerPrefs.SetInt ("iGimmickNo12", 1);
		PlayerPrefs.SetInt ("iGimmickNo13", 2);
		PlayerPrefs.SetInt ("iGimmickNo14", 2);
		PlayerPrefs.SetInt ("iGimmickNo15", 1);
		PlayerPrefs.SetInt ("iGimmickNo16", 2);
		PlayerPrefs.SetInt ("iGimmickNo17", 2);
		PlayerPrefs.SetInt ("iGimmickNo18", 2);
		PlayerPrefs.SetInt ("iGimmickNo19", 1);
		PlayerPrefs.SetInt ("iGimmickNo20", 1);

		//食卓
		PlayerPrefs.SetInt ("iGimmickNo21", 2);
		PlayerPrefs.SetInt ("iGimmickNo22", 1);
		PlayerPrefs.SetInt ("iGimmickNo23", 1);
		PlayerPrefs.SetInt ("iGimmickNo24", 2);
		PlayerPrefs.SetInt ("iGimmickNo25", 1);
		PlayerPrefs.SetInt ("iGimmickNo26", 1);
		PlayerPrefs.SetInt ("iGimmickNo27", 1);
		PlayerPrefs.SetInt ("iGimmickNo28", 1);
		PlayerPrefs.SetInt ("iGimmickNo29", 1);
		PlayerPrefs.SetInt ("iGimmickNo30", 1);

		//台所
		PlayerPrefs.SetInt ("iGimmickNo31", 0);
		// Number 31 gets 0 here while its neighbours get 1 or 2, and the same holds for 59;
		// setBadEndContinue writes the same two zeros.
		PlayerPrefs.SetInt ("iGimmickNo32", 1);
		PlayerPrefs.SetInt ("iGimmickNo33", 2);
		PlayerPrefs.SetInt ("iGimmickNo34", 1);
		PlayerPrefs.SetInt ("iGimmickNo35", 1);
		PlayerPrefs.SetInt ("iGimmickNo36", 2);
		PlayerPrefs.SetInt ("iGimmickNo37", 2);
		PlayerPrefs.SetInt ("iGimmickNo38", 1);
		PlayerPrefs.SetInt ("iGimmickNo39", 1);
		PlayerPrefs.SetInt ("iGimmickNo40", 1);
		
		//風呂場
		PlayerPrefs.SetInt ("iGimmickNo41", 1);
		PlayerPrefs.SetInt ("iGimmickNo42", 2);
		PlayerPrefs.SetInt ("iGimmickNo43", 2);
		PlayerPrefs.SetInt ("iGimmickNo44", 1);
		PlayerPrefs.SetInt ("iGimmickNo45", 2);
		PlayerPrefs.SetInt ("iGimmickNo46", 2);
		PlayerPrefs.SetInt ("iGimmickNo47", 2);
		PlayerPrefs.SetInt ("iGimmickNo48", 2);
		PlayerPrefs.SetInt ("iGimmickNo49", 2);
		PlayerPrefs.SetInt ("iGimmickNo50", 2);
		
		//姉の部屋
		PlayerPrefs.SetInt ("iGimmickNo51", 1);
		PlayerPrefs.SetInt ("iGimmickNo52", 1);
		PlayerPrefs.SetInt ("iGimmickNo53", 1);
		PlayerPrefs.SetInt ("iGimmickNo54", 1);
		PlayerPrefs.SetInt ("iGimmickNo55", 1);
		PlayerPrefs.SetInt ("iGimmickNo56", 2);
		PlayerPrefs.SetInt ("iGimmickNo57", 1);
		PlayerPrefs.SetInt ("iGimmickNo58", 1);
		PlayerPrefs.SetInt ("iGimmickNo59", 0);
		PlayerPrefs.SetInt ("iGimmickNo60", 1);
		PlayerPrefs.SetInt ("iGimmickNo61", 1);


		//ギャラリー
		PlayerPrefs.SetInt ("iGalleryNo01", 0);
		// Gallery keys use two-digit numbers, iGalleryNo01 to iGalleryNo10, unlike the gimmick and
		// item keys, so a key name built from an int needs zero padding to reach them.
		PlayerPrefs.SetInt ("iGalleryNo02", 0);
		PlayerPrefs.SetInt ("iGalleryNo03", 0);
		PlayerPrefs.SetInt ("iGalleryNo04", 0);
		PlayerPrefs.SetInt ("iGalleryNo05", 0);
		PlayerPrefs.SetInt ("iGalleryNo06", 0);
		PlayerPrefs.SetInt ("iGalleryNo07", 0);
		PlayerPrefs.SetInt ("iGalleryNo08", 0);
		PlayerPrefs.SetInt ("iGalleryNo09", 0);
		PlayerPrefs.SetInt ("iGalleryNo10", 0);
		#endregion

		// Runs after every key above is written, so any write it made to one of those keys would
		// replace this preset's value.
		testSetPPItemIconData ();
		
	}

	/// <summary>
	/// Writes zero or an empty string to every key setDebugData writes, gallery included, and sets
	/// HintNext to 0 instead of 1. Unlike setDebugData, it does not call testSetPPItemIconData.
	/// </summary>
	public static void setAllZeroData() {
		//リセットボタンを押したらでるデータ初期化

		Debug.Log("Data set ALL ResetDATACompleted!!!!!");

		PlayerPrefs.SetInt ("iBadEnd", 0);
		PlayerPrefs.SetInt ("iTrueEnd", 0);
		PlayerPrefs.SetInt ("iUraEnd", 0);
		// The 0 here, against the 1 in setDebugData, is the only difference between the two
		// presets in the hint and ending keys.
		PlayerPrefs.SetInt ("HintNext", 0);

		GameinfoScript.bCountDownFlg = false;
		GameinfoScript.CountNo = 30;
		PlayerPrefs.SetInt ("iNowViewNo", 0);

		PlayerPrefs.SetString ("Item_No1", string.Empty);
		PlayerPrefs.SetString ("Item_No2", string.Empty);
		PlayerPrefs.SetString ("Item_No3", string.Empty);
		PlayerPrefs.SetString ("Item_No4", string.Empty);
		PlayerPrefs.SetString ("Item_No5", string.Empty);
		PlayerPrefs.SetString ("Item_No6", string.Empty);
		
		//ギミックの状態を保存
		//玄関ギミック
		PlayerPrefs.SetInt ("iGimmickNo1", 0);
		PlayerPrefs.SetInt ("iGimmickNo2", 0);
		PlayerPrefs.SetInt ("iGimmickNo3", 0);
		PlayerPrefs.SetInt ("iGimmickNo4", 0);
		PlayerPrefs.SetInt ("iGimmickNo5", 0);
		PlayerPrefs.SetInt ("iGimmickNo6", 0);
		PlayerPrefs.SetInt ("iGimmickNo7", 0);	
		PlayerPrefs.SetInt ("iGimmickNo8", 0);
		PlayerPrefs.SetInt ("iGimmickNo9", 0);
		PlayerPrefs.SetInt ("iGimmickNo10", 0);
		
		//リビング
		PlayerPrefs.SetInt ("iGimmickNo11", 0);
		PlayerPrefs.SetInt ("iGimmickNo12", 0);
		PlayerPrefs.SetInt ("iGimmickNo13", 0);
		PlayerPrefs.SetInt ("iGimmickNo14", 0);
		PlayerPrefs.SetInt ("iGimmickNo15", 0);
		PlayerPrefs.SetInt ("iGimmickNo16", 0);
		PlayerPrefs.SetInt ("iGimmickNo17", 0);
		PlayerPrefs.SetInt ("iGimmickNo18", 0);
		PlayerPrefs.SetInt ("iGimmickNo19", 0);
		PlayerPrefs.SetInt ("iGimmickNo20", 0);
		
		//食卓
		PlayerPrefs.SetInt ("iGimmickNo21", 0);
		PlayerPrefs.SetInt ("iGimmickNo22", 0);
		PlayerPrefs.SetInt ("iGimmickNo23", 0);
		PlayerPrefs.SetInt ("iGimmickNo24", 0);
		PlayerPrefs.SetInt ("iGimmickNo25", 0);
		PlayerPrefs.SetInt ("iGimmickNo26", 0);
		PlayerPrefs.SetInt ("iGimmickNo27", 0);
		PlayerPrefs.SetInt ("iGimmickNo28", 0);
		PlayerPrefs.SetInt ("iGimmickNo29", 0);
		PlayerPrefs.SetInt ("iGimmickNo30", 0);
		
		//台所
		PlayerPrefs.SetInt ("iGimmickNo31", 0);
		PlayerPrefs.SetInt ("iGimmickNo32", 0);
		PlayerPrefs.SetInt ("iGimmickNo33", 0);
		PlayerPrefs.SetInt ("iGimmickNo34", 0);
		PlayerPrefs.SetInt ("iGimmickNo35", 0);
		PlayerPrefs.SetInt ("iGimmickNo36", 0);
		PlayerPrefs.SetInt ("iGimmickNo37", 0);
		PlayerPrefs.SetInt ("iGimmickNo38", 0);
		PlayerPrefs.SetInt ("iGimmickNo39", 0);
		PlayerPrefs.SetInt ("iGimmickNo40", 0);
		
		//風呂場
		PlayerPrefs.SetInt ("iGimmickNo41", 0);
		PlayerPrefs.SetInt ("iGimmickNo42", 0);
		PlayerPrefs.SetInt ("iGimmickNo43", 0);
		PlayerPrefs.SetInt ("iGimmickNo44", 0);
		PlayerPrefs.SetInt ("iGimmickNo45", 0);
		PlayerPrefs.SetInt ("iGimmickNo46", 0);
		PlayerPrefs.SetInt ("iGimmickNo47", 0);
		PlayerPrefs.SetInt ("iGimmickNo48", 0);
		PlayerPrefs.SetInt ("iGimmickNo49", 0);
		PlayerPrefs.SetInt ("iGimmickNo50", 0);
		
		//姉の部屋
		PlayerPrefs.SetInt ("iGimmickNo51", 0);
		PlayerPrefs.SetInt ("iGimmickNo52", 0);
		PlayerPrefs.SetInt ("iGimmickNo53", 0);
		PlayerPrefs.SetInt ("iGimmickNo54", 0);
		PlayerPrefs.SetInt ("iGimmickNo55", 0);
		PlayerPrefs.SetInt ("iGimmickNo56", 0);
		PlayerPrefs.SetInt ("iGimmickNo57", 0);
		PlayerPrefs.SetInt ("iGimmickNo58", 0);
		PlayerPrefs.SetInt ("iGimmickNo59", 0);
		PlayerPrefs.SetInt ("iGimmickNo60", 0);
		PlayerPrefs.SetInt ("iGimmickNo61", 0);
		
		// Clearing these ten gallery keys is the only difference in keys between this method and
		// setAllZeroAnotherGallery, which leaves them alone.
		PlayerPrefs.SetInt ("iGalleryNo01", 0);
		PlayerPrefs.SetInt ("iGalleryNo02", 0);
		PlayerPrefs.SetInt ("iGalleryNo03", 0);
		PlayerPrefs.SetInt ("iGalleryNo04", 0);
		PlayerPrefs.SetInt ("iGalleryNo05", 0);
		PlayerPrefs.SetInt ("iGalleryNo06", 0);
		PlayerPrefs.SetInt ("iGalleryNo07", 0);
		PlayerPrefs.SetInt ("iGalleryNo08", 0);
		PlayerPrefs.SetInt ("iGalleryNo09", 0);
		PlayerPrefs.SetInt ("iGalleryNo10", 0);



	}

	/// <summary>
	/// Makes the same writes as setAllZeroData except for the ten gallery keys, so iGalleryNo01 to
	/// iGalleryNo10 keep whatever values they had. HintNext is written first here, but no write
	/// depends on another, so the order has no effect on the result.
	/// </summary>
	public static void setAllZeroAnotherGallery() {
		//ギャラリー以外の初期化　玄関最初の状態にする
		
		Debug.Log("Data set AllZero Another Gallery!!!!!");
		PlayerPrefs.SetInt ("HintNext", 0);
		
		
		PlayerPrefs.SetInt ("iBadEnd", 0);
		PlayerPrefs.SetInt ("iTrueEnd", 0);		
		PlayerPrefs.SetInt ("iUraEnd", 0);

		// Same reset as in the other presets: false and 30 on GameinfoScript, with iNowViewNo set
		// back to 0 just after.
		GameinfoScript.bCountDownFlg = false;
		GameinfoScript.CountNo = 30;
		PlayerPrefs.SetInt ("iNowViewNo", 0);

		
		// The six item slots are emptied exactly as in setAllZeroData.
		PlayerPrefs.SetString ("Item_No1", string.Empty);
		PlayerPrefs.SetString ("Item_No2", string.Empty);
		PlayerPrefs.SetString ("Item_No3", string.Empty);
		PlayerPrefs.SetString ("Item_No4", string.Empty);
		PlayerPrefs.SetString ("Item_No5", string.Empty);
		PlayerPrefs.SetString ("Item_No6", string.Empty);
		
		//ギミックの状態を保存
		//玄関ギミック
		PlayerPrefs.SetInt ("iGimmickNo1", 0);
		PlayerPrefs.SetInt ("iGimmickNo2", 0);
		PlayerPrefs.SetInt ("iGimmickNo3", 0);
		PlayerPrefs.SetInt ("iGimmickNo4", 0);
		PlayerPrefs.SetInt ("iGimmickNo5", 0);
		PlayerPrefs.SetInt ("iGimmickNo6", 0);
		PlayerPrefs.SetInt ("iGimmickNo7", 0);	
		PlayerPrefs.SetInt ("iGimmickNo8", 0);
		PlayerPrefs.SetInt ("iGimmickNo9", 0);
		PlayerPrefs.SetInt ("iGimmickNo10", 0);
		
		//リビング
		PlayerPrefs.SetInt ("iGimmickNo11", 0);
		PlayerPrefs.SetInt ("iGimmickNo12", 0);
		PlayerPrefs.SetInt ("iGimmickNo13", 0);
		PlayerPrefs.SetInt ("iGimmickNo14", 0);
		PlayerPrefs.SetInt ("iGimmickNo15", 0);
		PlayerPrefs.SetInt ("iGimmickNo16", 0);
		PlayerPrefs.SetInt ("iGimmickNo17", 0);
		PlayerPrefs.SetInt ("iGimmickNo18", 0);
		PlayerPrefs.SetInt ("iGimmickNo19", 0);
		PlayerPrefs.SetInt ("iGimmickNo20", 0);
		
		//食卓
		PlayerPrefs.SetInt ("iGimmickNo21", 0);
		PlayerPrefs.SetInt ("iGimmickNo22", 0);
		PlayerPrefs.SetInt ("iGimmickNo23", 0);
		PlayerPrefs.SetInt ("iGimmickNo24", 0);
		PlayerPrefs.SetInt ("iGimmickNo25", 0);
		PlayerPrefs.SetInt ("iGimmickNo26", 0);
		PlayerPrefs.SetInt ("iGimmickNo27", 0);
		PlayerPrefs.SetInt ("iGimmickNo28", 0);
		PlayerPrefs.SetInt ("iGimmickNo29", 0);
		PlayerPrefs.SetInt ("iGimmickNo30", 0);
		
		//台所
		PlayerPrefs.SetInt ("iGimmickNo31", 0);
		PlayerPrefs.SetInt ("iGimmickNo32", 0);
		PlayerPrefs.SetInt ("iGimmickNo33", 0);
		PlayerPrefs.SetInt ("iGimmickNo34", 0);
		PlayerPrefs.SetInt ("iGimmickNo35", 0);
		PlayerPrefs.SetInt ("iGimmickNo36", 0);
		PlayerPrefs.SetInt ("iGimmickNo37", 0);
		PlayerPrefs.SetInt ("iGimmickNo38", 0);
		PlayerPrefs.SetInt ("iGimmickNo39", 0);
		PlayerPrefs.SetInt ("iGimmickNo40", 0);
		
		//風呂場
		PlayerPrefs.SetInt ("iGimmickNo41", 0);
		PlayerPrefs.SetInt ("iGimmickNo42", 0);
		PlayerPrefs.SetInt ("iGimmickNo43", 0);
		PlayerPrefs.SetInt ("iGimmickNo44", 0);
		PlayerPrefs.SetInt ("iGimmickNo45", 0);
		PlayerPrefs.SetInt ("iGimmickNo46", 0);
		PlayerPrefs.SetInt ("iGimmickNo47", 0);
		PlayerPrefs.SetInt ("iGimmickNo48", 0);
		PlayerPrefs.SetInt ("iGimmickNo49", 0);
		PlayerPrefs.SetInt ("iGimmickNo50", 0);
		
		//姉の部屋
		PlayerPrefs.SetInt ("iGimmickNo51", 0);
		PlayerPrefs.SetInt ("iGimmickNo52", 0);
		PlayerPrefs.SetInt ("iGimmickNo53", 0);
		PlayerPrefs.SetInt ("iGimmickNo54", 0);
		PlayerPrefs.SetInt ("iGimmickNo55", 0);
		PlayerPrefs.SetInt ("iGimmickNo56", 0);
		PlayerPrefs.SetInt ("iGimmickNo57", 0);
		PlayerPrefs.SetInt ("iGimmickNo58", 0);
		PlayerPrefs.SetInt ("iGimmickNo59", 0);
		PlayerPrefs.SetInt ("iGimmickNo60", 0);
		PlayerPrefs.SetInt ("iGimmickNo61", 0);

	}

	
	/// <summary>
	/// Writes the same gimmick table as setDebugData but sets HintNext to 0 and leaves the gallery
	/// keys untouched, so gallery values survive the call. Like the other presets, it resets the
	/// ending flags and empties the item slots. It does not call testSetPPItemIconData.
	/// </summary>
	public static void setBadEndContinue() {
		//コンティニュー用データ

		Debug.Log("Data set BadEnd Continue!!!!!");

		PlayerPrefs.SetInt ("iBadEnd", 0);
		PlayerPrefs.SetInt ("iTrueEnd", 0);
		PlayerPrefs.SetInt ("iUraEnd", 0);
		// HintNext is 0 here, unlike the 1 that setDebugData writes, even though the gimmick table
		// below is the same.
		PlayerPrefs.SetInt ("HintNext", 0);
				
		GameinfoScript.bCountDownFlg = false;
		GameinfoScript.CountNo = 30;
		PlayerPrefs.SetInt ("iNowViewNo", 0);
				
		//アイテム取得状況
		PlayerPrefs.SetString ("Item_No1", string.Empty);
		PlayerPrefs.SetString ("Item_No2", string.Empty);
		PlayerPrefs.SetString ("Item_No3", string.Empty);
		PlayerPrefs.SetString ("Item_No4", string.Empty);
		PlayerPrefs.SetString ("Item_No5", string.Empty);
		PlayerPrefs.SetString ("Item_No6", string.Empty);
				
		//ギミックの状態を保存
		//玄関ギミック
		PlayerPrefs.SetInt ("iGimmickNo1", 2);
		PlayerPrefs.SetInt ("iGimmickNo2", 1);
		PlayerPrefs.SetInt ("iGimmickNo3", 2);
		PlayerPrefs.SetInt ("iGimmickNo4", 1);
		PlayerPrefs.SetInt ("iGimmickNo5", 1);
		PlayerPrefs.SetInt ("iGimmickNo6", 2);
		PlayerPrefs.SetInt ("iGimmickNo7", 2);	
		PlayerPrefs.SetInt ("iGimmickNo8", 2);
		PlayerPrefs.SetInt ("iGimmickNo9", 1);
		PlayerPrefs.SetInt ("iGimmickNo10", 2);
				
		//リビング
		PlayerPrefs.SetInt ("iGimmickNo11", 1);
		PlayerPrefs.SetInt ("iGimmickNo12", 1);
		PlayerPrefs.SetInt ("iGimmickNo13", 2);
		PlayerPrefs.SetInt ("iGimmickNo14", 2);
		PlayerPrefs.SetInt ("iGimmickNo15", 1);
		PlayerPrefs.SetInt ("iGimmickNo16", 2);
		PlayerPrefs.SetInt ("iGimmickNo17", 2);
		PlayerPrefs.SetInt ("iGimmickNo18", 2);
		PlayerPrefs.SetInt ("iGimmickNo19", 1);
		PlayerPrefs.SetInt ("iGimmickNo20", 1);
				
		//食卓
		PlayerPrefs.SetInt ("iGimmickNo21", 2);
		PlayerPrefs.SetInt ("iGimmickNo22", 1);
		PlayerPrefs.SetInt ("iGimmickNo23", 1);
		PlayerPrefs.SetInt ("iGimmickNo24", 2);
		PlayerPrefs.SetInt ("iGimmickNo25", 1);
		PlayerPrefs.SetInt ("iGimmickNo26", 1);
		PlayerPrefs.SetInt ("iGimmickNo27", 1);
		PlayerPrefs.SetInt ("iGimmickNo28", 1);
		PlayerPrefs.SetInt ("iGimmickNo29", 1);
		PlayerPrefs.SetInt ("iGimmickNo30", 1);
				
		//台所
		PlayerPrefs.SetInt ("iGimmickNo31", 0);
		PlayerPrefs.SetInt ("iGimmickNo32", 1);
		PlayerPrefs.SetInt ("iGimmickNo33", 2);
		PlayerPrefs.SetInt ("iGimmickNo34", 1);
		PlayerPrefs.SetInt ("iGimmickNo35", 1);
		PlayerPrefs.SetInt ("iGimmickNo36", 2);
		PlayerPrefs.SetInt ("iGimmickNo37", 2);
		PlayerPrefs.SetInt ("iGimmickNo38", 1);
		PlayerPrefs.SetInt ("iGimmickNo39", 1);
		PlayerPrefs.SetInt ("iGimmickNo40", 1);
				
		//風呂場
		PlayerPrefs.SetInt ("iGimmickNo41", 1);
		PlayerPrefs.SetInt ("iGimmickNo42", 2);
		PlayerPrefs.SetInt ("iGimmickNo43", 2);
		PlayerPrefs.SetInt ("iGimmickNo44", 1);
		PlayerPrefs.SetInt ("iGimmickNo45", 2);
		PlayerPrefs.SetInt ("iGimmickNo46", 2);
		PlayerPrefs.SetInt ("iGimmickNo47", 2);
		PlayerPrefs.SetInt ("iGimmickNo48", 2);
		PlayerPrefs.SetInt ("iGimmickNo49", 2);
		PlayerPrefs.SetInt ("iGimmickNo50", 2);
				
		//姉の部屋
		PlayerPrefs.SetInt ("iGimmickNo51", 1);
		PlayerPrefs.SetInt ("iGimmickNo52", 1);
		PlayerPrefs.SetInt ("iGimmickNo53", 1);
		PlayerPrefs.SetInt ("iGimmickNo54", 1);
		PlayerPrefs.SetInt ("iGimmickNo55", 1);
		PlayerPrefs.SetInt ("iGimmickNo56", 2);
		PlayerPrefs.SetInt ("iGimmickNo57", 1);
		PlayerPrefs.SetInt ("iGimmickNo58", 1);
		PlayerPrefs.SetInt ("iGimmickNo59", 0);
		PlayerPrefs.SetInt ("iGimmickNo60", 1);
		PlayerPrefs.SetInt ("iGimmickNo61", 1);

		}
}
