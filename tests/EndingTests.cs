/*
 * xUnit tests of the endings and the gallery. Each test seeds saved values through Game.Continue,
 * in the player's PlayerPrefs line form "KEY int VALUE". It then drives taps and waits with
 * Game.Do in the player's command syntax. It checks sprite names, active flags, saved ints and the
 * scene name on Player.root. GameinfoScript's static fields outlive scene loads, so tests read
 * them directly between steps.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EndingTests
{
	// The true ending, with its card already held, leads to the gallery.
	static void ToGallery(params string[] cards)
	{
		Game.Continue(new[] { "iGimmickNo1 int 1", "iTrueEnd int 1", "iGalleryNo08 int 1" }.Concat(cards).ToArray());
		Game.Do("wait 2.3", "click Panel/TextTap nextTap", "wait 2.3", "click Panel/TextTap nextTap", "wait 2.3",
			"click Panel/TextTap nextTap", "wait 2.3", "click Panel/TextTap nextTap", "click Panel/Buttons/Gallery toGallery");
	}

	[Fact]
	public void CountdownRunsAcrossRoomsToTheBadEnding()
	{
		Game.Continue("iGimmickNo1 int 1", "iNowViewNo int 2", "iGimmickNo58 int 1");
		Game.Do("click Panel/View1/Bg1_2_Right/Table zoomStartClick 1 Table", "click Panel/goZmTable/Tart eatTart", "wait 0.5",
			"click Panel/goZmTable/Tart eatTart", "wait 0.5", "click Panel/goZmTable/Tart eatTart", "wait 9.7");
		// After three eatTart taps half a second apart and 9.7 s more, the countdown is running.
		Assert.True(GameinfoScript.bCountDownFlg);
		Game.Do("wait 10.5");
		Assert.Equal("numberCD20", Game.Sprite("Panel/Header/CountDown"));
		Assert.Equal(20, GameinfoScript.CountNo);

		Game.Do("click Panel/Footer/FooterBtn zoomEndClick", "click Panel/Footer/FooterLeftBtn footerViewChangeClick",
			"click Panel/View1/Bg1_1_Center/DoorRabbit footerViewChangeClick 4", "wait 0.4");
		Assert.Equal("MainScene2", Player.root.name);
		// CountNo is a static field, so the count survives the load of MainScene2 and stays at 20
		// instead of restarting.
		Assert.Equal("numberCD" + GameinfoScript.CountNo, Game.Sprite("Panel/Header/CountDown"));
		Assert.Equal(20, GameinfoScript.CountNo);

		Game.Do("wait 20.5");
		Assert.Equal("numberCD0", Game.Sprite("Panel/Header/CountDown"));
		// At zero, taps are blocked. BadEndMng's Awake allows them again, which the check after
		// the scene load confirms.
		Assert.False(GameinfoScript.bGbMngFlg);
		Game.Do("wait 1");
		Assert.Equal(1, Game.Int("iBadEnd"));
		// Instantiate appends "(Clone)" to the prefab's name, which gives this path.
		Assert.Equal(5000, Game.Find("Panel/LastRed(Clone)").GetComponent<UISprite>().depth);
		Assert.Contains("scene BadEndScene", Game.Do("wait 3"));
		Assert.True(GameinfoScript.bGbMngFlg);
	}

	[Fact]
	public void BadEndingRecordsItselfAndTheTitleContinuesPastIt()
	{
		// With iBadEnd 1 saved, continuing opens BadEndScene, whose Awake raises it to 2 and marks
		// card 7.
		Game.Continue("iGimmickNo1 int 1", "iBadEnd int 1", "iNowViewNo int 9");
		Assert.Equal("BadEndScene", Player.root.name);
		Assert.Equal(2, Game.Int("iBadEnd"));
		Assert.Equal(1, Game.Int("iGalleryNo07"));

		// The click carries strArgument "continue". The 1.2 s wait is 36 frames.
		Game.Do("click Panel/Buttons/Title toTitle", "click Panel/Buttons/Continue pushButton continue", "wait 1.2");
		Assert.Equal("MainScene1", Player.root.name);
		Assert.Equal(1, Game.Int("iNowViewNo"));
		Assert.Equal(1, Game.Int("iGimmickNo58"));
	}

	[Fact]
	public void TrueEndingPagesThenCardThenButtons()
	{
		Game.Continue("iGimmickNo1 int 1", "iTrueEnd int 1");
		// The tap target is not reachable yet on the first page, so the click only prints the
		// refusal. After each 2.3 s wait the next tap is accepted.
		Assert.Contains("does not reach", Game.Do("click Panel/TextTap nextTap"));
		Game.Do("wait 2.3", "click Panel/TextTap nextTap", "wait 2.3", "click Panel/TextTap nextTap", "wait 2.3",
			"click Panel/TextTap nextTap", "wait 2.3", "click Panel/TextTap nextTap");
		Assert.Equal("common_ED4", Game.Sprite("Panel/Text"));
		Assert.True(Game.Find("Panel/Zoom").activeSelf);

		// Closing the card zoom records card 8 and raises iTrueEnd to 2.
		Game.Do("click Panel/Zoom zoomOutCard");
		Assert.Equal(1, Game.Int("iGalleryNo08"));
		Assert.Equal(2, Game.Int("iTrueEnd"));
		Assert.Equal("common_ED5", Game.Sprite("Panel/Text"));
		// The More button reaches the ad-wall plugin through AndroidJavaClass, whose CallStatic
		// prints the method name.
		Assert.Contains("showWall", Game.Do("click Panel/Buttons/More moreAppMove"));
		Assert.Contains("scene GalleryScene", Game.Do("click Panel/Buttons/Gallery toGallery"));
	}

	[Fact]
	public void UraEndingSkipsAHeldCard()
	{
		// Card 9 is already held, so after the last page the card zoom stays hidden and LastText
		// shows instead.
		Game.Continue("iGimmickNo1 int 1", "iUraEnd int 1", "iGalleryNo09 int 1");
		Game.Do("wait 2.3");
		for (int i = 0; i < 6; i++) Game.Do("click Panel/TextTap nextTap", "wait 2.3");
		Assert.Equal("common_UraEnd7", Game.Sprite("Panel/Text"));
		Game.Do("click Panel/TextTap nextTap");
		Assert.False(Game.Find("Panel/Zoom").activeSelf);
		Assert.True(Game.Find("Panel/LastText").activeSelf);
		Assert.Equal(2, Game.Int("iUraEnd"));
		Assert.Contains("scene TopScene", Game.Do("click Panel/Buttons/Title toTitle"));
	}

	[Fact]
	public void GalleryLocksFollowTheSavedCards()
	{
		// Cards 1 and 7 are held, and ToGallery adds card 8. Their locks are hidden while card 2's
		// lock stays shown.
		ToGallery("iGalleryNo01 int 1", "iGalleryNo07 int 1");
		Assert.False(Game.Find("Panel/Lock/Photo1_Lock").activeSelf);
		Assert.True(Game.Find("Panel/Lock/Photo2_Lock").activeSelf);
		Assert.False(Game.Find("Panel/Lock/Photo7_Lock").activeSelf);
		Assert.False(Game.Find("Panel/Zoom").activeSelf);

		// intArgument 7 selects which zoomed photo opens.
		Game.Do("click Panel/Photo7 seeGallery 7");
		Assert.True(Game.Find("Panel/ZmGallery/Gallery7").activeSelf);
		Game.Do("click Panel/ZmGallery/Gallery7 clearGallery");
		Assert.False(Game.Find("Panel/ZmGallery/Gallery7").activeSelf);
	}

	[Fact]
	public void GalleryBonusCardAndTalks()
	{
		// Together with card 8 from ToGallery, cards 1 to 9 are all held, so the gallery opens
		// with the bonus card zoom active.
		ToGallery("iGalleryNo01 int 1", "iGalleryNo02 int 1", "iGalleryNo03 int 1", "iGalleryNo04 int 1",
			"iGalleryNo05 int 1", "iGalleryNo06 int 1", "iGalleryNo07 int 1", "iGalleryNo09 int 1");
		Assert.True(Game.Find("Panel/Zoom").activeSelf);
		Game.Do("click Panel/Zoom zoomOutCard");
		Assert.Equal(1, Game.Int("iGalleryNo10"));
		Assert.False(Game.Find("Panel/Lock/Photo10_Lock").activeSelf);

		Game.Do("click Panel/Talk2 talkTouch 2");
		Assert.Equal("GalleryRabbit_text01", Game.Sprite("Panel/TextAreaOpen/TextBase/Text"));
		// These clicks name no function, so the button's GameButtonManager is left unchanged. Ten
		// taps page from text01 to text11, and one more closes TextBase.
		for (int i = 2; i <= 11; i++) Game.Do("click Panel/TextAreaOpen/TextBase/TapButton");
		Assert.Equal("GalleryRabbit_text11", Game.Sprite("Panel/TextAreaOpen/TextBase/Text"));
		Assert.True(Game.Find("Panel/TextAreaOpen/TextBase").activeSelf);
		Game.Do("click Panel/TextAreaOpen/TextBase/TapButton");
		Assert.False(Game.Find("Panel/TextAreaOpen/TextBase").activeSelf);
	}
}
