/*
 * Checks the forest scene MainScene3: its arrow wiring, the cat's talk, and two timed walks of
 * right and left steps. The first walk fades to MainScene4, and the last one gives the king card
 * and ends in UraEndScene. R and L press the footer arrows, and W waits 1.6 s between steps.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Room3Tests
{
	const string R = "click Panel/Footer/FooterRightBtn", L = "click Panel/Footer/FooterLeftBtn", W = "wait 1.6";

	static void Enter(params string[] keys)
	{
		// Each "KEY N" becomes "KEY int N", so Enter only writes int lines.
		Game.Continue(new[] { "iGimmickNo1 int 1", "iNowViewNo int 7", "iGimmickNo28 int 1" }.Concat(keys.Select(k => k.Replace(" ", " int "))).ToArray());
	}

	/// <summary>
	/// Reads the function name a button calls, which shows which walk the arrows are wired to.
	/// </summary>
	static string Fn(string path) { return Game.Find(path).GetComponent<GameButtonManager>().functionName; }

	[Fact]
	public void ArrivalWiresTheArrowsTalksWithTheCatAndLeavesToTheRoad()
	{
		Enter();
		Assert.Equal("MainScene3", Player.root.name);
		Assert.Equal("progressesForest", Fn("Panel/Footer/FooterLeftBtn"));
		Game.Do("click Panel/View3/Bg3_1_Forest/CatEye comment 1 Cat");
		Assert.False(Game.Find("Panel/Footer/FooterRightBtn").activeSelf);
		Game.Do("click Panel/TextAreaOpen/TextBase/TapButton", "click Panel/TextAreaOpen/TextBase/TapButton",
			"click Panel/TextAreaOpen/TextBase/TapButton");
		Assert.Equal("Chara_Text10", Game.Find("Panel/TextAreaOpen/TextBase/Text").GetComponent<UISprite>().spriteName);
		Game.Do("click Panel/TextAreaOpen/TextBase/TapButton");
		Assert.True(Game.Find("Panel/Footer/FooterRightBtn").activeSelf);
		Game.Do("click Panel/Footer/FooterBtn", "wait 0.4");
		Assert.Equal("MainScene2", Player.root.name);
		Assert.Equal(4, Game.Int("iNowViewNo"));
	}

	[Fact]
	public void FirstPathLeadsThroughTheWhiteOutToMainScene4()
	{
		Enter();
		// the Left tap during the first walk is blocked and does not count as a step
		Game.Do(R, L, W, L, W, L, W, R, W, L, W, R, W, R, "wait 3.9");
		Assert.Equal(1, Game.Int("iGimmickNo60"));
		Assert.Equal("MainScene3", Player.root.name);
		Game.Do("wait 0.2");
		Assert.Equal("MainScene4", Player.root.name);
	}

	[Fact]
	public void AWrongTurnOnTheFirstPathDoesNotCount()
	{
		Enter();
		// Same walk, but with R instead of L as the second step. After 4.2 s the scene is still
		// MainScene3 and iGimmickNo60 stays 0.
		Game.Do(R, W, R, W, L, W, R, W, L, W, R, W, R, "wait 4.2");
		Assert.Equal("MainScene3", Player.root.name);
		Assert.Equal(0, Game.Int("iGimmickNo60"));
	}

	[Fact]
	public void LastPathGivesTheKingCardStopsTheCountdownAndLoadsTheUraEnd()
	{
		Enter("iGimmickNo60 1", "iGimmickNo59 3");
		// With iGimmickNo60 at 1 and iGimmickNo59 at 3 the right arrow runs the last walk. The
		// countdown flag is set directly so the test can see it cleared.
		GameinfoScript.bCountDownFlg = true;
		Assert.Equal("progressesForestLast", Fn("Panel/Footer/FooterRightBtn"));
		Game.Do(L, W, R, W, L, W);
		Assert.True(Game.Find("Panel/View3/Bg3_1_Forest/GalleryKing").activeSelf);
		Game.Do("click Panel/View3/Bg3_1_Forest/GalleryKing zoomStartClick 1 GalleryKing",
			"click Panel/Zoom/GalleryKing itemGet GalleryKing", L);
		Assert.False(GameinfoScript.bCountDownFlg);
		Assert.Equal(1, Game.Int("iGalleryNo05"));
		// 4.1 s after the last step, UraEndScene loads with iUraEnd 1, while iGalleryNo08 stays 0.
		Game.Do("wait 4.1");
		Assert.Equal("UraEndScene", Player.root.name);
		Assert.Equal(1, Game.Int("iUraEnd"));
		Assert.Equal(0, Game.Int("iGalleryNo08"));
	}

	[Fact]
	public void TheKingCloseUpLeavesWithItsZoomAndTheTakenCardStaysAway()
	{
		// The save is written with Game.Start because it needs the KeyAlice string slot, which
		// Enter cannot write; it also leaves out iGimmickNo28.
		Game.Start("iGimmickNo1 int 1", "iNowViewNo int 7", "iGimmickNo60 int 1", "iGimmickNo59 int 3", "Item_No1 string KeyAlice");
		Game.Do("click Panel/Buttons/Continue pushButton continue", "wait 1.2", L, W, R, W, L, W,
			"click Panel/View3/Bg3_1_Forest/GalleryKing zoomStartClick 1 GalleryKing", "click Panel/Footer/FooterBtn",
			"click Panel/ItemIcon/IconKeyAlice(Clone) itemChoiceOn 1 KeyAlice", "click Panel/ItemIcon/IconKeyAlice(Clone)");
		// After backing out of the king card close-up, using the key shows the key's close-up and
		// not the card.
		Assert.True(Game.Find("Panel/Zoom/ZmItem/Item_ZmKeyAlice(Clone)").activeInHierarchy);
		Assert.False(Game.Find("Panel/Zoom/GalleryKing").activeSelf);
		// A later visit with iGalleryNo05 at 1 no longer shows the card on the walk.
		Enter("iGimmickNo60 1", "iGimmickNo59 3", "iGalleryNo05 1");
		Game.Do(L, W, R, W, L, W);
		Assert.False(Game.Find("Panel/View3/Bg3_1_Forest/GalleryKing").activeSelf);
	}
}
