/*
 * Drives a screen built from fifteen view panels, one zoom panel and six inventory slots, keeping
 * progress in PlayerPrefs: integer keys named iGimmickNoN, the current view under iNowViewNo and
 * slot contents under Item_No1 to Item_No6. baseAwake restores the saved view,
 * baseFooterViewChangeClick switches views and records panelViewNumber, and the two zoom-closing
 * methods read that field to rebuild the same view afterwards. Inventory icons are Resources
 * prefabs parented under ParrentItemIconObj and placed by slot number. Tapping an icon goes
 * through itemChoiceOn, which sets one bItemChoice flag and rewrites the icon's GameButtonManager
 * fields. baseZoomStartClick then instantiates a close-up, a caption sprite and a character face
 * chosen from the iGimmickNo values. Consuming an item with costItemIcon destroys its icon and
 * frees the slot flag so itemGetNo can hand that slot out again, and hintTextChange picks a hint
 * sprite from the first progress condition that matches.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// None of the GameObject, GameButtonManager, bool, int, Vector3 or AudioClip fields used below is
/// declared in this class; the class is not partial, so they are inherited from GameManagerObj.
/// baseAwake, baseStart and baseUpdate are ordinary protected methods rather than Unity message
/// names, so Unity does not call them itself and they run only when other code calls them.
/// </summary>
public class GameManager : GameManagerObj
{
	/*--------------------------*/
	//初期化
	protected void baseAwake()
	{
		// Base-class setup runs first, before any panel, flag or highlight is touched here, so
		// anything it prepares is already in place when the saved view is restored below.
		baseObjAwake();

		// This static flag is shared through GameinfoScript; WaitForStepLadderChange clears it for
		// the length of its animation and sets it back to true at the end, so this line
		// establishes the normal resting value.
		GameinfoScript.bGbMngFlg	= true;
		// The zoom panel starts hidden whatever its state in the scene; baseZoomStartClick is what
		// shows it again.
		goPanelZoom.SetActive(false);

		// 最後にいたビューの描画を行う
		int panelViewNumberPP	= PlayerPrefs.GetInt("iNowViewNo");

		// Each case turns exactly one panel on and the other fourteen off. For example, a saved
		// value of 4 leaves only goPanelView4 active. Any value outside 1 to 15 changes no panel.
		switch (panelViewNumberPP) {
		case 1:
			goPanelView1.SetActive(true);
			goPanelView2.SetActive(false);
			goPanelView3.SetActive(false);
			goPanelView4.SetActive(false);
			goPanelView5.SetActive(false);
			goPanelView6.SetActive(false);
			goPanelView7.SetActive(false);
			goPanelView8.SetActive(false);
			goPanelView9.SetActive(false);
			goPanelView10.SetActive(false);
			goPanelView11.SetActive(false);
			goPanelView12.SetActive(false);
			goPanelView13.SetActive(false);
			goPanelView14.SetActive(false);
			goPanelView15.SetActive(false);
			break;
		case 2:
			goPanelView1.SetActive(false);
			goPanelView2.SetActive(true);
			goPanelView3.SetActive(false);
			goPanelView4.SetActive(false);
			goPanelView5.SetActive(false);
			goPanelView6.SetActive(false);
			goPanelView7.SetActive(false);
			goPanelView8.SetActive(false);
			goPanelView9.SetActive(false);
			goPanelView10.SetActive(false);
			goPanelView11.SetActive(false);
			goPanelView12.SetActive(false);
			goPanelView13.SetActive(false);
			goPanelView14.SetActive(false);
			goPanelView15.SetActive(false);
			break;
		case 3:
			goPanelView1.SetActive(false);
			goPanelView2.SetActive(false);
			goPanelView3.SetActive(true);
			goPanelView4.SetActive(false);
			goPanelView5.SetActive(false);
			goPanelView6.SetActive(false);
			goPanelView7.SetActive(false);
			goPanelView8.SetActive(false);
			goPanelView9.SetActive(false);
			goPanelView10.SetActive(false);
			goPanelView11.SetActive(false);
			goPanelView12.SetActive(false);
			goPanelView13.SetActive(false);
			goPanelView14.SetActive(false);
			goPanelView15.SetActive(false);
			break;
		case 4:
			goPanelView1.SetActive(false);
			goPanelView2.SetActive(false);
			goPanelView3.SetActive(false);
			goPanelView4.SetActive(true);
			goPanelView5.SetActive(false);
			goPanelView6.SetActive(false);
			goPanelView7.SetActive(false);
			goPanelView8.SetActive(false);
			goPanelView9.SetActive(false);
			goPanelView10.SetActive(false);
			goPanelView11.SetActive(false);
			goPanelView12.SetActive(false);
			goPanelView13.SetActive(false);
			goPanelView14.SetActive(false);
			goPanelView15.SetActive(false);
			break;
		case 5:
			goPanelView1.SetActive(false);
			goPanelView2.SetActive(false);
			goPanelView3.SetActive(false);
			goPanelView4.SetActive(false);
			goPanelView5.SetActive(true);
			goPanelView6.SetActive(false);
			goPanelView7.SetActive(false);
			goPanelView8.SetActive(false);
			goPanelView9.SetActive(false);
			goPanelView10.SetActive(false);
			goPanelView11.SetActive(false);
			goPanelView12.SetActive(false);
			goPanelView13.SetActive(false);
			goPanelView14.SetActive(false);
			goPanelView15.SetActive(false);
			break;
		case 6:
			goPanelView1.SetActive(false);
			goPanelView2.SetActive(false);
			goPanelView3.SetActive(false);
			goPanelView4.SetActive(false);
			goPanelView5.SetActive(false);
			goPanelView6.SetActive(true);
			goPanelView7.SetActive(false);
			goPanelView8.SetActive(false);
			goPanelView9.SetActive(false);
			goPanelView10.SetActive(false);
			goPanelView11.SetActive(false);
			goPanelView12.SetActive(false);
			goPanelView13.SetActive(false);
			goPanelView14.SetActive(false);
			goPanelView15.SetActive(false);
			break;
		case 7:
			goPanelView1.SetActive(false);
			goPanelView2.SetActive(false);
			goPanelView3.SetActive(false);
			goPanelView4.SetActive(false);
			goPanelView5.SetActive(false);
			goPanelView6.SetActive(false);
			goPanelView7.SetActive(true);
			goPanelView8.SetActive(false);
			goPanelView9.SetActive(false);
			goPanelView10.SetActive(false);
			goPanelView11.SetActive(false);
			goPanelView12.SetActive(false);
			goPanelView13.SetActive(false);
			goPanelView14.SetActive(false);
			goPanelView15.SetActive(false);
			break;
		case 8:
			goPanelView1.SetActive(false);
			goPanelView2.SetActive(false);
			goPanelView3.SetActive(false);
			goPanelView4.SetActive(false);
			goPanelView5.SetActive(false);
			goPanelView6.SetActive(false);
			goPanelView7.SetActive(false);
			goPanelView8.SetActive(true);
			goPanelView9.SetActive(false);
			goPanelView10.SetActive(false);
			goPanelView11.SetActive(false);
			goPanelView12.SetActive(false);
			goPanelView13.SetActive(false);
			goPanelView14.SetActive(false);
			goPanelView15.SetActive(false);
			break;
		case 9:
			goPanelView1.SetActive(false);
			goPanelView2.SetActive(false);
			goPanelView3.SetActive(false);
			goPanelView4.SetActive(false);
			goPanelView5.SetActive(false);
			goPanelView6.SetActive(false);
			goPanelView7.SetActive(false);
			goPanelView8.SetActive(false);
			goPanelView9.SetActive(true);
			goPanelView10.SetActive(false);
			goPanelView11.SetActive(false);
			goPanelView12.SetActive(false);
			goPanelView13.SetActive(false);
			goPanelView14.SetActive(false);
			goPanelView15.SetActive(false);
			break;
		case 10:
			goPanelView1.SetActive(false);
			goPanelView2.SetActive(false);
			goPanelView3.SetActive(false);
			goPanelView4.SetActive(false);
			goPanelView5.SetActive(false);
			goPanelView6.SetActive(false);
			goPanelView7.SetActive(false);
			goPanelView8.SetActive(false);
			goPanelView9.SetActive(false);
			goPanelView10.SetActive(true);
			goPanelView11.SetActive(false);
			goPanelView12.SetActive(false);
			goPanelView13.SetActive(false);
			goPanelView14.SetActive(false);
			goPanelView15.SetActive(false);
			break;
		case 11:
			goPanelView1.SetActive(false);
			goPanelView2.SetActive(false);
			goPanelView3.SetActive(false);
			goPanelView4.SetActive(false);
			goPanelView5.SetActive(false);
			goPanelView6.SetActive(false);
			goPanelView7.SetActive(false);
			goPanelView8.SetActive(false);
			goPanelView9.SetActive(false);
			goPanelView10.SetActive(false);
			goPanelView11.SetActive(true);
			goPanelView12.SetActive(false);
			goPanelView13.SetActive(false);
			goPanelView14.SetActive(false);
			goPanelView15.SetActive(false);
			break;
		case 12:
			goPanelView1.SetActive(false);
			goPanelView2.SetActive(false);
			goPanelView3.SetActive(false);
			goPanelView4.SetActive(false);
			goPanelView5.SetActive(false);
			goPanelView6.SetActive(false);
			goPanelView7.SetActive(false);
			goPanelView8.SetActive(false);
			goPanelView9.SetActive(false);
			goPanelView10.SetActive(false);
			goPanelView11.SetActive(false);
			goPanelView12.SetActive(true);
			goPanelView13.SetActive(false);
			goPanelView14.SetActive(false);
			goPanelView15.SetActive(false);
			break;
		case 13:
			goPanelView1.SetActive(false);
			goPanelView2.SetActive(false);
			goPanelView3.SetActive(false);
			goPanelView4.SetActive(false);
			goPanelView5.SetActive(false);
			goPanelView6.SetActive(false);
			goPanelView7.SetActive(false);
			goPanelView8.SetActive(false);
			goPanelView9.SetActive(false);
			goPanelView10.SetActive(false);
			goPanelView11.SetActive(false);
			goPanelView12.SetActive(false);
			goPanelView13.SetActive(true);
			goPanelView14.SetActive(false);
			goPanelView15.SetActive(false);
			break;
		case 14:
			goPanelView1.SetActive(false);
			goPanelView2.SetActive(false);
			goPanelView3.SetActive(false);
			goPanelView4.SetActive(false);
			goPanelView5.SetActive(false);
			goPanelView6.SetActive(false);
			goPanelView7.SetActive(false);
			goPanelView8.SetActive(false);
			goPanelView9.SetActive(false);
			goPanelView10.SetActive(false);
			goPanelView11.SetActive(false);
			goPanelView12.SetActive(false);
			goPanelView13.SetActive(false);
			goPanelView14.SetActive(true);
			goPanelView15.SetActive(false);
			break;
		case 15:
			goPanelView1.SetActive(false);
			goPanelView2.SetActive(false);
			goPanelView3.SetActive(false);
			goPanelView4.SetActive(false);
			goPanelView5.SetActive(false);
			goPanelView6.SetActive(false);
			goPanelView7.SetActive(false);
			goPanelView8.SetActive(false);
			goPanelView9.SetActive(false);
			goPanelView10.SetActive(false);
			goPanelView11.SetActive(false);
			goPanelView12.SetActive(false);
			goPanelView13.SetActive(false);
			goPanelView14.SetActive(false);
			goPanelView15.SetActive(true);
			break;
		}

		// All six slot highlights start hidden, so no inventory slot looks selected until
		// itemChoiceOn calls chgItemChoiceBg for one of them.
		goItemChoiceBg1.SetActive(false);
		goItemChoiceBg2.SetActive(false);
		goItemChoiceBg3.SetActive(false);
		goItemChoiceBg4.SetActive(false);
		goItemChoiceBg5.SetActive(false);
		goItemChoiceBg6.SetActive(false);
	}

	// 初期化
	protected void baseStart()
	{
	}

	// Objを削除
	public void checkDestroyObj()
	{
		// Removes every child under each container listed in destroyObjs but keeps the containers
		// themselves. Unity's Destroy takes effect at the end of the frame, so the children remain
		// in the transform while this loop walks them.
		foreach (GameObject go in destroyObjs) {
			foreach(Transform child in go.transform){
				Destroy(child.gameObject);
			}
		}
	}

	// アイテムの現在のステチェをセット
	protected void setPPItemIcon(int itemNo, string itemType)
	{
		// Records which item type sits in a slot under the key Item_No1 to Item_No6, for example
		// slot 3 holding "Match" writes Item_No3 = "Match". costItemIcon passes string.Empty to
		// clear a slot. Slot numbers outside 1 to 6 are ignored and write nothing.
		switch (itemNo) {
		case 1:
			PlayerPrefs.SetString("Item_No1", itemType);
			break;
		case 2:
			PlayerPrefs.SetString("Item_No2", itemType);
			break;
		case 3:
			PlayerPrefs.SetString("Item_No3", itemType);
			break;
		case 4:
			PlayerPrefs.SetString("Item_No4", itemType);
			break;
		case 5:
			PlayerPrefs.SetString("Item_No5", itemType);
			break;
		case 6:
			PlayerPrefs.SetString("Item_No6", itemType);
			break;
		default:
			break;
		}	
	}

	// アイテムアイコンに2度描画を防ぐ
	protected void setPPItemIconDisplay(int i, string itemType)
	{	
		// Builds the inventory icon for one item type in slot i. Every case follows the same
		// steps: instantiate the prefab, parent it under ParrentItemIconObj, cache its
		// GameButtonManager, store the slot and type in intArgument and strArgument, and call
		// itemIconPosition. Some cases also pick a sprite from saved progress. An itemType with no
		// case creates nothing.
		switch (itemType) {
		case "KeyBlue":
			// The cached GameButtonManager field is what itemChoiceOn, itemChoiceAlloff and
			// baseZoomEndClick rewrite later. Each call replaces both the GameObject field and the
			// GameButtonManager field with the newest instance.
			goIconKeyBlue	= Instantiate(Resources.Load("Prefabs/ItemIcon/IconKeyBlue")) as GameObject;
			goIconKeyBlue.transform.parent	= ParrentItemIconObj.transform;
			gbmIconKeyBlue	= goIconKeyBlue.GetComponent<GameButtonManager>();
			gbmIconKeyBlue.intArgument	= i;
			gbmIconKeyBlue.strArgument	= itemType;
			itemIconPosition(goIconKeyBlue, i);
			break;
		case "KeyRabbit":
			goIconKeyRabbit	= Instantiate(Resources.Load("Prefabs/ItemIcon/IconKeyRabbit")) as GameObject;
			goIconKeyRabbit.transform.parent	= ParrentItemIconObj.transform;
			gbmIconKeyRabbit	= goIconKeyRabbit.GetComponent<GameButtonManager>();
			gbmIconKeyRabbit.intArgument	= i;
			gbmIconKeyRabbit.strArgument	= itemType;
			itemIconPosition(goIconKeyRabbit, i);
			break;
		case "BoxClose":
			goIconBoxClose	= Instantiate(Resources.Load("Prefabs/ItemIcon/IconBoxClose")) as GameObject;
			goIconBoxClose.transform.parent	= ParrentItemIconObj.transform;
			gbmIconBoxClose	= goIconBoxClose.GetComponent<GameButtonManager>();
			gbmIconBoxClose.intArgument	= i;
			gbmIconBoxClose.strArgument	= itemType;
			itemIconPosition(goIconBoxClose, i);
			break;
		case "ClothBar":
			// The prefab depends on saved progress. Any nonzero iGimmickNo7 loads "Iconcloth", and
			// 0 or a missing key loads "Iconclothbar". Either way the result is stored in the same
			// field and gets the same slot setup.
			if (PlayerPrefs.GetInt("iGimmickNo7") != 0) {
				goIconClothBar	= Instantiate(Resources.Load("Prefabs/ItemIcon/Iconcloth")) as GameObject;
			} else {
				goIconClothBar	= Instantiate(Resources.Load("Prefabs/ItemIcon/Iconclothbar")) as GameObject;
			}
			goIconClothBar.transform.parent	= ParrentItemIconObj.transform;
			gbmIconClothBar	= goIconClothBar.GetComponent<GameButtonManager>();
			gbmIconClothBar.intArgument	= i;
			gbmIconClothBar.strArgument	= itemType;
			itemIconPosition(goIconClothBar, i);
			break;
		case "Bar":
			goIconBar	= Instantiate(Resources.Load("Prefabs/ItemIcon/Iconbar")) as GameObject;
			goIconBar.transform.parent	= ParrentItemIconObj.transform;
			gbmIconBar	= goIconBar.GetComponent<GameButtonManager>();
			gbmIconBar.intArgument	= i;
			gbmIconBar.strArgument	= itemType;
			itemIconPosition(goIconBar, i);
			break;
		case "Driver":
			goIconDriver	= Instantiate(Resources.Load("Prefabs/ItemIcon/Icondriver")) as GameObject;
			goIconDriver.transform.parent	= ParrentItemIconObj.transform;
			gbmIconDriver	= goIconDriver.GetComponent<GameButtonManager>();
			gbmIconDriver.intArgument	= i;
			gbmIconDriver.strArgument	= itemType;
			itemIconPosition(goIconDriver, i);
			break;
		case "KeyBrown":
			goIconKeyBrown	= Instantiate(Resources.Load("Prefabs/ItemIcon/IconKeyBrown")) as GameObject;
			goIconKeyBrown.transform.parent	= ParrentItemIconObj.transform;
			gbmIconKeyBrown	= goIconKeyBrown.GetComponent<GameButtonManager>();
			gbmIconKeyBrown.intArgument	= i;
			gbmIconKeyBrown.strArgument	= itemType;
			itemIconPosition(goIconKeyBrown, i);
			break;
		case "WoodBox":
			goIconWoodBox	= Instantiate(Resources.Load("Prefabs/ItemIcon/IconWoodBox")) as GameObject;
			goIconWoodBox.transform.parent	= ParrentItemIconObj.transform;
			gbmIconWoodBox	= goIconWoodBox.GetComponent<GameButtonManager>();
			gbmIconWoodBox.intArgument	= i;
			gbmIconWoodBox.strArgument	= itemType;
			itemIconPosition(goIconWoodBox, i);
			break;
		case "Match":
			goIconMatch	= Instantiate(Resources.Load("Prefabs/ItemIcon/IconMatch")) as GameObject;
			goIconMatch.transform.parent	= ParrentItemIconObj.transform;
			gbmIconMatch	= goIconMatch.GetComponent<GameButtonManager>();
			gbmIconMatch.intArgument	= i;
			gbmIconMatch.strArgument	= itemType;
			itemIconPosition(goIconMatch, i);
			// The sprite is swapped only after positioning. The value 1 for iGimmickNo19 is the
			// one openMatchBox writes when the match is lit, so a restored icon keeps the lit
			// look.
			if (PlayerPrefs.GetInt("iGimmickNo19") == 1) {
				goIconMatch.transform.FindChild("Img").gameObject.GetComponent<UISprite>().spriteName = "itemIcon_MatchFire";
			}
			break;
		case "Memo":
			goIconMemo	= Instantiate(Resources.Load("Prefabs/ItemIcon/IconMemo")) as GameObject;
			goIconMemo.transform.parent	= ParrentItemIconObj.transform;
			gbmIconMemo	= goIconMemo.GetComponent<GameButtonManager>();
			gbmIconMemo.intArgument	= i;
			gbmIconMemo.strArgument	= itemType;
			itemIconPosition(goIconMemo, i);
			break;

		case "MatchBox":
			goIconMatchBox	= Instantiate(Resources.Load("Prefabs/ItemIcon/IconMatchBoxClose")) as GameObject;
			goIconMatchBox.transform.parent	= ParrentItemIconObj.transform;
			gbmIconMatchBox	= goIconMatchBox.GetComponent<GameButtonManager>();
			gbmIconMatchBox.intArgument	= i;
			gbmIconMatchBox.strArgument	= itemType;
			itemIconPosition(goIconMatchBox, i);
			break;
		case "RightCatEye":
			goIconRightCatEye	= Instantiate(Resources.Load("Prefabs/ItemIcon/IconEyeRight")) as GameObject;
			goIconRightCatEye.transform.parent	= ParrentItemIconObj.transform;
			gbmIconRightCatEye	= goIconRightCatEye.GetComponent<GameButtonManager>();
			gbmIconRightCatEye.intArgument	= i;
			gbmIconRightCatEye.strArgument	= itemType;
			itemIconPosition(goIconRightCatEye, i);
			break;
		case "LeftCatEye":
			goIconLeftCatEye	= Instantiate(Resources.Load("Prefabs/ItemIcon/IconEyeLeft")) as GameObject;
			goIconLeftCatEye.transform.parent	= ParrentItemIconObj.transform;
			gbmIconLeftCatEye	= goIconLeftCatEye.GetComponent<GameButtonManager>();
			gbmIconLeftCatEye.intArgument	= i;
			gbmIconLeftCatEye.strArgument	= itemType;
			itemIconPosition(goIconLeftCatEye, i);
			break;
		case "Bin":
			goIconBin	= Instantiate(Resources.Load("Prefabs/ItemIcon/IconBin")) as GameObject;
			goIconBin.transform.parent			= ParrentItemIconObj.transform;
			gbmIconBin			= goIconBin.GetComponent<GameButtonManager>();
			// The child named "Img" is looked up before positioning so its sprite can be changed
			// afterwards. It switches to the water sprite only when iGimmickNo39 equals 1, and
			// otherwise the prefab's own sprite stays.
			UISprite uisIconTemp= goIconBin.transform.FindChild("Img").GetComponent<UISprite>();
			gbmIconBin.intArgument	= i;
			gbmIconBin.strArgument	= itemType;
			itemIconPosition(goIconBin, i);
			if (PlayerPrefs.GetInt("iGimmickNo39") == 1) {
				uisIconTemp.spriteName	= "itemIcon_binWater";
			}
			break;
		case "Bin2":
			goIconBin2	= Instantiate(Resources.Load("Prefabs/ItemIcon/Iconbin2Close")) as GameObject;
			goIconBin2.transform.parent			= ParrentItemIconObj.transform;
			gbmIconBin2			= goIconBin2.GetComponent<GameButtonManager>();
			gbmIconBin2.intArgument	= i;
			gbmIconBin2.strArgument	= itemType;
			itemIconPosition(goIconBin2, i);
			break;
		case "KeyYellow":
			goIconKeyYellow	= Instantiate(Resources.Load("Prefabs/ItemIcon/IconKeyYellow")) as GameObject;
			goIconKeyYellow.transform.parent	= ParrentItemIconObj.transform;
			gbmIconKeyYellow	= goIconKeyYellow.GetComponent<GameButtonManager>();
			gbmIconKeyYellow.intArgument	= i;
			gbmIconKeyYellow.strArgument	= itemType;
			itemIconPosition(goIconKeyYellow, i);
			break;
		case "Hammer":
			goIconHammer	= Instantiate(Resources.Load("Prefabs/ItemIcon/IconHammer")) as GameObject;
			goIconHammer.transform.parent			= ParrentItemIconObj.transform;
			gbmIconHammer			= goIconHammer.GetComponent<GameButtonManager>();
			gbmIconHammer.intArgument	= i;
			gbmIconHammer.strArgument	= itemType;
			itemIconPosition(goIconHammer, i);
			break;
		case "KeyRed":
			goIconKeyRed	= Instantiate(Resources.Load("Prefabs/ItemIcon/IconKeyRed")) as GameObject;
			goIconKeyRed.transform.parent	= ParrentItemIconObj.transform;
			gbmIconKeyRed	= goIconKeyRed.GetComponent<GameButtonManager>();
			gbmIconKeyRed.intArgument	= i;
			gbmIconKeyRed.strArgument	= itemType;
			itemIconPosition(goIconKeyRed, i);
			break;
		case "KeyRose":
			goIconKeyRose	= Instantiate(Resources.Load("Prefabs/ItemIcon/IconKeyRose")) as GameObject;
			goIconKeyRose.transform.parent	= ParrentItemIconObj.transform;
			gbmIconKeyRose	= goIconKeyRose.GetComponent<GameButtonManager>();
			GameObject goIconKeyRoseTemp	= goIconKeyRose.transform.FindChild("Img").gameObject;
			// Two different keys can select the plain rose-key sprite: iGimmickNo47 equal to 1, or
			// iGimmickNo45 equal to 3. Any other combination uses the "Penki" sprite, so this case
			// always assigns one of the two sprites explicitly.
			if (PlayerPrefs.GetInt("iGimmickNo47") == 1 || PlayerPrefs.GetInt("iGimmickNo45") == 3) {
				goIconKeyRoseTemp.GetComponent<UISprite>().spriteName	= "itemIcon_KeyRose";
			} else {
				goIconKeyRoseTemp.GetComponent<UISprite>().spriteName	= "itemIcon_KeyRosePenki";
			}
			gbmIconKeyRose.intArgument	= i;
			gbmIconKeyRose.strArgument	= itemType;
			itemIconPosition(goIconKeyRose, i);
			break;
		case "WhiteRose":
			goIconWhiteRose	= Instantiate(Resources.Load("Prefabs/ItemIcon/IconWhiteRose")) as GameObject;
			goIconWhiteRose.transform.parent	= ParrentItemIconObj.transform;
			gbmIconWhiteRose	= goIconWhiteRose.GetComponent<GameButtonManager>();
			gbmIconWhiteRose.intArgument	= i;
			gbmIconWhiteRose.strArgument	= itemType;
			itemIconPosition(goIconWhiteRose, i);
			break;
		case "KeyTeacup":
			goIconKeyTeacup	= Instantiate(Resources.Load("Prefabs/ItemIcon/IconKeyTeacup")) as GameObject;
			goIconKeyTeacup.transform.parent	= ParrentItemIconObj.transform;
			gbmIconKeyTeacup	= goIconKeyTeacup.GetComponent<GameButtonManager>();
			gbmIconKeyTeacup.intArgument	= i;
			gbmIconKeyTeacup.strArgument	= itemType;
			itemIconPosition(goIconKeyTeacup, i);
			break;
		case "StepLadder":
			goIconStepLadder	= Instantiate(Resources.Load("Prefabs/ItemIcon/Iconstepladder")) as GameObject;
			goIconStepLadder.transform.parent	= ParrentItemIconObj.transform;
			gbmIconStepLadder	= goIconStepLadder.GetComponent<GameButtonManager>();
			GameObject goIconStepLadderTemp		= goIconStepLadder.transform.FindChild("Img").gameObject;
			// The two checks are independent ifs on the same key. A value of 1 sets the first
			// sprite, 3 sets the second, and any other value leaves the prefab's sprite.
			// WaitForStepLadderChange writes 3 and changes this same icon's sprite directly.
			if (PlayerPrefs.GetInt("iGimmickNo49") == 1) {
				goIconStepLadderTemp.GetComponent<UISprite>().spriteName	= "itemIcon_stepladder";
			}
			if (PlayerPrefs.GetInt("iGimmickNo49") == 3) {
				goIconStepLadderTemp.GetComponent<UISprite>().spriteName	= "itemIcon_stepladder2";
			}
			gbmIconStepLadder.intArgument	= i;
			gbmIconStepLadder.strArgument	= itemType;
			itemIconPosition(goIconStepLadder, i);
			break;
		case "Brush":
			goIconBrush	= Instantiate(Resources.Load("Prefabs/ItemIcon/IconBrush")) as GameObject;
			goIconBrush.transform.parent	= ParrentItemIconObj.transform;
			gbmIconBrush	= goIconBrush.GetComponent<GameButtonManager>();
			// The sprite changes only when iGimmickNo50 equals 3; every other value keeps the
			// prefab default.
			if (PlayerPrefs.GetInt("iGimmickNo50") == 3) {
				goIconBrush.transform.FindChild("Img").gameObject.GetComponent<UISprite>().spriteName	= "itemIcon_BrushPenki";
			}
			gbmIconBrush.intArgument	= i;
			gbmIconBrush.strArgument	= itemType;
			itemIconPosition(goIconBrush, i);
			break;
		case "KeyAlice":
			goIconKeyAlice	= Instantiate(Resources.Load("Prefabs/ItemIcon/IconKeyAlice")) as GameObject;
			goIconKeyAlice.transform.parent	= ParrentItemIconObj.transform;
			gbmIconKeyAlice	= goIconKeyAlice.GetComponent<GameButtonManager>();
			gbmIconKeyAlice.intArgument	= i;
			gbmIconKeyAlice.strArgument	= itemType;
			itemIconPosition(goIconKeyAlice, i);
			break;
		default:
			break;
		}
	}

	// アイテム表示ステ変更
	protected void instantZmItemStateChange(GameObject targetObj)
	{
		// Every close-up passes through here. It is parented under goZmItemBase and given the
		// shared zoom position and scale. Its BoxCollider is then disabled, and callers re-enable
		// it only where the close-up must react to taps. GetComponent returns null when the
		// component is absent, so a prefab without a BoxCollider would throw on the last line.
		targetObj.transform.parent				= goZmItemBase.transform;
		targetObj.transform.localPosition	= v3ZmItemPosition;
		targetObj.transform.localScale			= v3ZmItemScale;

		targetObj.GetComponent<BoxCollider>().enabled			= false;
	}

	//	チカチカ処理
	protected IEnumerator playFlashBg()
	{
		// The loop runs 11 times, because i goes from 0 to 10 inclusive, and each pass shows and
		// then hides goFlashBg with two random waits of 0.01 to 0.03 seconds. The whole flicker
		// therefore lasts roughly 0.22 to 0.66 seconds plus frame rounding. It ends with the
		// object hidden.
		for (int i = 0; i <= 10; i++) {
			goFlashBg.SetActive (true);
			yield return new WaitForSeconds(Random.Range(0.01f, 0.03f));
			goFlashBg.SetActive (false);
			yield return new WaitForSeconds(Random.Range(0.01f, 0.03f));
		}
	}

	protected void baseUpdate()
	{
	}

	// セリフのチップ変更
	protected void faceChange(int faceNo)
	{
		// The three text containers are switched on before the switch, so even faceNo 0 first
		// enables them and then turns goText back off.
		goTextAll.SetActive (true);
		goTextBase.SetActive (true);
		goText.SetActive (true);

		// Cases 2 to 5 show goFace1 together with one other face object, for example 3 shows
		// goFace1 and goFace3. Case 1 shows goFace1 alone and case 6 shows only goFace6. bIsText
		// is true whenever a face is shown. A faceNo outside 0 to 6 leaves the containers on and
		// the faces unchanged.
		switch (faceNo) {
		case 0:
			// キャラ非表示
			noSmallChar();
			goText.SetActive(false);
			bIsText	= false;
			break;

		case 1:
			// キャラ表示
			goFace1.SetActive(true);
			goFace2.SetActive(false);
			goFace3.SetActive(false);
			goFace4.SetActive(false);
			goFace5.SetActive(false);
			goFace6.SetActive(false);
			goCharaSmall.SetActive(true);
			bIsText	= true;
			break;

		case 2:
			// キャラ表示
			goFace1.SetActive(true);
			goFace2.SetActive(true);
			goFace3.SetActive(false);
			goFace4.SetActive(false);
			goFace5.SetActive(false);
			goFace6.SetActive(false);
			goCharaSmall.SetActive(true);
			bIsText	= true;
			break;

		case 3:
			// キャラ表示
			goFace1.SetActive(true);
			goFace2.SetActive(false);
			goFace3.SetActive(true);
			goFace4.SetActive(false);
			goFace5.SetActive(false);
			goFace6.SetActive(false);
			goCharaSmall.SetActive(true);
			bIsText	= true;
			break;

		case 4:
			// キャラ表示
			goFace1.SetActive(true);
			goFace2.SetActive(false);
			goFace3.SetActive(false);
			goFace4.SetActive(true);
			goFace5.SetActive(false);
			goFace6.SetActive(false);
			goCharaSmall.SetActive(true);
			bIsText	= true;
			break;
		
		case 5:
			// キャラ表示
			goFace1.SetActive(true);
			goFace2.SetActive(false);
			goFace3.SetActive(false);
			goFace4.SetActive(false);
			goFace5.SetActive(true);
			goFace6.SetActive(false);
			goCharaSmall.SetActive(true);
			bIsText	= true;
			break;
		
		case 6:
			// キャラ表示
			goFace1.SetActive(false);
			goFace2.SetActive(false);
			goFace3.SetActive(false);
			goFace4.SetActive(false);
			goFace5.SetActive(false);
			goFace6.SetActive(true);
			goCharaSmall.SetActive(true);
			bIsText	= true;
			break;
		}
	}

	// セリフのチップ変更
	protected void largeFaceChange(int faceNo)
	{
		// This is the same scheme as faceChange but for the large character set, and it also
		// enables the name plate and name text. Case 0 hides the large faces and goText, while the
		// name objects stay on until charTextReset turns them off.
		goTextAll.SetActive (true);
		goTextBase.SetActive (true);
		goNameBase.SetActive (true);
		goNameText.SetActive (true);
		goText.SetActive (true);

		switch (faceNo) {
		case 0:
			// キャラ非表示
			noLargeChar();
			goText.SetActive(false);
			bIsText	= false;
			break;

		case 1:
			// キャラ表示
			goFaceLarge1.SetActive(true);
			goFaceLarge2.SetActive(false);
			goFaceLarge3.SetActive(false);
			goFaceLarge4.SetActive(false);
			goFaceLarge5.SetActive(false);
			goFaceLarge6.SetActive(false);
			goCharaLarge.SetActive(true);
			bIsText	= true;
			break;

		case 2:
			// キャラ表示
			goFaceLarge1.SetActive(true);
			goFaceLarge2.SetActive(true);
			goFaceLarge3.SetActive(false);
			goFaceLarge4.SetActive(false);
			goFaceLarge5.SetActive(false);
			goFaceLarge6.SetActive(false);
			goCharaLarge.SetActive(true);
			bIsText	= true;
			break;

		case 3:
			// キャラ表示
			goFaceLarge1.SetActive(true);
			goFaceLarge2.SetActive(false);
			goFaceLarge3.SetActive(true);
			goFaceLarge4.SetActive(false);
			goFaceLarge5.SetActive(false);
			goFaceLarge6.SetActive(false);
			goCharaLarge.SetActive(true);
			bIsText	= true;
			break;

		case 4:
			// キャラ表示
			goFaceLarge1.SetActive(true);
			goFaceLarge2.SetActive(false);
			goFaceLarge3.SetActive(false);
			goFaceLarge4.SetActive(true);
			goFaceLarge5.SetActive(false);
			goFaceLarge6.SetActive(false);
			goCharaLarge.SetActive(true);
			bIsText	= true;
			break;
		
		case 5:
			// キャラ表示
			goFaceLarge1.SetActive(true);
			goFaceLarge2.SetActive(false);
			goFaceLarge3.SetActive(false);
			goFaceLarge4.SetActive(false);
			goFaceLarge5.SetActive(true);
			goFaceLarge6.SetActive(false);
			goCharaLarge.SetActive(true);
			bIsText	= true;
			break;
		
		case 6:
			// キャラ表示
			goFaceLarge1.SetActive(false);
			goFaceLarge2.SetActive(false);
			goFaceLarge3.SetActive(false);
			goFaceLarge4.SetActive(false);
			goFaceLarge5.SetActive(false);
			goFaceLarge6.SetActive(true);
			goCharaLarge.SetActive(true);
			bIsText	= true;
			break;
		}
	}

	// text系の初期化
	protected void charTextReset()
	{
		// Order matters here. faceChange(0) and largeFaceChange(0) each switch goTextAll,
		// goTextBase and goText back on as their first step, so the later lines turn goText,
		// goNameText, goTextBase and goNameBase off after both calls. The face and character
		// objects are hidden by the two calls, and bIsText ends false.
		goTextAll.SetActive(false);
		faceChange(0);
		largeFaceChange(0);
		goText.SetActive(false);
		goNameText.SetActive(false);
		goTextBase.SetActive(false);
		goNameBase.SetActive(false);
		bIsText	= false;
	}

	protected void noSmallChar()
	{
		// This hides the small character container and goFace1 to goFace5; faceChange(0) relies on
		// it to clear the small faces.
		goCharaSmall.SetActive(false);
		goFace1.SetActive(false);
		goFace2.SetActive(false);
		goFace3.SetActive(false);
		goFace4.SetActive(false);
		goFace5.SetActive(false);
	}

	protected void noLargeChar()
	{
		// This hides the large character container and goFaceLarge1 to goFaceLarge5;
		// largeFaceChange(0) relies on it.
		goCharaLarge.SetActive(false);
		goFaceLarge1.SetActive(false);
		goFaceLarge2.SetActive(false);
		goFaceLarge3.SetActive(false);
		goFaceLarge4.SetActive(false);
		goFaceLarge5.SetActive(false);
	}

	// オープニング消す
	protected void clearIntro()
	{
		// Hides goBlackIn and nothing else.
		goBlackIn.SetActive(false);
	}

	/// <summary>
	/// The view switch runs in three steps. It stores the requested view, hides all fifteen panels
	/// and the zoom panel, and then enables one panel with its header sprite and footer buttons.
	/// The buttons' intArgument holds the view they lead to. From view 1, right goes to 2 and left
	/// goes to 3, while 2 and 3 each lead back to 1.
	/// </summary>
	protected void baseFooterViewChangeClick(int paramViewNumber)
	{
		// panelViewNumber is the only record of the current view that baseZoomEndClick and
		// baseZoomEndItemGet use to rebuild the screen after a zoom.
		panelViewNumber	= paramViewNumber;

		goPanelView1.SetActive(false);
		goPanelView2.SetActive(false);
		goPanelView3.SetActive(false);
		goPanelView4.SetActive(false);
		goPanelView5.SetActive(false);
		goPanelView6.SetActive(false);
		goPanelView7.SetActive(false);
		goPanelView8.SetActive(false);
		goPanelView9.SetActive(false);
		goPanelView10.SetActive(false);
		goPanelView11.SetActive(false);
		goPanelView12.SetActive(false);
		goPanelView13.SetActive(false);
		goPanelView14.SetActive(false);
		goPanelView15.SetActive(false);
		// The zoom panel is hidden as well, so changing view also removes any visible zoom
		// display.
		goPanelZoom.SetActive(false);

		// A number outside 1 to 15 leaves every panel hidden and writes nothing to PlayerPrefs,
		// although panelViewNumber has already taken the new value.
		switch(panelViewNumber) {
		case 1:
			// Each case saves its own number so that baseAwake can show the same panel on the next
			// load.
			PlayerPrefs.SetInt("iNowViewNo", 1);
			goPanelView1.SetActive(true);
			// Header sprites group the views: 1 to 3 use title1, 4 to 6 title2, 7 title3, 8 to 10
			// title4, 11 and 12 title5, and 13 to 15 title6.
			uisStageName.spriteName	= "common_header_title1";
			goFooterBtnRight.SetActive(true);
			gbmFooterBtnRight.intArgument	= 2;
			goFooterBtnLeft.SetActive(true);
			gbmFooterBtnLeft.intArgument	= 3;
			goFooterZmOutBtn.SetActive(false);
			break;
		case 2:
			PlayerPrefs.SetInt("iNowViewNo", 2);
			goPanelView2.SetActive(true);
			uisStageName.spriteName	= "common_header_title1";
			goFooterBtnRight.SetActive(false);
			goFooterBtnLeft.SetActive(true);
			gbmFooterBtnLeft.intArgument	= 1;
			goFooterZmOutBtn.SetActive(false);
			break;
		case 3:
			PlayerPrefs.SetInt("iNowViewNo", 3);
			goPanelView3.SetActive(true);
			uisStageName.spriteName	= "common_header_title1";
			goFooterBtnRight.SetActive(true);
			gbmFooterBtnRight.intArgument	= 1;
			goFooterBtnLeft.SetActive(false);
			goFooterZmOutBtn.SetActive(false);
			break;
		case 4:
			PlayerPrefs.SetInt("iNowViewNo", 4);
			goPanelView4.SetActive(true);
			uisStageName.spriteName	= "common_header_title2";
			goFooterBtnRight.SetActive(true);
			gbmFooterBtnRight.intArgument	= 5;
			goFooterBtnLeft.SetActive(false);
			goFooterZmOutBtn.SetActive(true);
			// baseZoomStartClick points this same button at "zoomEndClick" with arrFlg true. For
			// that reason every view that shows the button sets functionName back to
			// "footerViewChangeClick" and gives the view to return to: 4 returns to 1, 6 to 5, 7
			// and 8 to 4, 9 to 8, 11 to 3 and 13 to 11.
			gbmFooterZmOutBtn.functionName	= "footerViewChangeClick";
			gbmFooterZmOutBtn.intArgument	= 1;
			break;
		case 5:
			PlayerPrefs.SetInt("iNowViewNo", 5);
			goPanelView5.SetActive(true);
			uisStageName.spriteName	= "common_header_title2";
			goFooterBtnRight.SetActive(false);
			goFooterBtnLeft.SetActive(true);
			gbmFooterBtnLeft.intArgument	= 4;
			goFooterZmOutBtn.SetActive(false);
			break;
		case 6:
			PlayerPrefs.SetInt("iNowViewNo", 6);
			goPanelView6.SetActive(true);
			uisStageName.spriteName	= "common_header_title2";
			goFooterBtnRight.SetActive(false);
			goFooterBtnLeft.SetActive(false);
			goFooterZmOutBtn.SetActive(true);
			gbmFooterZmOutBtn.functionName	= "footerViewChangeClick";
			gbmFooterZmOutBtn.intArgument	= 5;
			// Only this case also clears strArgument and arrFlg on the zoom-out button; the other
			// cases leave whatever values an earlier zoom stored there.
			gbmFooterZmOutBtn.strArgument	= string.Empty;
			gbmFooterZmOutBtn.arrFlg		= false;
			break;
		case 7:
			PlayerPrefs.SetInt("iNowViewNo", 7);
			goPanelView7.SetActive(true);
			uisStageName.spriteName	= "common_header_title3";
			goFooterBtnRight.SetActive(true);
			gbmFooterBtnRight.intArgument	= 0;
			goFooterBtnLeft.SetActive(true);
			gbmFooterBtnLeft.intArgument	= 0;
			goFooterZmOutBtn.SetActive(true);
			gbmFooterZmOutBtn.functionName	= "footerViewChangeClick";
			gbmFooterZmOutBtn.intArgument	= 4;
			break;
		case 8:
			PlayerPrefs.SetInt("iNowViewNo", 8);
			goPanelView8.SetActive(true);
			uisStageName.spriteName	= "common_header_title4";
			goFooterBtnRight.SetActive(false);
			goFooterBtnLeft.SetActive(false);
			goFooterZmOutBtn.SetActive(true);
			gbmFooterZmOutBtn.functionName	= "footerViewChangeClick";
			gbmFooterZmOutBtn.intArgument	= 4;
			break;
		case 9:
			PlayerPrefs.SetInt("iNowViewNo", 9);
			goPanelView9.SetActive(true);
			uisStageName.spriteName	= "common_header_title4";
			goFooterBtnRight.SetActive(false);
			goFooterBtnLeft.SetActive(true);
			gbmFooterBtnLeft.intArgument	= 10;
			goFooterZmOutBtn.SetActive(true);
			gbmFooterZmOutBtn.functionName	= "footerViewChangeClick";
			gbmFooterZmOutBtn.intArgument	= 8;
			break;
		case 10:
			PlayerPrefs.SetInt("iNowViewNo", 10);
			goPanelView10.SetActive(true);
			uisStageName.spriteName	= "common_header_title4";
			goFooterBtnRight.SetActive(true);
			gbmFooterBtnRight.intArgument	= 9;
			goFooterBtnLeft.SetActive(false);
			goFooterZmOutBtn.SetActive(false);
			break;
		case 11:
			PlayerPrefs.SetInt("iNowViewNo", 11);
			goPanelView11.SetActive(true);
			uisStageName.spriteName	= "common_header_title5";
			goFooterBtnRight.SetActive(true);
			gbmFooterBtnRight.intArgument	= 12;
			goFooterBtnLeft.SetActive(false);
			goFooterZmOutBtn.SetActive(true);
			gbmFooterZmOutBtn.functionName	= "footerViewChangeClick";
			gbmFooterZmOutBtn.intArgument	= 3;
			break;
		case 12:
			PlayerPrefs.SetInt("iNowViewNo", 12);
			goPanelView12.SetActive(true);
			uisStageName.spriteName	= "common_header_title5";
			goFooterBtnRight.SetActive(false);
			goFooterBtnLeft.SetActive(true);
			gbmFooterBtnLeft.intArgument	= 11;
			goFooterZmOutBtn.SetActive(false);
			break;
		case 13:
			PlayerPrefs.SetInt("iNowViewNo", 13);
			goPanelView13.SetActive(true);
			uisStageName.spriteName	= "common_header_title6";
			goFooterBtnRight.SetActive(true);
			gbmFooterBtnRight.intArgument	= 14;
			goFooterBtnLeft.SetActive(true);
			gbmFooterBtnLeft.intArgument	= 15;
			goFooterZmOutBtn.SetActive(true);
			gbmFooterZmOutBtn.functionName	= "footerViewChangeClick";
			gbmFooterZmOutBtn.intArgument	= 11;
			break;
		case 14:
			PlayerPrefs.SetInt("iNowViewNo", 14);
			goPanelView14.SetActive(true);
			uisStageName.spriteName	= "common_header_title6";
			goFooterBtnRight.SetActive(false);
			goFooterBtnLeft.SetActive(true);
			gbmFooterBtnLeft.intArgument	= 13;
			goFooterZmOutBtn.SetActive(false);
			break;
		case 15:
			PlayerPrefs.SetInt("iNowViewNo", 15);
			goPanelView15.SetActive(true);
			uisStageName.spriteName	= "common_header_title6";
			goFooterBtnRight.SetActive(true);
			gbmFooterBtnRight.intArgument	= 13;
			goFooterBtnLeft.SetActive(false);
			goFooterZmOutBtn.SetActive(false);
			break;
		}
	}

	// ズームスタート
	protected void baseZoomStartClick(string zoomType, int itemNo)
	{
		// Opening a zoom retargets the shared zoom-out button in the footer. Its functionName
		// becomes "zoomEndClick" and it carries the zoom type and slot number, with arrFlg set.
		// The left and right buttons are hidden. These steps happen for every zoomType, including
		// ones with no case below, which then get an empty zoom panel.
		goPanelZoom.SetActive(true);
		bIsZoom			= true;
		goFooterZmOutBtn.SetActive(true);
		gbmFooterZmOutBtn.functionName	= "zoomEndClick";
		gbmFooterZmOutBtn.strArgument		= zoomType;
		gbmFooterZmOutBtn.intArgument		= itemNo;
		gbmFooterZmOutBtn.arrFlg				= true;
		goFooterBtnLeft.SetActive(false);
		goFooterBtnRight.SetActive(false);

		// Most cases build the close-up only when the item's iGimmickNo key equals 1, so a key at
		// another value opens the panel with no item in it. Bin, KeyYellow, Hammer, KeyTeacup,
		// StepLadder, Brush and KeyAlice build theirs without such a gate. Each built case sets
		// uisText's caption sprite, hides goTextTap and calls faceChange.
		switch (zoomType) {
		case "Driver":
			// changeStepLadder sets iGimmickNo3 to 2 when the driver is used, so from then on this
			// case adds nothing to the zoom.
			if (PlayerPrefs.GetInt("iGimmickNo3") == 1) {
				goZmItemBase.SetActive(true);
				goZmItemDriver	= Instantiate(Resources.Load("Prefabs/ZmItems/Item_ZmDriver")) as GameObject;
				instantZmItemStateChange(goZmItemDriver);
				uisText.spriteName	= "TextItem_driver";
				goTextTap.SetActive(false);
				faceChange(1);
			}
			break;
		
		case "ClothBar":
			if (PlayerPrefs.GetInt("iGimmickNo6") == 1) {
				goZmItemBase.SetActive(true);
				goZmItemClothBar	= Instantiate(Resources.Load("Prefabs/ZmItems/Item_ZmCloth_Bar")) as GameObject;
				// When iGimmickNo7 is 1 or 2, the child "Item_ZmBar" is hidden, leaving only the
				// cloth part of the combined prefab visible.
				if (PlayerPrefs.GetInt("iGimmickNo7") == 1 || PlayerPrefs.GetInt("iGimmickNo7") == 2) {
					goZmItemClothBar.transform.FindChild("Item_ZmBar").gameObject.SetActive(false);
				}
				instantZmItemStateChange(goZmItemClothBar);
				uisText.spriteName	= "TextItem_dloth";
				goTextTap.SetActive(false);
				faceChange(3);
			}
			break;

		case "KeyBrown":
			if (PlayerPrefs.GetInt("iGimmickNo13") == 1) {
				goZmItemBase.SetActive(true);
				goZmItemKeyBrown	= Instantiate(Resources.Load("Prefabs/ZmItems/Item_ZmKeyBrown")) as GameObject;
				instantZmItemStateChange(goZmItemKeyBrown);
				uisText.spriteName	= "TextItem_KeyBrown";
				goTextTap.SetActive(false);
				faceChange(2);
			}
			break;

		case "WoodBox":
			if (PlayerPrefs.GetInt("iGimmickNo14") == 1) {
				goZmItemBase.SetActive(true);
				goZmItemWoodBox		= Instantiate(Resources.Load("Prefabs/ZmItems/Item_ZmWoodBox")) as GameObject;
				instantZmItemStateChange(goZmItemWoodBox);
				// The collider is turned back on after instantZmItemStateChange disabled it, and
				// the close-up's button is retargeted to "woodSound", the name of the method below
				// that plays bgmWood.
				goZmItemWoodBox.GetComponent<BoxCollider>().enabled	= true;
				goZmItemWoodBox.GetComponent<GameButtonManager>().functionName	= "woodSound";
				uisText.spriteName	= "TextItem_WoodBox";
				goTextTap.SetActive(false);
				faceChange(5);
			}
			break;

		case "Match":
			if (PlayerPrefs.GetInt("iGimmickNo17") == 1) {
				goZmItemBase.SetActive(true);
				// Both branches assign goZmItemMatch, so the single instantZmItemStateChange call
				// after the if places whichever prefab was chosen. With iGimmickNo19 equal to 1
				// the lit prefab, caption and face 2 are used, and otherwise the unlit ones with
				// face 1.
				if (PlayerPrefs.GetInt("iGimmickNo19") == 1) {
					goZmItemMatch	= Instantiate(Resources.Load("Prefabs/ZmItems/Item_ZmMatchFire")) as GameObject;
					uisText.spriteName	= "TextItem_MatchFire";
					goTextTap.SetActive(false);
					faceChange(2);
				} else {
					goZmItemMatch	= Instantiate(Resources.Load("Prefabs/ZmItems/Item_ZmMatch")) as GameObject;
					uisText.spriteName	= "TextItem_Match";
					goTextTap.SetActive(false);
					faceChange(1);
				}
				instantZmItemStateChange(goZmItemMatch);
			}
			break;

		case "Memo":
			if (PlayerPrefs.GetInt("iGimmickNo16") == 1) {
				goZmItemBase.SetActive(true);
				goZmItemMemo		= Instantiate(Resources.Load("Prefabs/ZmItems/Item_ZmMemo")) as GameObject;
				instantZmItemStateChange(goZmItemMemo);
				// The open and closed children are cached by name so openMemo can swap them. The
				// memo always starts in the closed state here.
				goZmItemMemoOpen	= goZmItemMemo.transform.FindChild("Item_ZmMemoOpen").gameObject;
				goZmItemMemoClose	= goZmItemMemo.transform.FindChild("Item_ZmMemoClose").gameObject;
				goZmItemMemoOpen.SetActive(false);
				goZmItemMemoClose.SetActive(true);
				uisText.spriteName	= "TextItem_Memo";
				goTextTap.SetActive(false);
				faceChange(1);
			}
			break;

		case "MatchBox":
			if (PlayerPrefs.GetInt("iGimmickNo18") == 1) {
				goZmItemBase.SetActive(true);
				goZmItemMatchBox		= Instantiate(Resources.Load("Prefabs/ZmItems/Item_ZmMatchBox")) as GameObject;
				instantZmItemStateChange(goZmItemMatchBox);
				// This uses the same open and closed pair pattern as the memo, toggled later by
				// openMatchBox.
				goZmItemMatchBoxOpen	= goZmItemMatchBox.transform.FindChild("Item_ZmMatchBoxOpen").gameObject;
				goZmItemMatchBoxClose	= goZmItemMatchBox.transform.FindChild("Item_ZmMatchBoxClose").gameObject;
				goZmItemMatchBoxOpen.SetActive(false);
				goZmItemMatchBoxClose.SetActive(true);
				uisText.spriteName	= "TextItem_MatchBox";
				goTextTap.SetActive(false);
				faceChange(1);
			}
			break;

		case "RightCatEye":
			if (PlayerPrefs.GetInt("iGimmickNo21") == 1) {
				goZmItemBase.SetActive(true);
				goZmItemRightCatEye		= Instantiate(Resources.Load("Prefabs/ZmItems/Item_ZmEyeRight")) as GameObject;
				instantZmItemStateChange(goZmItemRightCatEye);
				uisText.spriteName	= "TextItem_EyeRight";
				goTextTap.SetActive(false);
				faceChange(5);
			}
			break;

		case "LeftCatEye":
			if (PlayerPrefs.GetInt("iGimmickNo24") == 1) {
				goZmItemBase.SetActive(true);
				goZmItemLeftCatEye		= Instantiate(Resources.Load("Prefabs/ZmItems/Item_ZmEyeLeft")) as GameObject;
				instantZmItemStateChange(goZmItemLeftCatEye);
				uisText.spriteName	= "TextItem_EyeLeft";
				goTextTap.SetActive(false);
				faceChange(2);
			}
			break;

		case "Bin":
			// There is no progress gate. The water sprite and caption are used when iGimmickNo39
			// equals 1, and the collider is re-enabled only while iGimmickNo33 is not 1, so the
			// bin stops reacting to taps once that key reaches 1.
			goZmItemBase.SetActive(true);
			goZmItemBin					= Instantiate(Resources.Load("Prefabs/ZmItems/Item_ZmBin")) as GameObject;
			instantZmItemStateChange(goZmItemBin);
			if (PlayerPrefs.GetInt("iGimmickNo39") == 1) {
				goZmItemBin.GetComponent<UISprite>().spriteName	= "item_binWater";
				uisText.spriteName	= "TextItem_binWater";
				goTextTap.SetActive(false);
				faceChange(2);
			} else {
				uisText.spriteName	= "TextItem_bin";
				goTextTap.SetActive(false);
				faceChange(2);
			}
			if (PlayerPrefs.GetInt("iGimmickNo33") != 1) {
				goZmItemBin.GetComponent<BoxCollider>().enabled	= true;
			}
			break;

		case "KeyYellow":
			// There is no progress gate, and the key reacts to taps only while iGimmickNo36 is not
			// 1.
			goZmItemBase.SetActive(true);
			goZmItemKeyYellow				= Instantiate(Resources.Load("Prefabs/ZmItems/Item_ZmKeyYellow")) as GameObject;
			instantZmItemStateChange(goZmItemKeyYellow);
			if (PlayerPrefs.GetInt("iGimmickNo36") != 1) {
				goZmItemKeyYellow.GetComponent<BoxCollider>().enabled	= true;
			}
			uisText.spriteName	= "TextItem_KeyYellow";
			goTextTap.SetActive(false);
			faceChange(2);
			break;

		case "Hammer":
			goZmItemBase.SetActive(true);
			goZmItemHammer				= Instantiate(Resources.Load("Prefabs/ZmItems/Item_ZmHammer")) as GameObject;
			instantZmItemStateChange(goZmItemHammer);
			uisText.spriteName	= "TextItem_Hummer";
			goTextTap.SetActive(false);
			faceChange(4);
			break;

		case "Bin2":
			if (PlayerPrefs.GetInt("iGimmickNo42") == 1) {
				goZmItemBase.SetActive(true);
				goZmItemBin2			= Instantiate(Resources.Load("Prefabs/ZmItems/Item_ZmBin2")) as GameObject;
				instantZmItemStateChange(goZmItemBin2);
				// The tap handler becomes "openBin2", the method that counts taps on this
				// close-up. Its collider stays on only while iGimmickNo43 is not 1, the value
				// baseItemGet writes once the red key is taken.
				goZmItemBin2.GetComponent<GameButtonManager>().functionName	= "openBin2";
				if (PlayerPrefs.GetInt("iGimmickNo43") != 1) {
					goZmItemBin2.GetComponent<BoxCollider>().enabled	= true;
				}
				uisText.spriteName	= "TextItem_bin2";
				goTextTap.SetActive(false);
				faceChange(1);
			}
			break;

		case "KeyRed":
			if (PlayerPrefs.GetInt("iGimmickNo43") == 1) {
				goZmItemBase.SetActive(true);
				goZmItemKeyRed			= Instantiate(Resources.Load("Prefabs/ZmItems/Item_ZmKeyRed")) as GameObject;
				instantZmItemStateChange(goZmItemKeyRed);
				uisText.spriteName	= "TextItem_keyRed";
				goTextTap.SetActive(false);
				faceChange(2);
			}
			break;

		case "KeyRose":
			// The close-up appears when iGimmickNo45 is 1 or 3. The plain sprite with face 3 needs
			// both iGimmickNo47 equal to 2 and iGimmickNo45 equal to 3. Otherwise the "Penki"
			// sprite with face 6 is used, so iGimmickNo45 = 1 always gives the "Penki" look.
			if (PlayerPrefs.GetInt("iGimmickNo45") == 1 || PlayerPrefs.GetInt("iGimmickNo45") == 3) {
				goZmItemBase.SetActive(true);
				goZmItemKeyRose			= Instantiate(Resources.Load("Prefabs/ZmItems/Item_ZmKeyRose")) as GameObject;
				instantZmItemStateChange(goZmItemKeyRose);
				if (PlayerPrefs.GetInt("iGimmickNo47") == 2 && PlayerPrefs.GetInt("iGimmickNo45") == 3) {
					goZmItemKeyRose.GetComponent<UISprite>().spriteName	= "item_KeyRose";
					uisText.spriteName	= "TextItem_KeyRose";
					goTextTap.SetActive(false);
					faceChange(3);
				} else {
					goZmItemKeyRose.GetComponent<UISprite>().spriteName	= "item_KeyRosePenki";
					uisText.spriteName	= "TextItem_KeyRosePenki";
					goTextTap.SetActive(false);
					faceChange(6);
				}
			}
			break;

		case "WhiteRose":
			if (PlayerPrefs.GetInt("iGimmickNo46") == 1) {
				goZmItemBase.SetActive(true);
				goZmItemWhiteRose			= Instantiate(Resources.Load("Prefabs/ZmItems/Item_ZmWhiteRose")) as GameObject;
				instantZmItemStateChange(goZmItemWhiteRose);
				uisText.spriteName	= "TextItem_WhiteRose";
				goTextTap.SetActive(false);
				faceChange(2);
			}
			break;

		case "KeyTeacup":
			goZmItemBase.SetActive(true);
			goZmItemKeyTeacup			= Instantiate(Resources.Load("Prefabs/ZmItems/Item_ZmKeyTeacup")) as GameObject;
			instantZmItemStateChange(goZmItemKeyTeacup);
			// With iGimmickNo48 equal to 1, the teacup key is only shown. Any other value enables
			// its collider and also hides the zoom-out button that was just shown, so this zoom
			// has no footer button to close it.
			if (PlayerPrefs.GetInt("iGimmickNo48") == 1) {
				uisText.spriteName	= "TextItem_KeyTeacup";
				goTextTap.SetActive(false);
				faceChange(3);
			} else {
				goZmItemKeyTeacup.GetComponent<BoxCollider>().enabled	= true;
				goFooterZmOutBtn.SetActive(false);
				uisText.spriteName	= "TextItem_KeyTeacupBefore";
				goTextTap.SetActive(false);
				faceChange(2);
			}
			break;

		case "StepLadder":
			// 最深部の条件
			if (PlayerPrefs.GetInt("iGalleryNo02") == 1 && PlayerPrefs.GetInt("iGimmickNo55") == 1 && PlayerPrefs.GetInt("iGimmickNo49") == 2) {
				baseZoomEndItemGet();
				break;
			}
			goZmItemBase.SetActive(true);
			goZmItemStepLadder			= Instantiate(Resources.Load("Prefabs/ZmItems/Item_ZmStepLadder")) as GameObject;
			instantZmItemStateChange(goZmItemStepLadder);
			// With iGimmickNo49 at 2, only iGimmickNo56 values 1 to 4 enable the collider and set
			// a caption. Even values (2, 4) use the second sprite and face 2, and odd values (1,
			// 3) use the first sprite and face 1. Any other value of iGimmickNo56 leaves the
			// close-up with its collider off and the caption unchanged.
			if (PlayerPrefs.GetInt("iGimmickNo49") == 2) {
				if (PlayerPrefs.GetInt("iGimmickNo56") == 1 || PlayerPrefs.GetInt("iGimmickNo56") == 2 ||
					PlayerPrefs.GetInt("iGimmickNo56") == 3 || PlayerPrefs.GetInt("iGimmickNo56") == 4) {
					goZmItemStepLadder.GetComponent<BoxCollider>().enabled		= true;
					if (PlayerPrefs.GetInt("iGimmickNo56") == 2 || PlayerPrefs.GetInt("iGimmickNo56") == 4) {
						goZmItemStepLadder.GetComponent<UISprite>().spriteName	= "item_stepladder2";
						uisText.spriteName	= "TextItem_stepladder2";
						goTextTap.SetActive(false);
						faceChange(2);
					}
					if (PlayerPrefs.GetInt("iGimmickNo56") == 1 || PlayerPrefs.GetInt("iGimmickNo56") == 3) {
						goZmItemStepLadder.GetComponent<UISprite>().spriteName	= "item_stepladder";
						uisText.spriteName	= "TextItem_stepladder";
						goTextTap.SetActive(false);
						faceChange(1);
					}
				}
			}
			// ステチェが違った場合
			if (PlayerPrefs.GetInt("iGimmickNo49") != 2) {
				goZmItemStepLadder.GetComponent<BoxCollider>().enabled	= true;
				uisText.spriteName	= "TextItem_stepladder";
				goTextTap.SetActive(false);
				faceChange(1);
			}
			// ステチェがメモ無の場合
			if (PlayerPrefs.GetInt("iGimmickNo49") == 1) {
				goZmItemStepLadder.GetComponent<GameButtonManager>().functionName	= "stepLadderZoom";
				goZmItemStepLadder.GetComponent<BoxCollider>().enabled				= true;
			}
			// ステチェが完成の場合
			if (PlayerPrefs.GetInt("iGimmickNo49") == 3) {
				goZmItemStepLadder.GetComponent<UISprite>().spriteName	= "item_stepladder2";
				goZmItemStepLadder.GetComponent<BoxCollider>().enabled	= false;
				uisText.spriteName	= "TextItem_stepladder2";
				goTextTap.SetActive(false);
				faceChange(2);
			}
			// ステチェが持っていないまたはゲートが開いていない場合			
			if (PlayerPrefs.GetInt("iGimmickNo31") == 1) {
				// ステチェが塗った状態の場合
				if (PlayerPrefs.GetInt("iGimmickNo46") == 3) {
					goZmItemStepLadder.GetComponent<UISprite>().spriteName	= "item_stepladder2";
					goZmItemStepLadder.GetComponent<BoxCollider>().enabled	= false;
					uisText.spriteName	= "TextItem_stepladder";
					goTextTap.SetActive(false);
					faceChange(2);
				}
				// ステチェがメモの状態の場合
				if (PlayerPrefs.GetInt("iGimmickNo46") == 1) {
					goZmItemStepLadder.GetComponent<UISprite>().spriteName	= "item_stepladder";
					goZmItemStepLadder.GetComponent<BoxCollider>().enabled	= true;
					goZmItemStepLadder.GetComponent<GameButtonManager>().functionName	= "stepLadderZoom";
					goZmItemStepLadder.GetComponent<BoxCollider>().enabled				= true;
					uisText.spriteName	= "TextItem_stepladder";
					goTextTap.SetActive(false);
					faceChange(1);
				}
			}
			break;

		case "Brush":
			goZmItemBase.SetActive(true);
			goZmItemBrush			= Instantiate(Resources.Load("Prefabs/ZmItems/Item_ZmBrush")) as GameObject;
			instantZmItemStateChange(goZmItemBrush);
			// Only the sprite and caption depend on iGimmickNo50 being 3; both branches show face
			// 3.
			if (PlayerPrefs.GetInt("iGimmickNo50") == 3) {
				goZmItemBrush.GetComponent<UISprite>().spriteName	= "item_BrushPenki";
				uisText.spriteName	= "TextItem_BrushPenki";
				goTextTap.SetActive(false);
				faceChange(3);
			} else {
				uisText.spriteName	= "TextItem_Brush";
				goTextTap.SetActive(false);
				faceChange(3);
			}
			break;

		case "KeyAlice":
			goZmItemBase.SetActive(true);
			goZmItemKeyAlice			= Instantiate(Resources.Load("Prefabs/ZmItems/Item_ZmKeyAlice")) as GameObject;
			instantZmItemStateChange(goZmItemKeyAlice);
			// The collider is enabled in both branches, but only iGimmickNo59 values 1 or 3
			// retarget taps to "KeyAliceLook". Those values also start iKeyAliceTouchNo at 1, so
			// the first tap shows the second sprite of the cycle.
			if (PlayerPrefs.GetInt("iGimmickNo59") == 1 || PlayerPrefs.GetInt("iGimmickNo59") == 3) {
				goZmItemKeyAlice.GetComponent<BoxCollider>().enabled	= true;
				goZmItemKeyAlice.GetComponent<GameButtonManager>().functionName	= "KeyAliceLook";
				iKeyAliceTouchNo	= 1;
				uisText.spriteName	= "TextItem_KeyAlice";
				goTextTap.SetActive(false);
				faceChange(6);
			} else {
				goZmItemKeyAlice.GetComponent<BoxCollider>().enabled	= true;
				uisText.spriteName	= "TextItem_KeyAlice";
				goTextTap.SetActive(false);
				faceChange(6);
			}
			break;
		}
	}

	/// <summary>
	/// Tap target set by the WoodBox zoom case. It plays bgmWood once through the component's
	/// legacy audio property.
	/// </summary>
	protected void woodSound()
	{
		audio.PlayOneShot(bgmWood);
	}

	/// <summary>
	/// With the match selected, tapping the matchbox lights it. iGimmickNo19 is saved as 1 first so
	/// that the baseZoomStartClick call below picks the lit Match prefab. The matchbox icon is then
	/// consumed, freeing its slot, and iGimmickNo18 becomes 2, which stops the MatchBox zoom case
	/// from building again. Without the match selected, the box only toggles open or closed.
	/// </summary>
	protected void openMatchBox(string state)
	{
		if (bItemChoiceMatchFlg) {
			audio.PlayOneShot(bgmMatchFire);
			PlayerPrefs.SetInt("iGimmickNo19", 1);
			
			costItemIcon(goIconMatchBox, gbmIconMatchBox);
			PlayerPrefs.SetInt("iGimmickNo18", 2);
			bItemChoiceMatchBoxFlg	= false;
			Destroy(goZmItemMatchBox);
			
			charTextReset();	// ボックス系はここで全リセット
			// The zoom reopens as Match in the match icon's own slot. The Match case builds
			// something only while iGimmickNo17 equals 1.
			baseZoomStartClick("Match", gbmIconMatch.intArgument);
			// The icon's child "Img" is updated directly, because the existing icon is kept rather
			// than rebuilt through setPPItemIconDisplay.
			goIconMatchImg			= goIconMatch.transform.FindChild("Img").gameObject;
			uisIconMatchImg			= goIconMatchImg.GetComponent<UISprite>();
			uisIconMatchImg.spriteName			= "itemIcon_MatchFire";
		} else {
			audio.PlayOneShot(bgmMatchBox);

			// The state string describes the box before the tap: "close" opens it and "open"
			// closes it. Any other string plays the sound and changes nothing.
			if (state == "close") {
				goZmItemMatchBoxOpen.SetActive(true);
				goZmItemMatchBoxClose.SetActive(false);
			} else if (state == "open") {
				goZmItemMatchBoxOpen.SetActive(false);
				goZmItemMatchBoxClose.SetActive(true);
			}
		}
	}

	protected void openMemo(string state)
	{
		// The sound plays for every call. As with the matchbox, "close" shows the open memo,
		// "open" shows the closed one, and other strings only play the sound.
		audio.PlayOneShot(bgmMemo);

		if (state == "close") {
			goZmItemMemoOpen.SetActive(true);
			goZmItemMemoClose.SetActive(false);
		} else if (state == "open") {
			goZmItemMemoOpen.SetActive(false);
			goZmItemMemoClose.SetActive(true);
		}
	}
	/// <summary>
	/// The tap count cycles through three sprites: 0 → item_KeyAlice, 1 → item_KeyAlice2, 2 →
	/// item_KeyAlice3, which also saves iGimmickNo59 = 3 and resets the count to 0. Starting from
	/// the zoom's value of 1, successive taps show 2, 3, 1, 2 and so on.
	/// </summary>
	protected void KeyAliceLook()
	{
		audio.PlayOneShot(bgmButton);

		if (iKeyAliceTouchNo == 0) {
			iKeyAliceTouchNo++;
			goZmItemKeyAlice.GetComponent<UISprite>().spriteName = "item_KeyAlice";
		} else if (iKeyAliceTouchNo == 1) {
			iKeyAliceTouchNo++;
			goZmItemKeyAlice.GetComponent<UISprite>().spriteName = "item_KeyAlice2";
		} else if (iKeyAliceTouchNo == 2) {
			goZmItemKeyAlice.GetComponent<UISprite>().spriteName = "item_KeyAlice3";
			PlayerPrefs.SetInt("iGimmickNo59", 3);
			iKeyAliceTouchNo	= 0;
		}
	}
	/// <summary>
	/// Shows the countdown object and sets the static GameinfoScript.bCountDownFlg.
	/// </summary>
	protected void countDownStart()
	{
		goCountDown.SetActive(true);
		GameinfoScript.bCountDownFlg	= true;
	}
		
	/// <summary>
	/// Replaces the ladder close-up with a closer prefab whose taps go to "changeStepLadder". After
	/// the Destroy, goZmItemStepLadder refers to a destroyed object until WaitForStepLadderChange
	/// instantiates a new ladder into that field.
	/// </summary>
	protected void stepLadderZoom()
	{
		Destroy(goZmItemStepLadder);
		goZmItemStepLadderZoom			= Instantiate(Resources.Load("Prefabs/ZmItems/Item_ZmStepLadderZoom")) as GameObject;
		instantZmItemStateChange(goZmItemStepLadderZoom);
		goZmItemStepLadderZoom.GetComponent<BoxCollider>().enabled	= true;
		goZmItemStepLadderZoom.GetComponent<GameButtonManager>().functionName	= "changeStepLadder";
	}

	protected void changeStepLadder()
	{
		// A tap with the driver selected uses it up: iGimmickNo3 becomes 2, its icon and slot are
		// freed, iGimmickNo49 becomes 3 and the animation starts. A tap without the driver
		// selected does nothing.
		if (bItemChoiceDriverFlg) {
			PlayerPrefs.SetInt("iGimmickNo3", 2);
			
			costItemIcon(goIconDriver, gbmIconDriver);
			bItemChoiceDriverFlg	= false;
			
			PlayerPrefs.SetInt("iGimmickNo49", 3);
			StartCoroutine(WaitForStepLadderChange());
		}
	}

	protected IEnumerator WaitForStepLadderChange() {
		// The static GameinfoScript flag is false for the whole sequence and set back to true only
		// at the end. The "kanagu" child fades through its TweenAlpha for 1.5 seconds and is
		// swapped for "kanaguChange". After 2 more seconds the close-up is replaced by a finished
		// ladder, so the sequence lasts about 3.5 seconds.
		audio.PlayOneShot(bgmScrew);	// キラキラ
		
		GameinfoScript.bGbMngFlg		= false;
		
		GameObject goKanagu				= goZmItemStepLadderZoom.transform.FindChild("kanagu").gameObject;
		GameObject goKanaguChange		= goZmItemStepLadderZoom.transform.FindChild("kanaguChange").gameObject;
		goKanagu.GetComponent<TweenAlpha>().enabled	= true;
		yield return new WaitForSeconds(1.5f);
		goKanagu.SetActive(false);
		goKanaguChange.SetActive (true);

		yield return new WaitForSeconds(2f);

		Destroy(goZmItemStepLadderZoom);
		audio.PlayOneShot(bgmLadder);	// 完成
		
		goZmItemStepLadder	= Instantiate(Resources.Load("Prefabs/ZmItems/Item_ZmStepLadder")) as GameObject;
		instantZmItemStateChange(goZmItemStepLadder);
		goZmItemStepLadder.GetComponent<UISprite>().spriteName	= "item_stepladder2";
		uisText.spriteName	= "TextItem_stepladder2";
		goTextTap.SetActive(false);
		faceChange(2);
		
		// The inventory icon gets the finished sprite here, matching what setPPItemIconDisplay
		// would choose for iGimmickNo49 = 3 on the next rebuild.
		goIconStepLadder.transform.FindChild("Img").gameObject.GetComponent<UISprite>().spriteName	= "itemIcon_stepladder2";	
		GameinfoScript.bGbMngFlg		= true;
	}

	// ズームエンド
	protected void baseZoomEndClick(string zoomType, int itemNo)
	{
		// Closing a zoom clears every selection and its highlight, resets the caption and faces,
		// hides the zoom objects and resets the zoom-out button. It then rebuilds the view from
		// panelViewNumber with the same table as baseFooterViewChangeClick. The footer buttons are
		// set active first, and the view switch then hides the ones that view lacks.
		itemChoiceAlloff();
		charTextReset();
		chgItemChoiceBg(false, itemNo);

		goPanelZoom.SetActive(false);
		goZmItemBase.SetActive(false);
		goZmBg2.SetActive(false);
		bIsZoom			= false;
		goFooterZmOutBtn.SetActive(false);
		gbmFooterZmOutBtn.strArgument		= string.Empty;
		gbmFooterZmOutBtn.intArgument		= 0;
		gbmFooterZmOutBtn.arrFlg				= false;
		goFooterBtnLeft.SetActive(true);
		goFooterBtnRight.SetActive(true);

		goPanelView1.SetActive(false);
		goPanelView2.SetActive(false);
		goPanelView3.SetActive(false);
		goPanelView4.SetActive(false);
		goPanelView5.SetActive(false);
		goPanelView6.SetActive(false);
		goPanelView7.SetActive(false);
		goPanelView8.SetActive(false);
		goPanelView9.SetActive(false);
		goPanelView10.SetActive(false);
		goPanelView11.SetActive(false);
		goPanelView12.SetActive(false);
		goPanelView13.SetActive(false);
		goPanelView14.SetActive(false);
		goPanelView15.SetActive(false);
		goPanelZoom.SetActive(false);

		// This rebuilds the view recorded in panelViewNumber without writing iNowViewNo, since the
		// view itself has not changed.
		switch(panelViewNumber) {
		case 1:
			goPanelView1.SetActive(true);
			uisStageName.spriteName	= "common_header_title1";
			goFooterBtnRight.SetActive(true);
			gbmFooterBtnRight.intArgument	= 2;
			goFooterBtnLeft.SetActive(true);
			gbmFooterBtnLeft.intArgument	= 3;
			goFooterZmOutBtn.SetActive(false);
			break;
		case 2:
			goPanelView2.SetActive(true);
			uisStageName.spriteName	= "common_header_title1";
			goFooterBtnRight.SetActive(false);
			goFooterBtnLeft.SetActive(true);
			gbmFooterBtnLeft.intArgument	= 1;
			goFooterZmOutBtn.SetActive(false);
			break;
		case 3:
			goPanelView3.SetActive(true);
			uisStageName.spriteName	= "common_header_title1";
			goFooterBtnRight.SetActive(true);
			gbmFooterBtnRight.intArgument	= 1;
			goFooterBtnLeft.SetActive(false);
			goFooterZmOutBtn.SetActive(false);
			break;
		case 4:
			goPanelView4.SetActive(true);
			uisStageName.spriteName	= "common_header_title2";
			goFooterBtnRight.SetActive(true);
			gbmFooterBtnRight.intArgument	= 5;
			goFooterBtnLeft.SetActive(false);
			goFooterZmOutBtn.SetActive(true);
			gbmFooterZmOutBtn.functionName	= "footerViewChangeClick";
			gbmFooterZmOutBtn.intArgument	= 1;
			break;
		case 5:
			goPanelView5.SetActive(true);
			uisStageName.spriteName	= "common_header_title2";
			goFooterBtnRight.SetActive(false);
			goFooterBtnLeft.SetActive(true);
			gbmFooterBtnLeft.intArgument	= 4;
			goFooterZmOutBtn.SetActive(false);
			break;
		case 6:
			goPanelView6.SetActive(true);
			uisStageName.spriteName	= "common_header_title2";
			goFooterBtnRight.SetActive(false);
			goFooterBtnLeft.SetActive(false);
			goFooterZmOutBtn.SetActive(true);
			gbmFooterZmOutBtn.functionName	= "footerViewChangeClick";
			gbmFooterZmOutBtn.intArgument	= 5;
			gbmFooterZmOutBtn.strArgument	= string.Empty;
			gbmFooterZmOutBtn.arrFlg		= false;
			break;
		case 7:
			goPanelView7.SetActive(true);
			uisStageName.spriteName	= "common_header_title3";
			goFooterBtnRight.SetActive(true);
			gbmFooterBtnRight.intArgument	= 0;
			goFooterBtnLeft.SetActive(true);
			gbmFooterBtnLeft.intArgument	= 0;
			goFooterZmOutBtn.SetActive(true);
			gbmFooterZmOutBtn.functionName	= "footerViewChangeClick";
			gbmFooterZmOutBtn.intArgument	= 4;
			break;
		case 8:
			goPanelView8.SetActive(true);
			uisStageName.spriteName	= "common_header_title4";
			goFooterBtnRight.SetActive(false);
			goFooterBtnLeft.SetActive(false);
			goFooterZmOutBtn.SetActive(true);
			gbmFooterZmOutBtn.functionName	= "footerViewChangeClick";
			gbmFooterZmOutBtn.intArgument	= 4;
			break;
		case 9:
			goPanelView9.SetActive(true);
			uisStageName.spriteName	= "common_header_title4";
			goFooterBtnRight.SetActive(false);
			goFooterBtnLeft.SetActive(true);
			gbmFooterBtnLeft.intArgument	= 10;
			goFooterZmOutBtn.SetActive(true);
			gbmFooterZmOutBtn.functionName	= "footerViewChangeClick";
			gbmFooterZmOutBtn.intArgument	= 8;
			break;
		case 10:
			goPanelView10.SetActive(true);
			uisStageName.spriteName	= "common_header_title4";
			goFooterBtnRight.SetActive(true);
			gbmFooterBtnRight.intArgument	= 9;
			goFooterBtnLeft.SetActive(false);
			goFooterZmOutBtn.SetActive(false);
			break;
		case 11:
			goPanelView11.SetActive(true);
			uisStageName.spriteName	= "common_header_title5";
			goFooterBtnRight.SetActive(true);
			gbmFooterBtnRight.intArgument	= 12;
			goFooterBtnLeft.SetActive(false);
			goFooterZmOutBtn.SetActive(true);
			gbmFooterZmOutBtn.functionName	= "footerViewChangeClick";
			gbmFooterZmOutBtn.intArgument	= 3;
			break;
		case 12:
			goPanelView12.SetActive(true);
			uisStageName.spriteName	= "common_header_title5";
			goFooterBtnRight.SetActive(false);
			goFooterBtnLeft.SetActive(true);
			gbmFooterBtnLeft.intArgument	= 11;
			goFooterZmOutBtn.SetActive(false);
			break;
		case 13:
			goPanelView13.SetActive(true);
			uisStageName.spriteName	= "common_header_title6";
			goFooterBtnRight.SetActive(true);
			gbmFooterBtnRight.intArgument	= 14;
			goFooterBtnLeft.SetActive(true);
			gbmFooterBtnLeft.intArgument	= 15;
			goFooterZmOutBtn.SetActive(true);
			gbmFooterZmOutBtn.functionName	= "footerViewChangeClick";
			gbmFooterZmOutBtn.intArgument	= 11;
			break;
		case 14:
			goPanelView14.SetActive(true);
			uisStageName.spriteName	= "common_header_title6";
			goFooterBtnRight.SetActive(false);
			goFooterBtnLeft.SetActive(true);
			gbmFooterBtnLeft.intArgument	= 13;
			goFooterZmOutBtn.SetActive(false);
			break;
		case 15:
			goPanelView15.SetActive(true);
			uisStageName.spriteName	= "common_header_title6";
			goFooterBtnRight.SetActive(true);
			gbmFooterBtnRight.intArgument	= 13;
			goFooterBtnLeft.SetActive(false);
			goFooterZmOutBtn.SetActive(false);
			break;
		}

		// All six itemChoiceItem flags are cleared here, before the per-type cleanup below.
		itemChoiceItem1Flg	= false;
		itemChoiceItem2Flg	= false;
		itemChoiceItem3Flg	= false;
		itemChoiceItem4Flg	= false;
		itemChoiceItem5Flg	= false;
		itemChoiceItem6Flg	= false;

		// "Item1" to "Item6" hide the matching goZmItem and set that icon back to "itemChoiceOn"
		// with its slot and type. The named item types destroy their close-up and, for most of
		// them, reset the icon's handler and selection flag.
		switch (zoomType) {
		case "Item1":
			goZmItem1.gameObject.SetActive(false);
			chgItemChoiceBg(false, itemNo);
			
			item1IconGbm.functionName	= "itemChoiceOn";
			item1IconGbm.intArgument	= itemNo;
			item1IconGbm.strArgument	= "Item1";
			itemChoiceItem1Flg			= false;
			break;
		case "Item2":
			goZmItem2.gameObject.SetActive(false);
			chgItemChoiceBg(false, itemNo);
			
			item2IconGbm.functionName	= "itemChoiceOn";
			item2IconGbm.intArgument	= itemNo;
			item2IconGbm.strArgument	= "Item2";
			itemChoiceItem2Flg			= false;
			break;
		case "Item3":
			goZmItem3.gameObject.SetActive(false);
			chgItemChoiceBg(false, itemNo);
			
			item3IconGbm.functionName	= "itemChoiceOn";
			item3IconGbm.intArgument	= itemNo;
			item3IconGbm.strArgument	= "Item3";
			itemChoiceItem3Flg			= false;
			break;
		case "Item4":
			goZmItem4.gameObject.SetActive(false);
			chgItemChoiceBg(false, itemNo);
			
			item4IconGbm.functionName	= "itemChoiceOn";
			item4IconGbm.intArgument	= itemNo;
			item4IconGbm.strArgument	= "Item4";
			itemChoiceItem4Flg			= false;
			break;
		case "Item5":
			goZmItem5.gameObject.SetActive(false);
			chgItemChoiceBg(false, itemNo);
			
			item5IconGbm.functionName	= "itemChoiceOn";
			item5IconGbm.intArgument	= itemNo;
			item5IconGbm.strArgument	= "Item5";
			itemChoiceItem5Flg			= false;
			break;
		case "Item6":
			goZmItem6.gameObject.SetActive(false);
			chgItemChoiceBg(false, itemNo);
			
			item6IconGbm.functionName	= "itemChoiceOn";
			item6IconGbm.intArgument	= itemNo;
			item6IconGbm.strArgument	= "Item6";
			itemChoiceItem6Flg			= false;
			break;

		case "Driver":
			Destroy(goZmItemDriver);
			gbmIconDriver.functionName	= "itemChoiceOn";
			bItemChoiceDriverFlg			= false;
			break;
		
		case "KeyBlue":
			Destroy(goZmItemKeyBlue);
			gbmIconKeyBlue.functionName	= "itemChoiceOn";
			bItemChoiceKeyBlueFlg			= false;
			break;

		case "KeyRabbit":
			Destroy(goZmItemKeyRabbit);
			gbmIconKeyRabbit.functionName	= "itemChoiceOn";
			bItemChoiceKeyRabbitFlg			= false;
			break;

		case "BoxClose":
			Destroy(goZmItemBoxClose);
			gbmIconBoxClose.functionName	= "itemChoiceOn";
			bItemChoiceBoxCloseFlg			= false;
			break;

		case "Bar":
			Destroy(goZmItemBar);
			gbmIconBar.functionName	= "itemChoiceOn";
			bItemChoiceBarFlg			= false;
			break;

		case "ClothBar":
			Destroy(goZmItemClothBar);
			gbmIconClothBar.functionName	= "itemChoiceOn";
			bItemChoiceClothBarFlg			= false;
			break;

		case "KeyBrown":
			Destroy(goZmItemKeyBrown);
			gbmIconKeyBrown.functionName	= "itemChoiceOn";
			bItemChoiceKeyBrownFlg			= false;
			break;
		
		case "Match":
			Destroy(goZmItemMatch);
			gbmIconMatch.functionName	= "itemChoiceOn";
			bItemChoiceMatchFlg			= false;
			break;
		
		case "MatchBox":
			Destroy(goZmItemMatchBox);
			gbmIconMatchBox.functionName	= "itemChoiceOn";
			bItemChoiceMatchBoxFlg			= false;
			break;

		case "WoodBox":
			Destroy(goZmItemWoodBox);
			gbmIconWoodBox.functionName	= "itemChoiceOn";
			bItemChoiceWoodBoxFlg			= false;
			break;

		case "Memo":
			Destroy(goZmItemMemo);
			gbmIconMemo.functionName	= "itemChoiceOn";
			bItemChoiceMemoFlg			= false;
			break;

		case "RightCatEye":
			Destroy(goZmItemRightCatEye);
			gbmIconRightCatEye.functionName	= "itemChoiceOn";
			bItemChoiceRightCatEyeFlg		= false;
			break;
		
		case "LeftCatEye":
			Destroy(goZmItemLeftCatEye);
			gbmIconLeftCatEye.functionName	= "itemChoiceOn";
			bItemChoiceLeftCatEyeFlg		= false;
			break;

		case "Hammer":
			Destroy(goZmItemHammer);
			gbmIconHammer.functionName	= "itemChoiceOn";
			bItemChoiceHammerFlg		= false;
			break;
		
		// From here on the reset depends on progress. For example, the Bin icon returns to
		// "itemChoiceOn" only when iGimmickNo33 equals 1, and otherwise only the close-up is
		// destroyed. The same pattern applies to the cases below, each with its own key.
		case "Bin":
			Destroy(goZmItemBin);
			if (PlayerPrefs.GetInt("iGimmickNo33") == 1) {
				gbmIconBin.functionName	= "itemChoiceOn";
				bItemChoiceBinFlg		= false;
			}
			break;
		
		case "KeyYellow":
			Destroy(goZmItemKeyYellow);
			if (PlayerPrefs.GetInt("iGimmickNo36") == 1) {
				gbmIconKeyYellow.functionName	= "itemChoiceOn";
				bItemChoiceKeyYellowFlg			= false;
			}
			break;
		
		case "Bin2":
			Destroy(goZmItemBin2);
			if (PlayerPrefs.GetInt("iGimmickNo42") == 1) {
				gbmIconBin2.functionName	= "itemChoiceOn";
				bItemChoiceBin2Flg			= false;
			}
			break;

		case "KeyRed":
			Destroy(goZmItemKeyRed);
			if (PlayerPrefs.GetInt("iGimmickNo43") == 1) {
				gbmIconKeyRed.functionName	= "itemChoiceOn";
				bItemChoiceKeyRedFlg		= false;
			}
			break;

		case "KeyRose":
			Destroy(goZmItemKeyRose);
			if (PlayerPrefs.GetInt("iGimmickNo45") == 1 || PlayerPrefs.GetInt("iGimmickNo45") == 3) {
				gbmIconKeyRose.functionName	= "itemChoiceOn";
				bItemChoiceKeyRoseFlg		= false;
			}
			break;

		case "WhiteRose":
			Destroy(goZmItemWhiteRose);
			if (PlayerPrefs.GetInt("iGimmickNo46") == 1) {
				gbmIconWhiteRose.functionName	= "itemChoiceOn";
				bItemChoiceWhiteRoseFlg			= false;
			}
			break;

		case "KeyTeacup":
			Destroy(goZmItemKeyTeacup);
			if (PlayerPrefs.GetInt("iGimmickNo48") == 1) {
				gbmIconKeyTeacup.functionName	= "itemChoiceOn";
				bItemChoiceKeyTeacupFlg			= false;
			}
			break;

		case "StepLadder":
			Destroy(goZmItemStepLadder);
			if (PlayerPrefs.GetInt("iGimmickNo49") == 1 || PlayerPrefs.GetInt("iGimmickNo49") == 3) {
				gbmIconStepLadder.functionName	= "itemChoiceOn";
				bItemChoiceStepLadderFlg			= false;
			}
			break;
		
		case "Brush":
			Destroy(goZmItemBrush);
			if (PlayerPrefs.GetInt("iGimmickNo50") == 1 || PlayerPrefs.GetInt("iGimmickNo50") == 3) {
				gbmIconBrush.functionName	= "itemChoiceOn";
				bItemChoiceBrushFlg			= false;
			}
			break;

		case "KeyAlice":
			Destroy(goZmItemKeyAlice);
			if (PlayerPrefs.GetInt("iGimmickNo59") == 1 || PlayerPrefs.GetInt("iGimmickNo59") == 3) {
				gbmIconKeyAlice.functionName	= "itemChoiceOn";
				bItemChoiceKeyAliceFlg			= false;
			}
			break;
		}
	}

	/*アイテムゲット変更*/
	protected void baseZoomEndItemGet()
	{
		// This closes a zoom without a zoom type. It clears selections, then destroys every child
		// under the destroyObjs containers instead of one named close-up, and rebuilds the view
		// from panelViewNumber. Unlike baseZoomEndClick it does not call charTextReset or retarget
		// individual icons. The StepLadder zoom case calls it to close immediately.
		itemChoiceAlloff();

		goFooterBtnLeft.SetActive(true);
		goFooterBtnRight.SetActive(true);
		
		destroyAllZmItem();
		goFooterZmOutBtn.SetActive(false);
		gbmFooterZmOutBtn.strArgument		= string.Empty;
		gbmFooterZmOutBtn.intArgument		= 0;
		gbmFooterZmOutBtn.arrFlg				= false;
		goZmItemBase.SetActive(false);
		goZmBg2.SetActive(false);
		goZmItemBase.SetActive(false);
		bIsZoom			= false;

		goPanelView1.SetActive(false);
		goPanelView2.SetActive(false);
		goPanelView3.SetActive(false);
		goPanelView4.SetActive(false);
		goPanelView5.SetActive(false);
		goPanelView6.SetActive(false);
		goPanelView7.SetActive(false);
		goPanelView8.SetActive(false);
		goPanelView9.SetActive(false);
		goPanelView10.SetActive(false);
		goPanelView11.SetActive(false);
		goPanelView12.SetActive(false);
		goPanelView13.SetActive(false);
		goPanelView14.SetActive(false);
		goPanelView15.SetActive(false);
		goPanelZoom.SetActive(false);

		switch(panelViewNumber) {
		case 1:
			goPanelView1.SetActive(true);
			uisStageName.spriteName	= "common_header_title1";
			goFooterBtnRight.SetActive(true);
			gbmFooterBtnRight.intArgument	= 2;
			goFooterBtnLeft.SetActive(true);
			gbmFooterBtnLeft.intArgument	= 3;
			goFooterZmOutBtn.SetActive(false);
			break;
		case 2:
			goPanelView2.SetActive(true);
			uisStageName.spriteName	= "common_header_title1";
			goFooterBtnRight.SetActive(false);
			goFooterBtnLeft.SetActive(true);
			gbmFooterBtnLeft.intArgument	= 1;
			goFooterZmOutBtn.SetActive(false);
			break;
		case 3:
			goPanelView3.SetActive(true);
			uisStageName.spriteName	= "common_header_title1";
			goFooterBtnRight.SetActive(true);
			gbmFooterBtnRight.intArgument	= 1;
			goFooterBtnLeft.SetActive(false);
			goFooterZmOutBtn.SetActive(false);
			break;
		case 4:
			goPanelView4.SetActive(true);
			uisStageName.spriteName	= "common_header_title2";
			goFooterBtnRight.SetActive(true);
			gbmFooterBtnRight.intArgument	= 5;
			goFooterBtnLeft.SetActive(false);
			goFooterZmOutBtn.SetActive(true);
			gbmFooterZmOutBtn.functionName	= "footerViewChangeClick";
			gbmFooterZmOutBtn.intArgument	= 1;
			break;
		case 5:
			goPanelView5.SetActive(true);
			uisStageName.spriteName	= "common_header_title2";
			goFooterBtnRight.SetActive(false);
			goFooterBtnLeft.SetActive(true);
			gbmFooterBtnLeft.intArgument	= 4;
			goFooterZmOutBtn.SetActive(false);
			break;
		case 6:
			goPanelView6.SetActive(true);
			uisStageName.spriteName	= "common_header_title2";
			goFooterBtnRight.SetActive(false);
			goFooterBtnLeft.SetActive(false);
			goFooterZmOutBtn.SetActive(true);
			gbmFooterZmOutBtn.functionName	= "footerViewChangeClick";
			gbmFooterZmOutBtn.intArgument	= 5;
			gbmFooterZmOutBtn.strArgument	= string.Empty;
			gbmFooterZmOutBtn.arrFlg		= false;
			break;
		case 7:
			goPanelView7.SetActive(true);
			uisStageName.spriteName	= "common_header_title3";
			goFooterBtnRight.SetActive(true);
			gbmFooterBtnRight.intArgument	= 0;
			goFooterBtnLeft.SetActive(true);
			gbmFooterBtnLeft.intArgument	= 0;
			goFooterZmOutBtn.SetActive(true);
			gbmFooterZmOutBtn.functionName	= "footerViewChangeClick";
			gbmFooterZmOutBtn.intArgument	= 4;
			break;
		case 8:
			goPanelView8.SetActive(true);
			uisStageName.spriteName	= "common_header_title4";
			goFooterBtnRight.SetActive(false);
			goFooterBtnLeft.SetActive(false);
			goFooterZmOutBtn.SetActive(true);
			gbmFooterZmOutBtn.functionName	= "footerViewChangeClick";
			gbmFooterZmOutBtn.intArgument	= 4;
			break;
		case 9:
			goPanelView9.SetActive(true);
			uisStageName.spriteName	= "common_header_title4";
			goFooterBtnRight.SetActive(false);
			goFooterBtnLeft.SetActive(true);
			gbmFooterBtnLeft.intArgument	= 10;
			goFooterZmOutBtn.SetActive(true);
			gbmFooterZmOutBtn.functionName	= "footerViewChangeClick";
			gbmFooterZmOutBtn.intArgument	= 8;
			break;
		case 10:
			goPanelView10.SetActive(true);
			uisStageName.spriteName	= "common_header_title4";
			goFooterBtnRight.SetActive(true);
			gbmFooterBtnRight.intArgument	= 9;
			goFooterBtnLeft.SetActive(false);
			goFooterZmOutBtn.SetActive(false);
			break;
		case 11:
			goPanelView11.SetActive(true);
			uisStageName.spriteName	= "common_header_title5";
			goFooterBtnRight.SetActive(true);
			gbmFooterBtnRight.intArgument	= 12;
			goFooterBtnLeft.SetActive(false);
			goFooterZmOutBtn.SetActive(true);
			gbmFooterZmOutBtn.functionName	= "footerViewChangeClick";
			gbmFooterZmOutBtn.intArgument	= 3;
			break;
		case 12:
			goPanelView12.SetActive(true);
			uisStageName.spriteName	= "common_header_title5";
			goFooterBtnRight.SetActive(false);
			goFooterBtnLeft.SetActive(true);
			gbmFooterBtnLeft.intArgument	= 11;
			goFooterZmOutBtn.SetActive(false);
			break;
		case 13:
			goPanelView13.SetActive(true);
			uisStageName.spriteName	= "common_header_title6";
			goFooterBtnRight.SetActive(true);
			gbmFooterBtnRight.intArgument	= 14;
			goFooterBtnLeft.SetActive(true);
			gbmFooterBtnLeft.intArgument	= 15;
			goFooterZmOutBtn.SetActive(true);
			gbmFooterZmOutBtn.functionName	= "footerViewChangeClick";
			gbmFooterZmOutBtn.intArgument	= 11;
			break;
		case 14:
			goPanelView14.SetActive(true);
			uisStageName.spriteName	= "common_header_title6";
			goFooterBtnRight.SetActive(false);
			goFooterBtnLeft.SetActive(true);
			gbmFooterBtnLeft.intArgument	= 13;
			goFooterZmOutBtn.SetActive(false);
			break;
		case 15:
			goPanelView15.SetActive(true);
			uisStageName.spriteName	= "common_header_title6";
			goFooterBtnRight.SetActive(true);
			gbmFooterBtnRight.intArgument	= 13;
			goFooterBtnLeft.SetActive(false);
			goFooterZmOutBtn.SetActive(false);
			break;
		}
		
		itemChoiceItem1Flg	= false;
		itemChoiceItem2Flg	= false;
		itemChoiceItem3Flg	= false;
		itemChoiceItem4Flg	= false;
		itemChoiceItem5Flg	= false;
		itemChoiceItem6Flg	= false;
	}

	// 選択中の装飾をクリア
	protected void itemIconGbmChange(GameButtonManager itemIconGbm, int itemNo, string itemType, string functionName)
	{
		// Writes the handler name, slot and type onto a button in one step. itemChoiceOn uses it
		// to point an icon at "zoomStartClick", and baseItemGet uses it to set a new icon to
		// "itemChoiceOn".
		itemIconGbm.functionName	= functionName;
		itemIconGbm.intArgument		= itemNo;
		itemIconGbm.strArgument		= itemType;
	}

	// アイテムゲット時の処理
	protected int itemGetNo()
	{
		// Returns the lowest free slot and marks it taken in the same call. Example: with
		// bItemGetFlg1 and bItemGetFlg2 set and bItemGetFlg3 clear, the result is 3 and
		// bItemGetFlg3 becomes true. It returns 0 when no slot from 1 to iItemGetMax is free. Only
		// slots 1 to 6 have cases, so an iItemGetMax above 6 finds nothing extra.
		for (int i = 1; i <= iItemGetMax; i++) {
			switch (i) {
			case 1:
				if (!bItemGetFlg1) {
					bItemGetFlg1 = true;
					return i;
				}
				break;
			case 2:
				if (!bItemGetFlg2) {
					bItemGetFlg2 = true;
					return i;
				}
				break;
			case 3:
				if (!bItemGetFlg3) {
					bItemGetFlg3 = true;
					return i;
				}
				break;
			case 4:
				if (!bItemGetFlg4) {
					bItemGetFlg4 = true;
					return i;
				}
				break;
			case 5:
				if (!bItemGetFlg5) {
					bItemGetFlg5 = true;
					return i;
				}
				break;
			case 6:
				if (!bItemGetFlg6) {
					bItemGetFlg6 = true;
					return i;
				}
				break;
			}
		}
		return 0;
	}

	// アイテムゲット時の処理
	protected void itemGetNoFlg(int iItemNo)
	{
		// Marks a given slot as taken without searching. Numbers outside 1 to 6 change nothing.
		switch (iItemNo) {
		case 1:
			bItemGetFlg1 = true;
			break;
		case 2:
			bItemGetFlg2 = true;
			break;
		case 3:
			bItemGetFlg3 = true;
			break;
		case 4:
			bItemGetFlg4 = true;
			break;
		case 5:
			bItemGetFlg5 = true;
			break;
		case 6:
			bItemGetFlg6 = true;
			break;
		}
	}

	// アイテムゲット可能か
	protected bool chkItemGetJudge()
	{
		// Performs the same scan as itemGetNo but changes no flag, so it can test for room before
		// a slot is taken. When it returns false, itemGetNo would return 0.
		for (int i = 1; i <= iItemGetMax; i++) {
			switch (i) {
			case 1:
				if (!bItemGetFlg1) {
					return true;
				}
				break;
			case 2:
				if (!bItemGetFlg2) {
					return true;
				}
				break;
			case 3:
				if (!bItemGetFlg3) {
					return true;
				}
				break;
			case 4:
				if (!bItemGetFlg4) {
					return true;
				}
				break;
			case 5:
				if (!bItemGetFlg5) {
					return true;
				}
				break;
			case 6:
				if (!bItemGetFlg6) {
					return true;
				}
				break;
			}
		}
		return false;
	}

	// itemゲット位置
	protected void itemIconPosition(GameObject targetObj, int itemNo)
	{
		// Each slot has its own position field and all slots share v3IconScale. Any other number,
		// including 0, leaves the transform wherever instantiation put it.
		switch (itemNo) {
		case 1:
			targetObj.transform.localPosition	= v3IconPosition1;
			targetObj.transform.localScale		= v3IconScale;
			break;
		case 2:
			targetObj.transform.localPosition	= v3IconPosition2;
			targetObj.transform.localScale		= v3IconScale;
			break;
		case 3:
			targetObj.transform.localPosition	= v3IconPosition3;
			targetObj.transform.localScale		= v3IconScale;
			break;
		case 4:
			targetObj.transform.localPosition	= v3IconPosition4;
			targetObj.transform.localScale		= v3IconScale;
			break;
		case 5:
			targetObj.transform.localPosition	= v3IconPosition5;
			targetObj.transform.localScale		= v3IconScale;
			break;
		case 6:
			targetObj.transform.localPosition	= v3IconPosition6;
			targetObj.transform.localScale		= v3IconScale;
			break;
		}
	}

	/// <summary>
	/// Shows or hides the highlight of one slot. Numbers outside 1 to 6 are ignored.
	/// </summary>
	protected void chgItemChoiceBg(bool fActive, int itemNo)
	{
		switch (itemNo) {
		case 1:
			goItemChoiceBg1.SetActive(fActive);
			break;
		case 2:
			goItemChoiceBg2.SetActive(fActive);
			break;
		case 3:
			goItemChoiceBg3.SetActive(fActive);
			break;
		case 4:
			goItemChoiceBg4.SetActive(fActive);
			break;
		case 5:
			goItemChoiceBg5.SetActive(fActive);
			break;
		case 6:
			goItemChoiceBg6.SetActive(fActive);
			break;
		}
	}

	// アイテム選択時の処理
	protected void ofItemIconChoiceOtherBg(int itemNo)
	{
		// Hides the five highlights other than itemNo's and leaves itemNo's own highlight as it
		// is. For example, 3 hides 1, 2, 4, 5 and 6.
		switch (itemNo) {
		case 1:
			goItemChoiceBg2.SetActive(false);
			goItemChoiceBg3.SetActive(false);
			goItemChoiceBg4.SetActive(false);
			goItemChoiceBg5.SetActive(false);
			goItemChoiceBg6.SetActive(false);
			break;
		case 2:
			goItemChoiceBg1.SetActive(false);
			goItemChoiceBg3.SetActive(false);
			goItemChoiceBg4.SetActive(false);
			goItemChoiceBg5.SetActive(false);
			goItemChoiceBg6.SetActive(false);
			break;
		case 3:
			goItemChoiceBg1.SetActive(false);
			goItemChoiceBg2.SetActive(false);
			goItemChoiceBg4.SetActive(false);
			goItemChoiceBg5.SetActive(false);
			goItemChoiceBg6.SetActive(false);
			break;
		case 4:
			goItemChoiceBg1.SetActive(false);
			goItemChoiceBg2.SetActive(false);
			goItemChoiceBg3.SetActive(false);
			goItemChoiceBg5.SetActive(false);
			goItemChoiceBg6.SetActive(false);
			break;
		case 5:
			goItemChoiceBg1.SetActive(false);
			goItemChoiceBg2.SetActive(false);
			goItemChoiceBg3.SetActive(false);
			goItemChoiceBg4.SetActive(false);
			goItemChoiceBg6.SetActive(false);
			break;
		case 6:
			goItemChoiceBg1.SetActive(false);
			goItemChoiceBg2.SetActive(false);
			goItemChoiceBg3.SetActive(false);
			goItemChoiceBg4.SetActive(false);
			goItemChoiceBg5.SetActive(false);
			break;
		}
	}

	// アイテムをすべて削除
	protected void destroyAllZmItem()
	{
		// A second name for checkDestroyObj, used by baseZoomEndItemGet and baseItemGet.
		checkDestroyObj();
	}

	//各IconのitemChoiceをオフにする
	protected void itemChoiceAlloff()
	{
		// Hides all six highlights, then resets each item whose selection flag is set, clearing
		// the flag and pointing its icon back to "itemChoiceOn". Only icons whose flag is set are
		// touched, so the GameButtonManager fields of items never picked up are not read here.
		goItemChoiceBg1.SetActive(false);
		goItemChoiceBg2.SetActive(false);
		goItemChoiceBg3.SetActive(false);
		goItemChoiceBg4.SetActive(false);
		goItemChoiceBg5.SetActive(false);
		goItemChoiceBg6.SetActive(false);
		
		if (bItemChoiceKeyBlueFlg) {
			bItemChoiceKeyBlueFlg = false;
			gbmIconKeyBlue.functionName	= "itemChoiceOn";
		}
		if (bItemChoiceKeyRabbitFlg) {
			bItemChoiceKeyRabbitFlg = false;
			gbmIconKeyRabbit.functionName	= "itemChoiceOn";
		}
		if (bItemChoiceDriverFlg) {
			bItemChoiceDriverFlg = false;
			gbmIconDriver.functionName	= "itemChoiceOn";
		}
		if (bItemChoiceClothBarFlg) {
			bItemChoiceClothBarFlg = false;
			gbmIconClothBar.functionName	= "itemChoiceOn";
		}
		if (bItemChoiceBarFlg) {
			bItemChoiceBarFlg = false;
			gbmIconBar.functionName	= "itemChoiceOn";
		}
		if (bItemChoiceBoxCloseFlg) {
			bItemChoiceBoxCloseFlg = false;
			gbmIconBoxClose.functionName	= "itemChoiceOn";
		}
		if (bItemChoiceKeyBrownFlg) {
			bItemChoiceKeyBrownFlg = false;
			gbmIconKeyBrown.functionName	= "itemChoiceOn";
		}
		if (bItemChoiceWoodBoxFlg) {
			bItemChoiceWoodBoxFlg = false;
			gbmIconWoodBox.functionName	= "itemChoiceOn";
		}
		if (bItemChoiceMatchFlg) {
			bItemChoiceMatchFlg = false;
			gbmIconMatch.functionName	= "itemChoiceOn";
		}
		if (bItemChoiceMemoFlg) {
			bItemChoiceMemoFlg = false;
			gbmIconMemo.functionName	= "itemChoiceOn";
		}
		if (bItemChoiceMatchBoxFlg) {
			bItemChoiceMatchBoxFlg = false;
			gbmIconMatchBox.functionName	= "itemChoiceOn";
		}
		if (bItemChoiceRightCatEyeFlg) {
			bItemChoiceRightCatEyeFlg = false;
			gbmIconRightCatEye.functionName	= "itemChoiceOn";
		}
		if (bItemChoiceLeftCatEyeFlg) {
			bItemChoiceLeftCatEyeFlg = false;
			gbmIconLeftCatEye.functionName	= "itemChoiceOn";
		}
		if (bItemChoiceBinFlg) {
			bItemChoiceBinFlg = false;
			gbmIconBin.functionName	= "itemChoiceOn";
		}
		if (bItemChoiceKeyYellowFlg) {
			bItemChoiceKeyYellowFlg = false;
			gbmIconKeyYellow.functionName	= "itemChoiceOn";
		}	
		if (bItemChoiceHammerFlg) {
			bItemChoiceHammerFlg = false;
			gbmIconHammer.functionName	= "itemChoiceOn";
		}
		if (bItemChoiceBin2Flg) {
			bItemChoiceBin2Flg = false;
			gbmIconBin2.functionName	= "itemChoiceOn";
		}
		if (bItemChoiceKeyRedFlg) {
			bItemChoiceKeyRedFlg = false;
			gbmIconKeyRed.functionName	= "itemChoiceOn";
		}
		if (bItemChoiceKeyRoseFlg) {
			bItemChoiceKeyRoseFlg = false;
			gbmIconKeyRose.functionName	= "itemChoiceOn";
		}
		if (bItemChoiceWhiteRoseFlg) {
			bItemChoiceWhiteRoseFlg = false;
			gbmIconWhiteRose.functionName	= "itemChoiceOn";
		}
		if (bItemChoiceKeyTeacupFlg) {
			bItemChoiceKeyTeacupFlg = false;
			gbmIconKeyTeacup.functionName	= "itemChoiceOn";
		}
		if (bItemChoiceStepLadderFlg) {
			bItemChoiceStepLadderFlg = false;
			gbmIconStepLadder.functionName	= "itemChoiceOn";
		}
		if (bItemChoiceBrushFlg) {
			bItemChoiceBrushFlg = false;
			gbmIconBrush.functionName	= "itemChoiceOn";
		}
		if (bItemChoiceKeyAliceFlg) {
			bItemChoiceKeyAliceFlg = false;
			gbmIconKeyAlice.functionName	= "itemChoiceOn";
		}
	}

	// ズーム中のアイテムチェクをまとめた
	protected void itemChoiceOn(string[] argumentArr)
	{
		// argumentArr[0] holds the slot number and [1] the item type. int.Parse throws a
		// FormatException if the first entry is not a whole number.
		audio.PlayOneShot(bgmButton);

		int itemNo		= int.Parse(argumentArr[0]);
		string itemType	= argumentArr[1];
		int choicedNo	= 0; // まだchoiceしていない

		//　ズーム中でない
		if (!bIsZoom) {
			if (bItemChoiceKeyBlueFlg) {
				choicedNo	= 1;
				bItemChoiceKeyBlueFlg = false;
				gbmIconKeyBlue.functionName	= "itemChoiceOn";
			}
			if (bItemChoiceKeyRabbitFlg) {
				choicedNo	= 2;
				bItemChoiceKeyRabbitFlg = false;
				gbmIconKeyRabbit.functionName	= "itemChoiceOn";
			}
			if (bItemChoiceDriverFlg) {
				choicedNo	= 3;
				bItemChoiceDriverFlg = false;
				gbmIconDriver.functionName	= "itemChoiceOn";
			}
			if (bItemChoiceClothBarFlg) {
				choicedNo	= 4;
				bItemChoiceClothBarFlg = false;
				gbmIconClothBar.functionName	= "itemChoiceOn";
			}
			if (bItemChoiceBarFlg) {
				choicedNo	= 5;
				bItemChoiceBarFlg = false;
				gbmIconBar.functionName	= "itemChoiceOn";
			}
			if (bItemChoiceBoxCloseFlg) {
				choicedNo	= 6;
				bItemChoiceBoxCloseFlg = false;
				gbmIconBoxClose.functionName	= "itemChoiceOn";
			}
			if (bItemChoiceKeyBrownFlg) {
				choicedNo	= 7;
				bItemChoiceKeyBrownFlg = false;
				gbmIconKeyBrown.functionName	= "itemChoiceOn";
			}
			if (bItemChoiceWoodBoxFlg) {
				choicedNo	= 8;
				bItemChoiceWoodBoxFlg = false;
				gbmIconWoodBox.functionName	= "itemChoiceOn";
			}
			if (bItemChoiceMatchFlg) {
				choicedNo	= 9;
				bItemChoiceMatchFlg = false;
				gbmIconMatch.functionName	= "itemChoiceOn";
			}
			if (bItemChoiceMemoFlg) {
				choicedNo	= 10;
				bItemChoiceMemoFlg = false;
				gbmIconMemo.functionName	= "itemChoiceOn";
			}
			if (bItemChoiceMatchBoxFlg) {
				choicedNo	= 11;
				bItemChoiceMatchBoxFlg = false;
				gbmIconMatchBox.functionName	= "itemChoiceOn";
			}
			if (bItemChoiceRightCatEyeFlg) {
				choicedNo	= 12;
				bItemChoiceRightCatEyeFlg = false;
				gbmIconRightCatEye.functionName	= "itemChoiceOn";
			}
			if (bItemChoiceLeftCatEyeFlg) {
				choicedNo	= 13;
				bItemChoiceLeftCatEyeFlg = false;
				gbmIconLeftCatEye.functionName	= "itemChoiceOn";
			}
			if (bItemChoiceBinFlg) {
				choicedNo	= 14;
				bItemChoiceBinFlg = false;
				gbmIconBin.functionName	= "itemChoiceOn";
			}
			if (bItemChoiceKeyYellowFlg) {
				choicedNo	= 15;
				bItemChoiceKeyYellowFlg = false;
				gbmIconKeyYellow.functionName	= "itemChoiceOn";
			}	
			if (bItemChoiceHammerFlg) {
				choicedNo	= 16;
				bItemChoiceHammerFlg = false;
				gbmIconHammer.functionName	= "itemChoiceOn";
			}
			if (bItemChoiceBin2Flg) {
				choicedNo	= 17;
				bItemChoiceBin2Flg = false;
				gbmIconBin2.functionName	= "itemChoiceOn";
			}
			if (bItemChoiceKeyRedFlg) {
				choicedNo	= 18;
				bItemChoiceKeyRedFlg = false;
				gbmIconKeyRed.functionName	= "itemChoiceOn";
			}
			if (bItemChoiceKeyRoseFlg) {
				choicedNo	= 19;
				bItemChoiceKeyRoseFlg = false;
				gbmIconKeyRose.functionName	= "itemChoiceOn";
			}
			if (bItemChoiceWhiteRoseFlg) {
				choicedNo	= 20;
				bItemChoiceWhiteRoseFlg = false;
				gbmIconWhiteRose.functionName	= "itemChoiceOn";
			}
			if (bItemChoiceKeyTeacupFlg) {
				choicedNo	= 21;
				bItemChoiceKeyTeacupFlg = false;
				gbmIconKeyTeacup.functionName	= "itemChoiceOn";
			}
			if (bItemChoiceStepLadderFlg) {
				choicedNo	= 22;
				bItemChoiceStepLadderFlg = false;
				gbmIconStepLadder.functionName	= "itemChoiceOn";
			}
			if (bItemChoiceBrushFlg) {
				choicedNo	= 23;
				bItemChoiceBrushFlg = false;
				gbmIconBrush.functionName	= "itemChoiceOn";
			}
			if (bItemChoiceKeyAliceFlg) {
				choicedNo	= 24;
				bItemChoiceKeyAliceFlg = false;
				gbmIconKeyAlice.functionName	= "itemChoiceOn";
			}
		// ズーム中
		} else {
			if (PlayerPrefs.GetInt("iGimmickNo1") == 1 && gbmIconKeyBlue.functionName != string.Empty) {
				chgItemChoiceBg(false, gbmIconKeyBlue.intArgument);
				gbmIconKeyBlue.functionName	= "itemChoiceOn";
				bItemChoiceKeyBlueFlg = false;
			}
			if (PlayerPrefs.GetInt("iGimmickNo10") == 1 && gbmIconKeyRabbit.functionName != string.Empty) {
				chgItemChoiceBg(false, gbmIconKeyRabbit.intArgument);
				gbmIconKeyRabbit.functionName	= "itemChoiceOn";
				bItemChoiceKeyRabbitFlg = false;
			}
			if (PlayerPrefs.GetInt("iGimmickNo3") == 1 && gbmIconDriver.functionName != string.Empty) {
				chgItemChoiceBg(false, gbmIconDriver.intArgument);
				gbmIconDriver.functionName	= "itemChoiceOn";
				bItemChoiceDriverFlg = false;
			}
			if (PlayerPrefs.GetInt("iGimmickNo6") == 1 && gbmIconClothBar.functionName != string.Empty) {
				chgItemChoiceBg(false, gbmIconClothBar.intArgument);
				gbmIconClothBar.functionName	= "itemChoiceOn";
				bItemChoiceClothBarFlg = false;
			}
			if (PlayerPrefs.GetInt("iGimmickNo7") == 1 && gbmIconBar.functionName != string.Empty) {
				chgItemChoiceBg(false, gbmIconBar.intArgument);
				gbmIconBar.functionName	= "itemChoiceOn";
				bItemChoiceBarFlg = false;
			}
			if (PlayerPrefs.GetInt("iGimmickNo8") == 1 && gbmIconBoxClose.functionName != string.Empty) {
				chgItemChoiceBg(false, gbmIconBoxClose.intArgument);
				gbmIconBoxClose.functionName	= "itemChoiceOn";
				bItemChoiceBoxCloseFlg = false;
			}
			if (PlayerPrefs.GetInt("iGimmickNo13") == 1 && gbmIconKeyBrown.functionName != string.Empty) {
				chgItemChoiceBg(false, gbmIconKeyBrown.intArgument);
				gbmIconKeyBrown.functionName	= "itemChoiceOn";
				bItemChoiceKeyBrownFlg = false;
			}
			if (PlayerPrefs.GetInt("iGimmickNo14") == 1 && gbmIconWoodBox.functionName != string.Empty) {
				chgItemChoiceBg(false, gbmIconWoodBox.intArgument);
				gbmIconWoodBox.functionName	= "itemChoiceOn";
				bItemChoiceWoodBoxFlg = false;
			}
			if (PlayerPrefs.GetInt("iGimmickNo17") == 1 && gbmIconMatch.functionName != string.Empty) {
				chgItemChoiceBg(false, gbmIconMatch.intArgument);
				gbmIconMatch.functionName	= "itemChoiceOn";
				bItemChoiceMatchFlg = false;
			}
			if (PlayerPrefs.GetInt("iGimmickNo16") == 1 && gbmIconMemo.functionName != string.Empty) {
				chgItemChoiceBg(false, gbmIconMemo.intArgument);
				gbmIconMemo.functionName	= "itemChoiceOn";
				bItemChoiceMemoFlg = false;
			}
			if (PlayerPrefs.GetInt("iGimmickNo18") == 1 && gbmIconMatchBox.functionName != string.Empty) {
				chgItemChoiceBg(false, gbmIconMatchBox.intArgument);
				gbmIconMatchBox.functionName	= "itemChoiceOn";
				bItemChoiceMatchBoxFlg = false;
			}
			if (PlayerPrefs.GetInt("iGimmickNo21") == 1 && gbmIconRightCatEye.functionName != string.Empty) {
				chgItemChoiceBg(false, gbmIconRightCatEye.intArgument);
				gbmIconRightCatEye.functionName	= "itemChoiceOn";
				bItemChoiceRightCatEyeFlg = false;
			}
			if (PlayerPrefs.GetInt("iGimmickNo24") == 1 && gbmIconLeftCatEye.functionName != string.Empty) {
				chgItemChoiceBg(false, gbmIconLeftCatEye.intArgument);
				gbmIconLeftCatEye.functionName	= "itemChoiceOn";
				bItemChoiceLeftCatEyeFlg = false;
			}
			if (PlayerPrefs.GetInt("iGimmickNo33") == 1 && gbmIconBin.functionName != string.Empty) {
				chgItemChoiceBg(false, gbmIconBin.intArgument);
				gbmIconBin.functionName	= "itemChoiceOn";
				bItemChoiceBinFlg = false;
			}
			if (PlayerPrefs.GetInt("iGimmickNo36") == 1 && gbmIconKeyYellow.functionName != string.Empty) {
				chgItemChoiceBg(false, gbmIconKeyYellow.intArgument);
				gbmIconKeyYellow.functionName	= "itemChoiceOn";
				bItemChoiceKeyYellowFlg = false;
			}	
			if (PlayerPrefs.GetInt("iGimmickNo37") == 1 && gbmIconHammer.functionName != string.Empty) {
				chgItemChoiceBg(false, gbmIconHammer.intArgument);
				gbmIconHammer.functionName	= "itemChoiceOn";
				bItemChoiceHammerFlg = false;
			}
			if (PlayerPrefs.GetInt("iGimmickNo42") == 1 && gbmIconBin2.functionName != string.Empty) {
				chgItemChoiceBg(false, gbmIconBin2.intArgument);
				gbmIconBin2.functionName	= "itemChoiceOn";
				bItemChoiceBin2Flg = false;
			}
			if (PlayerPrefs.GetInt("iGimmickNo43") == 1 && gbmIconKeyRed.functionName != string.Empty) {
				chgItemChoiceBg(false, gbmIconKeyRed.intArgument);
				gbmIconKeyRed.functionName	= "itemChoiceOn";
				bItemChoiceKeyRedFlg = false;
			}
			if (PlayerPrefs.GetInt("iGimmickNo45") == 1 || PlayerPrefs.GetInt("iGimmickNo45") == 3) {
				if (gbmIconKeyRose.functionName != string.Empty) {
					chgItemChoiceBg(false, gbmIconKeyRose.intArgument);
					gbmIconKeyRose.functionName	= "itemChoiceOn";
					bItemChoiceKeyRoseFlg = false;
				}
			}
			if (PlayerPrefs.GetInt("iGimmickNo46") == 1 && gbmIconWhiteRose.functionName != string.Empty) {
				chgItemChoiceBg(false, gbmIconWhiteRose.intArgument);
				gbmIconWhiteRose.functionName	= "itemChoiceOn";
				bItemChoiceWhiteRoseFlg = false;
			}
			if (PlayerPrefs.GetInt("iGimmickNo48") == 1 && gbmIconKeyTeacup.functionName != string.Empty) {
				chgItemChoiceBg(false, gbmIconKeyTeacup.intArgument);
				gbmIconKeyTeacup.functionName	= "itemChoiceOn";
				bItemChoiceKeyTeacupFlg = false;
			}
			if (PlayerPrefs.GetInt("iGimmickNo49") == 1 || PlayerPrefs.GetInt("iGimmickNo49") == 3) {
				if (gbmIconStepLadder.functionName != string.Empty) {
					chgItemChoiceBg(false, gbmIconStepLadder.intArgument);
					gbmIconStepLadder.functionName	= "itemChoiceOn";
					bItemChoiceStepLadderFlg = false;
				}
			}
			if (PlayerPrefs.GetInt("iGimmickNo50") == 1 || PlayerPrefs.GetInt("iGimmickNo50") == 3) {
				if (gbmIconBrush.functionName != string.Empty) {
					chgItemChoiceBg(false, gbmIconBrush.intArgument);
					gbmIconBrush.functionName	= "itemChoiceOn";
					bItemChoiceBrushFlg = false;
				}
			}
			if (PlayerPrefs.GetInt("iGimmickNo59") == 1 || PlayerPrefs.GetInt("iGimmickNo59") == 3) {
				if (gbmIconKeyAlice.functionName != string.Empty) {
					chgItemChoiceBg(false, gbmIconKeyAlice.intArgument);
					gbmIconKeyAlice.functionName	= "itemChoiceOn";
					bItemChoiceKeyAliceFlg = false;
				}
			}
		}
		
		// アイテムチェックされているかのチェック後の新しいハイライトチェック
		if (choicedNo != 0) {
			ofItemIconChoiceOtherBg(itemNo);
		}
		chgItemChoiceBg(true, itemNo);

		// The tapped item becomes the selected one. Its selection flag is set, and its icon keeps
		// the same slot and type but is pointed at "zoomStartClick". During a zoom, arrFlg is also
		// set on the icon. An item type with no case still gets its slot highlighted, but no flag
		// is set.
		switch (itemType) {
		case "KeyBlue":
			itemIconGbmChange(gbmIconKeyBlue, itemNo, itemType, "zoomStartClick");
			bItemChoiceKeyBlueFlg	= true;
			if (bIsZoom) {
				itemIconGbmChange(gbmIconKeyBlue, itemNo, itemType, "zoomStartClick");
				gbmIconKeyBlue.arrFlg	= true;
			}
			break;
		case "KeyRabbit":
			itemIconGbmChange(gbmIconKeyRabbit, itemNo, itemType, "zoomStartClick");
			bItemChoiceKeyRabbitFlg	= true;
			if (bIsZoom) {
				itemIconGbmChange(gbmIconKeyRabbit, itemNo, itemType, "zoomStartClick");
				gbmIconKeyRabbit.arrFlg	= true;
			}
			break;
		case "Driver":
			itemIconGbmChange(gbmIconDriver, itemNo, itemType, "zoomStartClick");
			bItemChoiceDriverFlg	= true;
			if (bIsZoom) {
				itemIconGbmChange(gbmIconDriver, itemNo, itemType, "zoomStartClick");
				gbmIconDriver.arrFlg	= true;
			}
			break;
		case "ClothBar":
			itemIconGbmChange(gbmIconClothBar, itemNo, itemType, "zoomStartClick");
			bItemChoiceClothBarFlg	= true;
			if (bIsZoom) {
				itemIconGbmChange(gbmIconClothBar, itemNo, itemType, "zoomStartClick");
				gbmIconClothBar.arrFlg	= true;
			}
			break;
		case "Bar":
			itemIconGbmChange(gbmIconBar, itemNo, itemType, "zoomStartClick");
			bItemChoiceBarFlg	= true;
			if (bIsZoom) {
				itemIconGbmChange(gbmIconBar, itemNo, itemType, "zoomStartClick");
				gbmIconBar.arrFlg	= true;
			}
			break;
		case "BoxClose":
			itemIconGbmChange(gbmIconBoxClose, itemNo, itemType, "zoomStartClick");
			bItemChoiceBoxCloseFlg	= true;
			if (bIsZoom) {
				itemIconGbmChange(gbmIconBoxClose, itemNo, itemType, "zoomStartClick");
				gbmIconBoxClose.arrFlg	= true;
			}
			break;
		case "KeyBrown":
			itemIconGbmChange(gbmIconKeyBrown, itemNo, itemType, "zoomStartClick");
			bItemChoiceKeyBrownFlg	= true;
			if (bIsZoom) {
				itemIconGbmChange(gbmIconKeyBrown, itemNo, itemType, "zoomStartClick");
				gbmIconKeyBrown.arrFlg	= true;
			}
			break;
		case "WoodBox":
			itemIconGbmChange(gbmIconWoodBox, itemNo, itemType, "zoomStartClick");
			bItemChoiceWoodBoxFlg	= true;
			if (bIsZoom) {
				itemIconGbmChange(gbmIconWoodBox, itemNo, itemType, "zoomStartClick");
				gbmIconWoodBox.arrFlg	= true;
			}
			break;
		case "Match":
			itemIconGbmChange(gbmIconMatch, itemNo, itemType, "zoomStartClick");
			bItemChoiceMatchFlg	= true;
			if (bIsZoom) {
				itemIconGbmChange(gbmIconMatch, itemNo, itemType, "zoomStartClick");
				gbmIconMatch.arrFlg	= true;
			}
			break;
		case "Memo":
			itemIconGbmChange(gbmIconMemo, itemNo, itemType, "zoomStartClick");
			bItemChoiceMemoFlg	= true;
			if (bIsZoom) {
				itemIconGbmChange(gbmIconMemo, itemNo, itemType, "zoomStartClick");
				gbmIconMemo.arrFlg	= true;
			}
			break;
		case "MatchBox":
			itemIconGbmChange(gbmIconMatchBox, itemNo, itemType, "zoomStartClick");
			bItemChoiceMatchBoxFlg	= true;
			if (bIsZoom) {
				itemIconGbmChange(gbmIconMatchBox, itemNo, itemType, "zoomStartClick");
				gbmIconMatchBox.arrFlg	= true;
			}
			break;
		case "RightCatEye":
			itemIconGbmChange(gbmIconRightCatEye, itemNo, itemType, "zoomStartClick");
			bItemChoiceRightCatEyeFlg	= true;
			if (bIsZoom) {
				itemIconGbmChange(gbmIconRightCatEye, itemNo, itemType, "zoomStartClick");
				gbmIconRightCatEye.arrFlg	= true;
			}
			break;
		case "LeftCatEye":
			itemIconGbmChange(gbmIconLeftCatEye, itemNo, itemType, "zoomStartClick");
			bItemChoiceLeftCatEyeFlg	= true;
			if (bIsZoom) {
				itemIconGbmChange(gbmIconLeftCatEye, itemNo, itemType, "zoomStartClick");
				gbmIconLeftCatEye.arrFlg	= true;
			}
			break;
		case "Bin":
			itemIconGbmChange(gbmIconBin, itemNo, itemType, "zoomStartClick");
			bItemChoiceBinFlg	= true;
			if (bIsZoom) {
				itemIconGbmChange(gbmIconBin, itemNo, itemType, "zoomStartClick");
				gbmIconBin.arrFlg	= true;
			}
			break;
		case "KeyYellow":
			itemIconGbmChange(gbmIconKeyYellow, itemNo, itemType, "zoomStartClick");
			bItemChoiceKeyYellowFlg	= true;
			if (bIsZoom) {
				itemIconGbmChange(gbmIconKeyYellow, itemNo, itemType, "zoomStartClick");
				gbmIconKeyYellow.arrFlg	= true;
			}
			break;
		case "Hammer":
			itemIconGbmChange(gbmIconHammer, itemNo, itemType, "zoomStartClick");
			bItemChoiceHammerFlg	= true;
			if (bIsZoom) {
				itemIconGbmChange(gbmIconHammer, itemNo, itemType, "zoomStartClick");
				gbmIconHammer.arrFlg	= true;
			}
			break;
		case "Bin2":
			itemIconGbmChange(gbmIconBin2, itemNo, itemType, "zoomStartClick");
			bItemChoiceBin2Flg	= true;
			if (bIsZoom) {
				itemIconGbmChange(gbmIconBin2, itemNo, itemType, "zoomStartClick");
				gbmIconBin2.arrFlg	= true;
			}
			break;
		case "KeyRed":
			itemIconGbmChange(gbmIconKeyRed, itemNo, itemType, "zoomStartClick");
			bItemChoiceKeyRedFlg	= true;
			if (bIsZoom) {
				itemIconGbmChange(gbmIconKeyRed, itemNo, itemType, "zoomStartClick");
				gbmIconKeyRed.arrFlg	= true;
			}
			break;
		case "KeyRose":
			itemIconGbmChange(gbmIconKeyRose, itemNo, itemType, "zoomStartClick");
			bItemChoiceKeyRoseFlg	= true;
			if (bIsZoom) {
				itemIconGbmChange(gbmIconKeyRose, itemNo, itemType, "zoomStartClick");
				gbmIconKeyRose.arrFlg	= true;
			}
			break;
		case "WhiteRose":
			itemIconGbmChange(gbmIconWhiteRose, itemNo, itemType, "zoomStartClick");
			bItemChoiceWhiteRoseFlg	= true;
			if (bIsZoom) {
				itemIconGbmChange(gbmIconWhiteRose, itemNo, itemType, "zoomStartClick");
				gbmIconWhiteRose.arrFlg	= true;
			}
			break;
		case "KeyTeacup":
			itemIconGbmChange(gbmIconKeyTeacup, itemNo, itemType, "zoomStartClick");
			bItemChoiceKeyTeacupFlg	= true;
			if (bIsZoom) {
				itemIconGbmChange(gbmIconKeyTeacup, itemNo, itemType, "zoomStartClick");
				gbmIconKeyTeacup.arrFlg	= true;
			}
			break;
		case "StepLadder":
			itemIconGbmChange(gbmIconStepLadder, itemNo, itemType, "zoomStartClick");
			bItemChoiceStepLadderFlg	= true;
			if (bIsZoom) {
				itemIconGbmChange(gbmIconStepLadder, itemNo, itemType, "zoomStartClick");
				gbmIconStepLadder.arrFlg	= true;
			}
			break;
		case "Brush":
			itemIconGbmChange(gbmIconBrush, itemNo, itemType, "zoomStartClick");
			bItemChoiceBrushFlg	= true;
			if (bIsZoom) {
				itemIconGbmChange(gbmIconBrush, itemNo, itemType, "zoomStartClick");
				gbmIconBrush.arrFlg	= true;
			}
			break;
		case "KeyAlice":
			itemIconGbmChange(gbmIconKeyAlice, itemNo, itemType, "zoomStartClick");
			bItemChoiceKeyAliceFlg	= true;
			if (bIsZoom) {
				itemIconGbmChange(gbmIconKeyAlice, itemNo, itemType, "zoomStartClick");
				gbmIconKeyAlice.arrFlg	= true;
			}
			break;
		}
	}
	
	// アイテムアイコンを消す時は消してから
	protected void costItemIcon(GameObject targetObj, GameButtonManager targetGbm)
	{
		// The slot is read before the icon is destroyed. Item_No for that slot is then cleared to
		// an empty string, and the slot's flag and highlight are released. Example: an icon in
		// slot 4 leaves Item_No4 = "" and bItemGetFlg4 false, so itemGetNo can return 4 again.
		int itemNo		= targetGbm.intArgument;

		Destroy(targetObj);
		setPPItemIcon(targetGbm.intArgument, string.Empty);

		switch (itemNo) {
		case 1:
			bItemGetFlg1	= false;
			goItemChoiceBg1.SetActive (false);
			break;
		case 2:
			bItemGetFlg2	= false;
			goItemChoiceBg2.SetActive (false);
			break;
		case 3:
			bItemGetFlg3	= false;
			goItemChoiceBg3.SetActive (false);
			break;
		case 4:
			bItemGetFlg4	= false;
			goItemChoiceBg4.SetActive (false);
			break;
		case 5:
			bItemGetFlg5	= false;
			goItemChoiceBg5.SetActive (false);
			break;
		case 6:
			bItemGetFlg6	= false;
			goItemChoiceBg6.SetActive (false);
			break;
		}
	}

	// ロックパネルの数値を開く
	protected void openNumberPanel()
	{
	}

	/*ロックパネル*/
	protected void inputLockPanel(string[] argumentArr)
	{
		// The dial sound plays on every call, even for an unknown dial or direction.
		AudioManager.instance.Dial.Play();

		int iDialNo		= int.Parse(argumentArr[0]);
		string upDown	= argumentArr[1];

		// Each of the four dials wraps within 0 to iLockPanelMaxNum. With a maximum of 9, "up"
		// from 9 gives 0 and "down" from 0 gives 9. Dial numbers outside 1 to 4, or direction
		// strings other than "up" and "down", change no value.
		if (upDown == "up") {
			switch (iDialNo) {
			case 1:
				if (iLockPanelInput1 >= iLockPanelMaxNum) {
					iLockPanelInput1	= 0;
				} else {
					iLockPanelInput1	+= 1;
				}
				openNumberPanel();
				break;
			case 2:
				if (iLockPanelInput2 >= iLockPanelMaxNum) {
					iLockPanelInput2	= 0;
				} else {
					iLockPanelInput2	+= 1;
				}
				openNumberPanel();
				break;
			case 3:
				if (iLockPanelInput3 >= iLockPanelMaxNum) {
					iLockPanelInput3	= 0;
				} else {
					iLockPanelInput3	+= 1;
				}
				openNumberPanel();
				break;
			case 4:
				if (iLockPanelInput4 >= iLockPanelMaxNum) {
					iLockPanelInput4	= 0;
				} else {
					iLockPanelInput4	+= 1;
				}
				openNumberPanel();
				break;
			}
			
		} else if (upDown == "down") {
			switch (iDialNo) {
			case 1:
				if (iLockPanelInput1 <= 0) {
					iLockPanelInput1	= iLockPanelMaxNum;
				} else {
					iLockPanelInput1	-= 1;
				}
				openNumberPanel();
				break;
			case 2:
				if (iLockPanelInput2 <= 0) {
					iLockPanelInput2	= iLockPanelMaxNum;
				} else {
					iLockPanelInput2	-= 1;
				}
				openNumberPanel();
				break;
			case 3:
				if (iLockPanelInput3 <= 0) {
					iLockPanelInput3	= iLockPanelMaxNum;
				} else {
					iLockPanelInput3	-= 1;
				}
				openNumberPanel();
				break;
			case 4:
				if (iLockPanelInput4 <= 0) {
					iLockPanelInput4	= iLockPanelMaxNum;
				} else {
					iLockPanelInput4	-= 1;
				}
				openNumberPanel();
				break;
			}
		}
	}

	/*通常Zoom中処理*/
	private void openBin2()
	{
		// Counts taps on the Bin2 close-up. The first tap hides the cover child, and the second
		// hides the red key inside and opens the red-key zoom in slot 0. From the third tap on,
		// only the counter grows.
		touchBin2Count++;
		if (touchBin2Count == 1) {
			audio.PlayOneShot(bgmBinOpen);
			goZmItemBin2Cover		= goZmItemBin2.transform.FindChild("Item_ZmBin2Cover").gameObject;
			goZmItemBin2Cover.SetActive(false);
		} else if (touchBin2Count == 2) {
			audio.PlayOneShot(bgmZoom);
			goZmItemkeyredInBin2	= goZmItemBin2.transform.FindChild("Item_ZmBin2CloseKeyRed").gameObject;
			goZmItemkeyredInBin2.SetActive(false);

			itemChangeZoomDoubleStartClick(new string[]{"0", "KeyRed"});
		}
		
	}

	/*通常Zoom中処理*/
	private void itemChangeZoomDoubleStartClick(string[] argumentArr)
	{
		// baseZoomStartClick runs first to set up the zoom panel and footer for the new type. The
		// KeyRed case then replaces the bin close-up with a tappable red key, shows the second
		// background and hides the zoom-out button again, so the footer offers no way out of this
		// zoom.
		int itemNo		= int.Parse(argumentArr[0]);
		string itemType	= argumentArr[1];
		baseZoomStartClick(itemType, itemNo);
		
		switch (itemType) {
		case "KeyRed":
			goZmBg2.SetActive(true);
			goZmItemBase.SetActive(true);
			Destroy(goZmItemBin2);
			goZmItemKeyRed	= Instantiate(Resources.Load("Prefabs/ZmItems/Item_ZmKeyRed")) as GameObject;
			instantZmItemStateChange(goZmItemKeyRed);
			goZmItemKeyRed.GetComponent<BoxCollider>().enabled	= true;
			uisText.spriteName	= "TextItem_keyRed";
			goTextTap.SetActive(false);
			faceChange(3);
			goFooterZmOutBtn.SetActive(false);
			break;
		}
	}

	/*新：アイテム取得*/
	protected void baseItemGet(int itemNo, string itemType)
	{
		// Taking the red key saves it to the slot and sets iGimmickNo43 to 1. The Bin2 icon is
		// then consumed and its slot freed, and iGimmickNo42 becomes 2. Finally a new red-key icon
		// is built in the given slot with its taps going to "itemChoiceOn", and every zoom child
		// under destroyObjs is removed.
		switch (itemType) {
		case "KeyRed":
			setPPItemIcon(itemNo, itemType);
			PlayerPrefs.SetInt("iGimmickNo43", 1);

			costItemIcon(goIconBin2, gbmIconBin2);
			PlayerPrefs.SetInt("iGimmickNo42", 2);
			
			goIconKeyRed	= Instantiate(Resources.Load("Prefabs/ItemIcon/IconKeyRed")) as GameObject;
			goIconKeyRed.transform.parent	= ParrentItemIconObj.transform;
			gbmIconKeyRed	= goIconKeyRed.GetComponent<GameButtonManager>();
			
			itemIconPosition(goIconKeyRed, itemNo);
			itemIconGbmChange(gbmIconKeyRed, itemNo, itemType, "itemChoiceOn");
			destroyAllZmItem();
			break;
		}
	}
	/*ヘルプ*/
	public void showHelp()
	{
		// The panel is created under goPanel with an offset of 1 on x and a scale of 1.14. Each
		// call stores the new instance in goHelpPanel, so closeHelp destroys only the most recent
		// one.
		audio.PlayOneShot(bgmButton);
		goHelpPanel	= Instantiate(Resources.Load("Prefabs/HelpPanel")) as GameObject;
		goHelpPanel.transform.parent		= goPanel.transform;
		goHelpPanel.transform.localPosition	= new Vector3(1f, 0.0f, 0.0f);
		goHelpPanel.transform.localScale	= new Vector3(1.14f, 1.14f, 1.14f);
	}

	/// <summary>
	/// Destroys the panel that showHelp last created.
	/// </summary>
	public void closeHelp()
	{
		Destroy(goHelpPanel);
	}

	/* advertise*/
	public void showHint()
	{
		audio.PlayOneShot(bgmButton);

		// The ad helper is found by object name and then by component name. GameObject.Find
		// returns null when no such object exists, so the next line would throw before any hint is
		// shown. The ad call comes before the hint panel is built.
		GameObject goAdfurikunUtil	= GameObject.Find ("AdfurikunUtility");
		AdfurikunUtility AdfuriUtil	= (AdfurikunUtility)goAdfurikunUtil.GetComponent("AdfurikunUtility");
		AdfuriUtil.showIntersAd(goAdfurikunUtil, 0);

		// A saved HintNext of 1 selects the second hint prefab, and any other value, including a
		// missing key, selects the first. Both get the same placement, and their "Text" child is
		// handed to hintTextChange.
		if (PlayerPrefs.GetInt("HintNext") == 1) {
			goHintPanel	= Instantiate(Resources.Load("Prefabs/HintPanel2")) as GameObject;
		} else {
			goHintPanel	= Instantiate(Resources.Load("Prefabs/HintPanel")) as GameObject;
		}

		goHintPanel.transform.parent		= goPanel.transform;
		goHintPanel.transform.localPosition	= new Vector3(1.0f, 0.0f, 0.0f);
		goHintPanel.transform.localScale	= new Vector3(1f, 1f, 1f);
		goHintText				= goHintPanel.transform.FindChild("Text").gameObject;
		uisHintText				= goHintText.GetComponent<UISprite>();
		hintTextChange();

	}

	/// <summary>
	/// Destroys the panel that showHint last created.
	/// </summary>
	public void closeHint()
	{
		Destroy(goHintPanel);
	}
	
	protected void hintTextChange()
	{
		// The chain stops at the first condition that holds, so order decides overlapping cases.
		// Hint08 is tested before Hint07, Hint12 before Hint10, Hint17 before Hint16 and Hint20
		// before Hint19. Example: iGimmickNo1 = 1 with iGimmickNo2 = 0 gives Hint02. When no
		// condition holds, the sprite keeps its prefab value.
		if (PlayerPrefs.GetInt("iGimmickNo1")==0) {
			uisHintText.spriteName	= "Hint01";
		} else if (PlayerPrefs.GetInt("iGimmickNo1")==1 && PlayerPrefs.GetInt("iGimmickNo2")==0) {
			uisHintText.spriteName	= "Hint02";
		} else if (PlayerPrefs.GetInt("iGimmickNo2")==1 && PlayerPrefs.GetInt("iGimmickNo6")==0) {
			uisHintText.spriteName	= "Hint03";
		} else if (PlayerPrefs.GetInt("iGimmickNo6")!=0 && PlayerPrefs.GetInt("iGimmickNo8")==0) {
			uisHintText.spriteName	= "Hint04";
		} else if (PlayerPrefs.GetInt("iGimmickNo8")==1 && PlayerPrefs.GetInt("iGimmickNo9")==0) {
			uisHintText.spriteName	= "Hint05";
		} else if (PlayerPrefs.GetInt("iGimmickNo9")==1 && PlayerPrefs.GetInt("iGimmickNo12")==0) {
			uisHintText.spriteName	= "Hint06";
		} else if (PlayerPrefs.GetInt("iGimmickNo12")==1 && PlayerPrefs.GetInt("iGimmickNo18")==0) {
			uisHintText.spriteName	= "Hint08";
		} else if (PlayerPrefs.GetInt("iGimmickNo12")==1 && PlayerPrefs.GetInt("iGimmickNo18")==1 && PlayerPrefs.GetInt("iGimmickNo15")==0) {
			uisHintText.spriteName	= "Hint07";
		} else if (PlayerPrefs.GetInt("iGimmickNo15")==1 && PlayerPrefs.GetInt("iGimmickNo18")!=0 && PlayerPrefs.GetInt("iGimmickNo22")==0) {
			uisHintText.spriteName	= "Hint09";
		} else if (PlayerPrefs.GetInt("iGimmickNo22")==1 && PlayerPrefs.GetInt("iGimmickNo21")==0) {
			uisHintText.spriteName	= "Hint12";
		} else if (PlayerPrefs.GetInt("iGimmickNo15")==1 && PlayerPrefs.GetInt("iGimmickNo24")==0) {
			uisHintText.spriteName	= "Hint10";
		} else if (PlayerPrefs.GetInt("iGimmickNo21")!=0 && PlayerPrefs.GetInt("iGimmickNo24")!=0 && PlayerPrefs.GetInt("iGimmickNo28")==0) {
			uisHintText.spriteName	= "Hint13";
		} else if (PlayerPrefs.GetInt("iGimmickNo28")==1 && PlayerPrefs.GetInt("iGimmickNo60")==0) {
			uisHintText.spriteName	= "Hint14";
		} else if (PlayerPrefs.GetInt("iGimmickNo60")==1 && PlayerPrefs.GetInt("iGimmickNo32")==0) {
			uisHintText.spriteName	= "Hint15";
		} else if (PlayerPrefs.GetInt("iGimmickNo32")==1 && PlayerPrefs.GetInt("iGimmickNo33")==0) {
			uisHintText.spriteName	= "Hint17";
		} else if (PlayerPrefs.GetInt("iGimmickNo32")==1 && PlayerPrefs.GetInt("iGimmickNo34")==0) {
			uisHintText.spriteName	= "Hint16";
		} else if (PlayerPrefs.GetInt("iGimmickNo34")==1 && PlayerPrefs.GetInt("iGimmickNo36")==0) {
			uisHintText.spriteName	= "Hint17_1";
		} else if (PlayerPrefs.GetInt("iGimmickNo36")!=0 && PlayerPrefs.GetInt("iGimmickNo37")==0) {
			uisHintText.spriteName	= "Hint18";
		} else if (PlayerPrefs.GetInt("iGimmickNo37")!=0 && PlayerPrefs.GetInt("iGimmickNo40")==0) {
			uisHintText.spriteName	= "Hint20";
		} else if (PlayerPrefs.GetInt("iGimmickNo37")!=0 && PlayerPrefs.GetInt("iGimmickNo38")==0) {
			uisHintText.spriteName	= "Hint19";
		} else if ((PlayerPrefs.GetInt("iGimmickNo33") != 0 && PlayerPrefs.GetInt("iGimmickNo38") == 1 && PlayerPrefs.GetInt("iGimmickNo39") == 0)) {
			uisHintText.spriteName	= "Hint20_1";
		} else if (PlayerPrefs.GetInt("iGimmickNo40")==1 && PlayerPrefs.GetInt("iGimmickNo39")==1 && PlayerPrefs.GetInt("iGimmickNo44")==0) {
			uisHintText.spriteName	= "Hint21";
		} else if (PlayerPrefs.GetInt("iGimmickNo44")==1 && PlayerPrefs.GetInt("iGimmickNo45")==0) {
			uisHintText.spriteName	= "Hint22";
		} else if (PlayerPrefs.GetInt("iGimmickNo44")==1 && PlayerPrefs.GetInt("iGimmickNo49")==0 && PlayerPrefs.GetInt("iGimmickNo48")==0) {
			uisHintText.spriteName	= "Hint24";
		} else if (PlayerPrefs.GetInt("iGimmickNo45")!=0 && PlayerPrefs.GetInt("iGimmickNo47")!=2) {
			uisHintText.spriteName	= "Hint23";
		} else if (PlayerPrefs.GetInt("iGimmickNo47")==2 && PlayerPrefs.GetInt("iGimmickNo50")==0) {
			uisHintText.spriteName	= "Hint25";
		} else if (PlayerPrefs.GetInt("iGimmickNo50")!=0 && PlayerPrefs.GetInt("iGimmickNo49")==0) {
			uisHintText.spriteName	= "Hint26";
		} else if (PlayerPrefs.GetInt("iGimmickNo49")!=0 && (PlayerPrefs.GetInt("iGimmickNo51")==0 || PlayerPrefs.GetInt("iGimmickNo52")==0 || 
		           PlayerPrefs.GetInt("iGimmickNo53")==0 || PlayerPrefs.GetInt("iGimmickNo54")==0 || PlayerPrefs.GetInt("iGimmickNo55")==0)) {
			// Since && binds tighter than ||, this reads as "iGimmickNo49 is 2, or iGimmickNo49 is
			// 3 and iGimmickNo31 is 1". Example: iGimmickNo49 = 3 with iGimmickNo31 = 0 falls to
			// the else and shows Hint27.
			if (PlayerPrefs.GetInt("iGimmickNo49") == 2 || PlayerPrefs.GetInt("iGimmickNo49") == 3 && PlayerPrefs.GetInt("iGimmickNo31") ==1) {
				uisHintText.spriteName	= "Hint27_1";
			} else {
				uisHintText.spriteName	= "Hint27";
			}
		} else if (PlayerPrefs.GetInt("iGimmickNo50")!=2 && (PlayerPrefs.GetInt("iGimmickNo51")==0 || PlayerPrefs.GetInt("iGimmickNo52")==0 || 
		                                                     PlayerPrefs.GetInt("iGimmickNo53")==0 || PlayerPrefs.GetInt("iGimmickNo54")==0 || PlayerPrefs.GetInt("iGimmickNo55")==0)) {
			// This branch is reached only when the one above failed, and it shows the same
			// Hint27_1 sprite while any of iGimmickNo51 to iGimmickNo55 is still 0.
			uisHintText.spriteName	= "Hint27_1";
		} else if (PlayerPrefs.GetInt("iGimmickNo50")==2 && PlayerPrefs.GetInt("iGimmickNo57")==0) {
			uisHintText.spriteName	= "Hint28";
		} else if (PlayerPrefs.GetInt("iGimmickNo57") == 1 && PlayerPrefs.GetInt("iGimmickNo58") == 0) {
			uisHintText.spriteName	= "Hint29";
		} else if (PlayerPrefs.GetInt("iGimmickNo58") == 1) {
			uisHintText.spriteName	= "Hint30";
		} else if (PlayerPrefs.GetInt("iGimmickNo58") == 2) {
			uisHintText.spriteName	= "Hint31";
		}
	}
}
