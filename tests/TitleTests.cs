/*
 * Runs the title, opening and continue flows and checks which scene root is loaded and which prefs
 * survive. Taps name a target path, a handler and its arguments. Waits advance simulated seconds,
 * and assertions read printed output, active objects and sprite names.
 */
using UnityEngine;
using Xunit;

public class TitleTests
{
	[Fact]
	public void StartOnAFreshSaveLoadsTheOpening()
	{
		Game.Start();
		Assert.Equal("TopScene", Player.root.name);
		// The output of the tap and the wait is expected to record the scene load.
		string printed = Game.Do("click Panel/Buttons/Start pushButton start", "wait 2");
		Assert.Contains("scene OpenningScene", printed);
		Assert.Equal("OpenningScene", Player.root.name);
	}

	// The four argument forms reach the scene root's handlers; taps are dropped while bGbMngFlg is false.
	[Fact]
	public void TapsSendTheirArgumentsToTheSceneRoot()
	{
		Game.Start("iGimmickNo1 int 1", "iNowViewNo int 1");
		// Help is open when continue is tapped. The close tap that follows still leaves the help
		// panel listed, yet after the wait the saved scene loads.
		Game.Do("click Panel/Buttons/Start showHelp", "click Panel/Buttons/Continue pushButton continue");
		Game.Do("click Panel/Buttons/Start closeHelp");
		Assert.Contains("HelpPanel(Clone)", Game.Do("show Panel"));
		Game.Do("wait 1.1");
		Assert.Equal("MainScene1", Player.root.name);
		// The trailing 2 reaches the handler and ends up as iNowViewNo.
		Game.Do("click Panel/Footer/FooterRightBtn footerViewChangeClick 2");
		Assert.Equal(2, Game.Int("iNowViewNo"));
		Game.Do("click Panel/goZmShelf zoomStartClick 0 Shelf");
		Assert.True(Game.Find("Panel/Zoom").activeSelf);
		Game.Do("click Panel/Footer/FooterBtn zoomEndClick");
		Assert.False(Game.Find("Panel/Zoom").activeSelf);
	}

	[Fact]
	public void NothingToLoseGreysContinueAndStartsAtOnceKeepingTheGallery()
	{
		Game.Start("iGimmickNo1 int 1", "iTrueEnd int 2", "iGalleryNo05 int 1");
		// With this seed, continue is expected to be disabled and greyed: its collider goes off
		// and its green channel reads 100/255.
		Assert.Contains("collider off", Game.Do("click Panel/Buttons/Continue pushButton continue"));
		Assert.Equal(100 / 255f, Game.Find("Panel/Buttons/Continue").GetComponent<UIWidget>().color.g, 3);
		// Start then skips the overwrite alert and clears progress but not the gallery flag.
		Game.Do("click Panel/Buttons/Start pushButton start", "wait 1.1");
		Assert.Equal("OpenningScene", Player.root.name);
		Assert.Equal(0, Game.Int("iGimmickNo1") + Game.Int("iTrueEnd"));
		Assert.Equal(1, Game.Int("iGalleryNo05"));
	}

	[Fact]
	public void StartWithProgressAsksBeforeOverwriting()
	{
		Game.Start("iGimmickNo1 int 1", "iGalleryNo05 int 1");
		// Here the same start tap raises the alert instead of loading.
		Game.Do("click Panel/Buttons/Start pushButton start", "wait 1.1");
		Assert.True(Game.Find("Panel/alertMsg").activeSelf);
		Game.Do("click Panel/alertMsg cancelAlert");
		Assert.False(Game.Find("Panel/alertMsg").activeSelf);
		Game.Do("click Panel/Buttons/Start startGameSetZero", "wait 0.1");
		Assert.Equal("OpenningScene", Player.root.name);
		Assert.Equal(0, Game.Int("iGimmickNo1"));
		Assert.Equal(1, Game.Int("iGalleryNo05"));
	}

	/// <summary>
	/// A view of 0 skips the view check, which the endings and the opening use.
	/// </summary>
	static void Continue(string scene, int view, params string[] prefs)
	{
		Game.Continue(prefs);
		Assert.Equal(scene, Player.root.name);
		if (view > 0) Assert.Equal(view, Game.Int("iNowViewNo"));
	}

	[Fact]
	public void ContinueOpensAPendingEndingOrTheSavedView()
	{
		// A true end flag wins over the Ura end, which wins over the bad end.
		Continue("TrueEndScene", 0, "iGimmickNo1 int 1", "iTrueEnd int 1", "iUraEnd int 1");
		Continue("UraEndScene", 0, "iGimmickNo1 int 1", "iUraEnd int 1", "iBadEnd int 1");
		Continue("BadEndScene", 0, "iGimmickNo1 int 1", "iBadEnd int 1");
		// A value of 2 for iBadEnd opens no ending: it is reset to 0, iGimmickNo58 becomes 1, and
		// the view falls back to 1 in place of the saved 9.
		Continue("MainScene1", 1, "iGimmickNo1 int 1", "iBadEnd int 2", "iNowViewNo int 9", "iGalleryNo05 int 1");
		Assert.Equal(new[] { 0, 1, 1 }, new[] { Game.Int("iBadEnd"), Game.Int("iGimmickNo58"), Game.Int("iGalleryNo05") });
		Continue("MainScene1", 1, "iGimmickNo1 int 1", "iGimmickNo58 int 2", "iNowViewNo int 9");
		Continue("MainScene1", 2, "iGimmickNo1 int 1", "iNowViewNo int 2");
		Continue("MainScene6", 14, "iGimmickNo1 int 1", "iNowViewNo int 14");
		Continue("OpenningScene", 0, "iGimmickNo1 int 1");
	}

	[Fact]
	public void HelpAdWallAndReset()
	{
		Game.Start("iGimmickNo1 int 1", "iGalleryNo05 int 1");
		Game.Do("click Panel/Buttons/Start showHelp");
		Assert.Contains("HelpPanel(Clone)", Game.Do("show Panel"));
		Assert.DoesNotContain("HelpPanel", Game.Do("click Panel/Buttons/Start closeHelp", "show Panel"));
		Assert.Contains("showWall", Game.Do("click Panel/Buttons/Start moreAppMove"));
		Game.Do("click Panel/Buttons/Start resetdataset");
		Assert.Equal(0, Game.Int("iGimmickNo1") + Game.Int("iGalleryNo05"));
	}

	[Fact]
	public void OpeningPagesTurnOnlyAfterTheirFade()
	{
		Game.Start();
		Game.Do("click Panel/Buttons/Start pushButton start", "wait 1.1");
		for (int page = 1; page <= 5; page++)
		{
			Assert.Equal("common_OP" + page + "illust", Game.Find("Panel/Illust").GetComponent<UISprite>().spriteName);
			Assert.Equal("common_OP" + page, Game.Find("Panel/Text").GetComponent<UISprite>().spriteName);
			// The tap at 2 seconds prints inactive and is dropped, and the tap 0.25 seconds later
			// turns the page. Pages 3 and 4 also print sound cues.
			Assert.Contains("inactive", Game.Do("wait 2", "click Panel/TextTap nextTap"));
			string printed = Game.Do("wait 0.25", "click Panel/TextTap nextTap");
			if (page == 3) Assert.Contains("sound bgmFall", printed);
			if (page == 4) Assert.Contains("sound bgmHit", printed);
		}
		// After the fifth page the main scene loads.
		Assert.Equal("MainScene1", Player.root.name);
	}
}
