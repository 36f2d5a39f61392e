/*
 * Holds object references, audio clips and puzzle counters for the views derived from it, and
 * prepares them in objAwake. objAwake runs baseAwake, then finds child objects by path under the
 * view, zoom and text panels. It then rebuilds the scene from PlayerPrefs: owned item icons, the
 * curtain, the footer, the countdown, and, when iGimmickNo58 is 2, looping run music with goRed
 * shown and the header buttons hidden.
 */
using UnityEngine;

public class ViewObj1 : GameManager {

	#region gameObjectの定義
	protected GameObject goCartain;
	protected GameObject goKeyBlue;
	protected GameObject goTartOnTable;
	protected GameObject goBoxClose;
	protected GameObject goTileClash;
	protected GameObject goZmKeyRabbitInBox;

	/// <summary>
	/// Unity serializes public fields, so they can be set in the Inspector. objAwake reads
	/// goZmYellowOpen, goZmTileCoverBase, goZmTile and goZmTable, so these must be assigned before
	/// Awake.
	/// </summary>
	public GameObject goZmShelf;
	public GameObject goZmShelfTop;
	public GameObject goZmKeyBlueOnTable;
	public GameObject goZmBoxOnShelf;
	public GameObject goZmTable;
	public GameObject goZmRightCartain;
	public GameObject goZmRightCartainInZm;
	public GameObject goZmRightCartainScrew;
	public GameObject goZmLeftCartain;
	public GameObject goZmLeftCartainInZm;
	public GameObject goZmLeftCartainScrew;
	public GameObject goZmDriverInBlueOpen;
	protected GameObject goZmHammerInYellowOpen;
	public GameObject goZmBlueOpen;
	public GameObject goZmBlueTouch;
	public GameObject goZmYellowOpen;
	public GameObject goZmYellowTouch;
	public GameObject goZmTile;
	public GameObject goZmTileCoverBase;
	protected GameObject goZmTileCoverClose;
	protected GameObject goZmTileCoverOpen;
	protected GameObject goZmTartBase;
	protected GameObject goZmTart1;
	protected GameObject goZmTart2;
	protected GameObject goZmTart3;
	protected GameObject goZmTart4;
	protected GameObject goZmDish;
	protected GameObject goZmDishChange;
	protected GameObject goZmKeyAliceOnTable;
	protected GameObject goZmGalleryQueenOnTable;

	protected GameObject goBin1;
	protected GameObject goBin2;
	protected GameObject goBin3;
	protected GameObject goBin4;
	protected GameObject goBin5;
	protected GameObject golittleWater;

	protected GameObject goZmGalleryQueen;
	protected GameObject goQueen;
	protected GameObject goAngryTrump;
	#endregion

	#region フラグ用変数の定義
	protected bool bRightCartainTouchFlg;
	protected bool bLeftCartainTouchFlg;
	protected int iTartTouchNo;
	protected int iDishTouchNo;

	#endregion

	/*---}}}--- 音源設定 ---{{{---*/
	public AudioClip bgmDoorKeyOpen;
	public AudioClip bgmShelfOpen;
	public AudioClip bgmDoorClose1;
	public AudioClip bgmSafeButton;
	public AudioClip bgmBoxOpen;
	public AudioClip bgmDoorOpen1;
	public AudioClip bgmDoorClose2;
	public AudioClip bgmWater2;
	public AudioClip bgmClash;
	public AudioClip bgmMog;
	/*---}}}--- 音源設定終了 ---}}}---*/

	protected void objAwake()
	{
		// baseAwake runs before the lookups, which go through goPanelView1 to 3, goPanelZoom and
		// goTextAll.
		baseAwake();

		//ビューによる処理
		goCartain = goPanelView1.transform.FindChild("Cartain").gameObject;

		goKeyBlue = goPanelView2.transform.FindChild("KeyBlue").gameObject;
		goBoxClose = goPanelView2.transform.FindChild("Box").gameObject;

		goZmHammerInYellowOpen = goZmYellowOpen.transform.FindChild("HammerInShelf").gameObject;

		goTileClash = goPanelView3.transform.FindChild("TileClash").gameObject;
		goZmTileCoverClose = goZmTileCoverBase.transform.FindChild("TileCover").gameObject;
		goZmTileCoverOpen = goZmTileCoverBase.transform.FindChild("TileCover2").gameObject;
		goBin1 = goZmTile.transform.FindChild("Bin/Bin1_defo").gameObject;
		goBin2 = goZmTile.transform.FindChild("Bin/Bin2_water").gameObject;
		goBin3 = goZmTile.transform.FindChild("Bin/Bin3_water").gameObject;
		goBin4 = goZmTile.transform.FindChild("Bin/Bin4_water").gameObject;
		goBin5 = goZmTile.transform.FindChild("Bin/Bin5_waterOnly").gameObject;
		golittleWater = goZmTile.transform.FindChild("TileBg/TileCoverClash").gameObject;

		goTartOnTable = goPanelView2.transform.FindChild("tart").gameObject;



		goZmTartBase = goZmTable.transform.FindChild("Tart").gameObject;
		goZmTart1 = goZmTartBase.transform.FindChild("Plate/Tart1").gameObject;
		goZmTart2 = goZmTartBase.transform.FindChild("Plate/Tart2").gameObject;
		goZmTart3 = goZmTartBase.transform.FindChild("Plate/Tart3").gameObject;
		goZmTart4 = goZmTartBase.transform.FindChild("Plate/Tart4").gameObject;

		goZmDish = goZmTartBase.transform.FindChild("Plate").gameObject;

		goZmDishChange = goZmTable.transform.FindChild("PlateChange").gameObject;


		goZmKeyAliceOnTable = goZmTartBase.transform.FindChild("Plate/KeyAlice").gameObject;

		goQueen = goTextAll.transform.FindChild("Char/Chara_queen").gameObject;
		goAngryTrump = goTextAll.transform.FindChild("Char/Chara_angrytrump").gameObject;
		goZmGalleryQueen = goPanelZoom.transform.FindChild("GalleryQueen").gameObject;
		goZmGalleryQueenOnTable = goZmTable.transform.FindChild("Gallery_Queen").gameObject;

		// Slots run from 1 to iItemGetMax inclusive. A slot whose Item_No key is missing or empty
		// is skipped; each filled slot gets its icon and got-flag restored.
		for (int i = 1; i <= iItemGetMax; i++) {
			if (PlayerPrefs.GetString("Item_No" + i) != string.Empty) {
				setPPItemIconDisplay(i, PlayerPrefs.GetString("Item_No" + i));
				itemGetNoFlg(i);
			}
		}

		// Values 1 and 2 both hide the curtain; any other value leaves it shown.
		if (PlayerPrefs.GetInt("iGimmickNo6") == 1
		    || PlayerPrefs.GetInt("iGimmickNo6") == 2) {
			// カーテン非表示
			goCartain.SetActive(false);
		}

		//フッターを切り替え
		if (PlayerPrefs.GetInt("ClearView") == 0) {
			// With ClearView at 0, the zoom-out button is hidden and both arrows are shown. Other
			// values leave the footer unchanged here.
			goFooterZmOutBtn.SetActive(false);
			goFooterBtnLeft.SetActive(true);
			goFooterBtnRight.SetActive(true);
		}

		//カウントダウン表示状態
		if (GameinfoScript.bCountDownFlg == true) {
			goCountDown.SetActive(true);
		}


		//トゥルーエンド準備完了!
		if (PlayerPrefs.GetInt("iGimmickNo58") == 2) {
			// Assigning the clip and calling Play restarts the panel music with bgmRunBGM on loop.
			// View6's openAliceDoor later stops this audio source.
			goPanel.audio.clip = bgmRunBGM;
			goPanel.audio.playOnAwake = true;
			goPanel.audio.loop = true;
			goPanel.audio.Play();
			goRed.SetActive(true);
			goHeaderHint.SetActive(false);
			goHeaderHelp.SetActive(false);
			goHeaderHome.SetActive(false);
		}
	}
}
