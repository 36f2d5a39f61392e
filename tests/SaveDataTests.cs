/*
 * Checks what the debug preset, DataMng and PlayerSave read from and write to PlayerPrefs, and
 * where FGBase.baseGetWorldPos places screen points. Each test seeds prefs as "key type value"
 * strings in Game.Start, acts through taps, direct calls or waits, then reads prefs back.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class SaveDataTests
{
	[Fact]
	public void RoomDatasetTapWritesTheDebugPreset()
	{
		Game.Start("iGimmickNo1 int 1", "iNowViewNo int 2", "iGalleryNo04 int 1", "Item_No1 string KeyBlue");
		Game.Do("click Panel/Buttons/Continue pushButton continue", "wait 1.2");
		// Countdown state is set by hand so the dataset tap can be seen resetting it to false and
		// 30.
		GameinfoScript.bCountDownFlg = true;
		GameinfoScript.CountNo = 5;
		Assert.Contains("Data set Completed", Game.Do("click Panel/Footer dataset"));
		Assert.Equal(new[] { 1, 0, 0, 2, 0, 1 }, new[] { Game.Int("HintNext"), Game.Int("iNowViewNo"), Game.Int("iGalleryNo04"),
			Game.Int("iGimmickNo1"), Game.Int("iGimmickNo59"), Game.Int("iGimmickNo61") });
		Assert.Equal("", PlayerPrefs.GetString("Item_No1"));
		Assert.False(GameinfoScript.bCountDownFlg);
		Assert.Equal(30, GameinfoScript.CountNo);
		// Slot 6 is expected to be stored and slot 7 to stay empty, so not every slot number given
		// is written.
		DebugDataSet.testSetPPItemIcon(6, "Cup");
		DebugDataSet.testSetPPItemIcon(7, "Pot");
		Assert.Equal("Cup", PlayerPrefs.GetString("Item_No6"));
		Assert.Equal("", PlayerPrefs.GetString("Item_No7"));
	}

	[Fact]
	public void DataMngLoadsAndSavesItsKeys()
	{
		Game.Start("strItemSet2 string Cup", "iOpenRoomNo int 2", "iLastRoomNo int 3", "iLastViewNo int 7");
		DataMng data = Game.Find("Panel/Save").GetComponent<DataMng>();
		Assert.Equal("Cup", data.strItemSet2);
		Assert.Equal(new[] { 2, 3, 7 }, new[] { data.iOpenRoomNo, data.iLastRoomNo, data.iLastViewNo });
		data.iLastRoomNo = 4;
		data.iLastViewNo = 9;
		// The fields are changed first because setLastViewData is expected to store their current
		// values, 4 and 9, not the seeded 3 and 7.
		data.setLastViewData();
		data.setOpenRoomNo(5);
		data.setPPItemSet(6, "Pot");
		// Slot 0 must not land in strItemSet1.
		data.setPPItemSet(0, "Key");
		Assert.Equal(new[] { 5, 4, 9 }, new[] { Game.Int("iOpenRoomNo"), Game.Int("iLastRoomNo"), Game.Int("iLastViewNo") });
		Assert.Equal("Pot", PlayerPrefs.GetString("strItemSet6"));
		Assert.Equal("", PlayerPrefs.GetString("strItemSet1"));
		data.DataAllDelete();
		Assert.Equal(0, Game.Int("iOpenRoomNo"));
	}

	[Fact]
	public void PlayerSaveLoadsTheGimmickCountersOnStart()
	{
		Game.Start("GimmickNo1 int 3", "GimmickNo2 int -4", "GimmickNo15 int 1", "ClearView int 2");
		Game.Find("Panel/Save").GetComponent<PlayerSave>();
		// A short wait lets the component's start-up load run, and GimmickNo2 seeded as -4 is
		// expected to read back as 0.
		Game.Do("wait 0.1");
		Assert.Equal(new[] { 3, 0, 1, 2 }, new[] { PlayerSave.iGimmickNo1, PlayerSave.iGimmickNo2, PlayerSave.iGimmickNo15, PlayerSave.iClearView });
		// The saved file must hold GimmickNo7 even though it was never seeded, so loading also
		// writes defaults back.
		PlayerPrefs.Save();
		string saved = File.ReadAllText(Environment.GetEnvironmentVariable("PLAYERPREFS"));
		Assert.Contains("GimmickNo2 int 0", saved);
		Assert.Contains("GimmickNo7 int 0", saved);
		Assert.Contains("GimmickNo1 int 3", saved);
	}

	[Fact]
	public void ScreenPointsMeetThePlaneZZero()
	{
		Vector3 centre = FGBase.baseGetWorldPos(new Vector2(320f, 480f));
		Vector3 topRight = FGBase.baseGetWorldPos(new Vector2(640f, 960f));
		Vector3 lowLeft = FGBase.baseGetWorldPos(new Vector2(0f, 100f));
		Assert.Equal(0f, centre.x + centre.y + centre.z, 4);
		Assert.Equal(0f, topRight.z, 4);
		Assert.Equal(0f, lowLeft.z, 4);
		Assert.True(topRight.x > 0 && topRight.y > 0 && lowLeft.x < 0 && lowLeft.y < 0);
		// At the same height, the left-edge x is expected to be the negative of the right-edge x.
		Assert.Equal(-topRight.x, FGBase.baseGetWorldPos(new Vector2(0f, 960f)).x, 4);
	}
}
