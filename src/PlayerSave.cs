/*
 * Loads saved progress from PlayerPrefs into static fields when the object starts, so any script
 * can read it without holding a reference. Start reads ClearView as stored, then reads the fifteen
 * keys GimmickNo1 to GimmickNo15 into the matching iGimmickNo fields. Any gimmick value below 1 is
 * forced to 0 and that 0 is written back. The other static flags keep their defaults here.
 */
using UnityEngine;

public class PlayerSave : MonoBehaviour {


	/// <summary>
	/// Holds the stored ClearView value; Start copies it with no range check, and a missing key
	/// reads as 0.
	/// </summary>
	public static int iClearView = 0;
	public static bool bV1Clr = false;
	public static bool bV2Clr = false;
	public static bool bV3Clr = false;
	public static bool bV4Clr = false;
	public static bool bV5Clr = false;
	public static bool bV6Clr = false;
	public static int iNowViewNo = 0;
	/// <summary>
	/// Fifteen per-slot gimmick values, loaded from GimmickNo1 to GimmickNo15; after Start each is
	/// either 0 or the stored positive value.
	/// </summary>
	public static int iGimmickNo1 = 0;
	public static int iGimmickNo2 = 0;
	public static int iGimmickNo3 = 0;
	public static int iGimmickNo4 = 0;
	public static int iGimmickNo5 = 0;
	public static int iGimmickNo6 = 0;
	public static int iGimmickNo7 = 0;
	public static int iGimmickNo8 = 0;
	public static int iGimmickNo9 = 0;
	public static int iGimmickNo10 = 0;
	public static int iGimmickNo11 = 0;
	public static int iGimmickNo12 = 0;
	public static int iGimmickNo13 = 0;
	public static int iGimmickNo14 = 0;
	public static int iGimmickNo15 = 0;


	// Use this for initialization
	void Start () {
		
		iClearView = PlayerPrefs.GetInt("ClearView");

		// Runs i from 1 to 15; the key name is built as GimmickNo plus i, so i = 7 reads
		// GimmickNo7 into iGimmickNo7.
		for(int i=1;i<16;i++){

			// Each case differs only in which static field it fills; cases 2 to 15 repeat this
			// pattern.
			switch(i){
			case 1:
				iGimmickNo1 = PlayerPrefs.GetInt("GimmickNo" + i);
				// A missing key reads as 0 and a negative value such as -2 also fails this test,
				// so both end as 0 in the field and an explicit 0 is stored under the key.
				if(iGimmickNo1 < 1){
					iGimmickNo1 = 0;
					PlayerPrefs.SetInt("GimmickNo" + i, 0);
				}
				break;
			
			case 2:
				iGimmickNo2 = PlayerPrefs.GetInt("GimmickNo" + i);
				if(iGimmickNo2 < 1){
					iGimmickNo2 = 0;
					PlayerPrefs.SetInt("GimmickNo" + i, 0);
				}
				break;

			case 3:
				iGimmickNo3 = PlayerPrefs.GetInt("GimmickNo" + i);
				if(iGimmickNo3 < 1){
					iGimmickNo3 = 0;
					PlayerPrefs.SetInt("GimmickNo" + i, 0);
				}
				break;

			case 4:
				iGimmickNo4 = PlayerPrefs.GetInt("GimmickNo" + i);
				if(iGimmickNo4 < 1){
					iGimmickNo4 = 0;
					PlayerPrefs.SetInt("GimmickNo" + i, 0);
				}
				break;

			case 5:
				iGimmickNo5 = PlayerPrefs.GetInt("GimmickNo" + i);
				if(iGimmickNo5 < 1){
					iGimmickNo5 = 0;
					PlayerPrefs.SetInt("GimmickNo" + i, 0);
				}
				break;

			case 6:
				iGimmickNo6 = PlayerPrefs.GetInt("GimmickNo" + i);
				if(iGimmickNo6 < 1){
					iGimmickNo6 = 0;
					PlayerPrefs.SetInt("GimmickNo" + i, 0);
				}
				break;

			case 7:
				iGimmickNo7 = PlayerPrefs.GetInt("GimmickNo" + i);
				if(iGimmickNo7 < 1){
					iGimmickNo7 = 0;
					PlayerPrefs.SetInt("GimmickNo" + i, 0);
				}
				break;

			case 8:
				iGimmickNo8 = PlayerPrefs.GetInt("GimmickNo" + i);
				if(iGimmickNo8 < 1){
					iGimmickNo8 = 0;
					PlayerPrefs.SetInt("GimmickNo" + i, 0);
				}
				break;

			case 9:
				iGimmickNo9 = PlayerPrefs.GetInt("GimmickNo" + i);
				if(iGimmickNo9 < 1){
					iGimmickNo9 = 0;
					PlayerPrefs.SetInt("GimmickNo" + i, 0);
				}
				break;

			case 10:
				iGimmickNo10 = PlayerPrefs.GetInt("GimmickNo" + i);
				if(iGimmickNo10 < 1){
					iGimmickNo10 = 0;
					PlayerPrefs.SetInt("GimmickNo" + i, 0);
				}
				break;

			case 11:
				iGimmickNo11 = PlayerPrefs.GetInt("GimmickNo" + i);
				if(iGimmickNo11 < 1){
					iGimmickNo11 = 0;
					PlayerPrefs.SetInt("GimmickNo" + i, 0);
				}
				break;

			case 12:
				iGimmickNo12 = PlayerPrefs.GetInt("GimmickNo" + i);
				if(iGimmickNo12 < 1){
					iGimmickNo12 = 0;
					PlayerPrefs.SetInt("GimmickNo" + i, 0);
				}
				break;

			case 13:
				iGimmickNo13 = PlayerPrefs.GetInt("GimmickNo" + i);
				if(iGimmickNo13 < 1){
					iGimmickNo13 = 0;
					PlayerPrefs.SetInt("GimmickNo" + i, 0);
				}
				break;

			case 14:
				iGimmickNo14 = PlayerPrefs.GetInt("GimmickNo" + i);
				if(iGimmickNo14 < 1){
					iGimmickNo14 = 0;
					PlayerPrefs.SetInt("GimmickNo" + i, 0);
				}
				break;

			case 15:
				iGimmickNo15 = PlayerPrefs.GetInt("GimmickNo" + i);
				if(iGimmickNo15 < 1){
					iGimmickNo15 = 0;
					PlayerPrefs.SetInt("GimmickNo" + i, 0);
				}
				break;
			}

		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
