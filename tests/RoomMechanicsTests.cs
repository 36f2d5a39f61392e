/*
 * Checks behaviour shared by all rooms: view changes, zooms, item slots, talks, help and hint
 * panels, lock dials and item close-ups. Each test restores a save with Game.Continue, drives
 * clicks through Game.Do, then reads prefs, active objects, sprite names and the GameButtonManager
 * fields that set what a button calls next. A click can rewrite another button's target, so the
 * order of clicks within one Game.Do call matters.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The room mechanics shared by every room (GameManager), played in the rooms from the player.
public class RoomMechanicsTests
{
	/// <summary>
	/// Returns the button component whose functionName, strArgument and intArgument the footer and
	/// item icons are checked by.
	/// </summary>
	static GameButtonManager Gbm(string path) { return Game.Find(path).GetComponent<GameButtonManager>(); }
	/// <summary>
	/// Enumerating a Transform yields its direct children, so this lists names one level down, used
	/// to see whether a clone exists.
	/// </summary>
	static string[] Children(string path) { return Game.Find(path).transform.Cast<Transform>().Select(t => t.gameObject.name).ToArray(); }

	[Fact]
	public void FooterArrowsShowOneViewSaveItAndContinueReopensIt()
	{
		Game.Continue("iGimmickNo1 int 1", "iNowViewNo int 2");
		Assert.True(Game.On("Panel/View1/Bg1_2_Right"));
		Assert.False(Game.On("Panel/View1/Bg1_1_Center"));
		Assert.Equal(1, Gbm("Panel/Footer/FooterLeftBtn").intArgument);

		Game.Do("click Panel/Footer/FooterLeftBtn footerViewChangeClick");
		Assert.True(Game.On("Panel/View1/Bg1_1_Center"));
		Assert.False(Game.On("Panel/View1/Bg1_2_Right"));
		Assert.Equal(1, Game.Int("iNowViewNo"));
		// After moving to view 1 both arrows are retargeted: right to 2, left to 3.
		Assert.Equal(2, Gbm("Panel/Footer/FooterRightBtn").intArgument);
		Assert.Equal(3, Gbm("Panel/Footer/FooterLeftBtn").intArgument);

		Game.Do("click Panel/Footer/FooterLeftBtn footerViewChangeClick");
		Assert.True(Game.On("Panel/View1/Bg1_3_Left"));
		Assert.False(Game.On("Panel/View1/Bg1_1_Center"));
		// On view 3 the left arrow is hidden, so moving left stops there.
		Assert.False(Game.On("Panel/Footer/FooterLeftBtn"));
		Assert.Equal(3, Game.Int("iNowViewNo"));
	}

	[Fact]
	public void ZoomOpensACloseUpAndTheZoomOutGoesBackToTheParentThenTheView()
	{
		Game.Continue("iGimmickNo1 int 2", "iGimmickNo2 int 1", "iNowViewNo int 2");
		Game.Do("click Panel/goZmShelf zoomStartClick 1 Shelf");
		// The footer button doubles as the zoom out: entering the Shelf close-up sets it to
		// zoomEndClick with Shelf and 1, and hides the left arrow.
		GameButtonManager zoomOut = Gbm("Panel/Footer/FooterBtn");
		Assert.True(Game.On("Panel/Zoom"));
		Assert.False(Game.On("Panel/Footer/FooterLeftBtn"));
		Assert.Equal("zoomEndClick", zoomOut.functionName);
		Assert.Equal("Shelf", zoomOut.strArgument);
		Assert.Equal(1, zoomOut.intArgument);

		// A nested zoom into the driver, then one zoom out, returns to the Shelf close-up with the
		// same footer target rather than to the view.
		Game.Do("click Panel/goZmBlueTouch shelfOpen blue",
			"click Panel/goZmDriverInBlueOpen zoomDoubleStartClick 1 Driver",
			"click Panel/Footer/FooterBtn");
		Assert.True(Game.On("Panel/Zoom"));
		Assert.Equal("zoomEndClick", zoomOut.functionName);
		Assert.Equal("Shelf", zoomOut.strArgument);

		// The second zoom out closes the zoom, shows view 2 again, brings back the left arrow and
		// hides the footer button.
		Game.Do("click Panel/Footer/FooterBtn");
		Assert.False(Game.On("Panel/Zoom"));
		Assert.True(Game.On("Panel/View1/Bg1_2_Right"));
		Assert.True(Game.On("Panel/Footer/FooterLeftBtn"));
		Assert.False(Game.On("Panel/Footer/FooterBtn"));
	}

	[Fact]
	public void AnItemIsUsedThenTheNextTakenFillsTheFreedSlotAndIsChosenThenOpened()
	{
		Game.Continue("iGimmickNo1 int 1", "iGimmickNo7 int 1", "iNowViewNo int 2",
			"Item_No1 string KeyBlue", "Item_No2 string Bar");
		// The chosen blue key is spent on the shelf; after 1.3 seconds its icon is gone, slot 1 is
		// empty and slot 1's highlight is off.
		Game.Do("click Panel/goZmShelf zoomStartClick 1 Shelf",
			"click Panel/ItemIcon/IconKeyBlue(Clone) itemChoiceOn",
			"click Panel/goZmBlueTouch shelfOpen blue", "wait 1.3");
		Assert.DoesNotContain("IconKeyBlue(Clone)", Children("Panel/ItemIcon"));
		Assert.Equal("", PlayerPrefs.GetString("Item_No1"));
		Assert.False(Game.On("Panel/Header/HeaderBg/ItemChoiceBg1"));

		Game.Do("click Panel/goZmDriverInBlueOpen zoomDoubleStartClick 1 Driver",
			"click Panel/Zoom/ZmItem/Item_ZmDriver(Clone) itemGet Driver");
		// The driver goes into the freed slot 1 rather than after the Bar in slot 2, and its icon
		// sits at slot 1's x of -252.3.
		Assert.Equal("Driver", PlayerPrefs.GetString("Item_No1"));
		Assert.Equal(1, Game.Int("iGimmickNo3"));
		Assert.Equal(-252.3f, Game.Find("Panel/ItemIcon/IconDriver(Clone)").transform.localPosition.x);

		// A chosen icon's handler switches from itemChoiceOn to zoomStartClick, as the next test
		// shows, so the first click chooses and the second opens the close-up with the driver
		// caption and Alice's face.
		Game.Do("click Panel/Footer/FooterBtn", "click Panel/ItemIcon/IconDriver(Clone)");
		Assert.True(Game.On("Panel/Header/HeaderBg/ItemChoiceBg1"));
		Game.Do("click Panel/ItemIcon/IconDriver(Clone)");
		Assert.Contains("Item_ZmDriver(Clone)", Children("Panel/Zoom/ZmItem"));
		Assert.Equal("TextItem_driver", Game.Sprite("Panel/TextAreaOpen/TextBase/Text"));
		Assert.True(Game.On("Panel/TextAreaOpen/Char/TextAliceFaceBase"));

		Game.Do("click Panel/Footer/FooterBtn");
		// Leaving the item close-up drops the choice and puts the icon's handler back to
		// itemChoiceOn.
		Assert.False(Game.On("Panel/Header/HeaderBg/ItemChoiceBg1"));
		Assert.Equal("itemChoiceOn", Gbm("Panel/ItemIcon/IconDriver(Clone)").functionName);
	}

	[Fact]
	public void SavedSlotsComeBackWithIconsForTheirStateAndAChoiceMovesTheHighlight()
	{
		// Slots 1 to 6 are filled from the save together with gimmick flags, and the icons come
		// back as the variants asserted below, such as itemIcon_MatchFire for the match.
		Game.Continue("iGimmickNo1 int 2", "iNowViewNo int 1",
			"Item_No1 string Match", "iGimmickNo17 int 1", "iGimmickNo19 int 1",
			"Item_No2 string Bin", "iGimmickNo33 int 1", "iGimmickNo39 int 1",
			"Item_No3 string KeyRose", "iGimmickNo45 int 1",
			"Item_No4 string StepLadder", "iGimmickNo49 int 3",
			"Item_No5 string Brush", "iGimmickNo50 int 3",
			"Item_No6 string ClothBar", "iGimmickNo6 int 1", "iGimmickNo7 int 1");
		Assert.Equal("itemIcon_MatchFire", Game.Sprite("Panel/ItemIcon/IconMatch(Clone)/Img"));
		Assert.Equal("itemIcon_binWater", Game.Sprite("Panel/ItemIcon/IconBin(Clone)/Img"));
		Assert.Equal("itemIcon_KeyRosePenki", Game.Sprite("Panel/ItemIcon/IconKeyRose(Clone)/Img"));
		Assert.Equal("itemIcon_stepladder2", Game.Sprite("Panel/ItemIcon/Iconstepladder(Clone)/Img"));
		Assert.Equal("itemIcon_BrushPenki", Game.Sprite("Panel/ItemIcon/IconBrush(Clone)/Img"));
		// ClothBar in slot 6 comes back as Iconcloth at x 251.3.
		Assert.Contains("Iconcloth(Clone)", Children("Panel/ItemIcon"));
		Assert.Equal(251.3f, Game.Find("Panel/ItemIcon/Iconcloth(Clone)").transform.localPosition.x);

		Game.Do("click Panel/ItemIcon/IconBin(Clone) itemChoiceOn",
			"click Panel/ItemIcon/IconBrush(Clone) itemChoiceOn");
		// Choosing another item moves the highlight from slot 2 to slot 5, and only the newly
		// chosen icon's handler becomes zoomStartClick.
		Assert.False(Game.On("Panel/Header/HeaderBg/ItemChoiceBg2"));
		Assert.True(Game.On("Panel/Header/HeaderBg/ItemChoiceBg5"));
		Assert.Equal("itemChoiceOn", Gbm("Panel/ItemIcon/IconBin(Clone)").functionName);
		Assert.Equal("zoomStartClick", Gbm("Panel/ItemIcon/IconBrush(Clone)").functionName);
	}

	[Fact]
	public void ATalkShowsItsTextAndFacesAndTheTextTapMovesItOnThenClosesIt()
	{
		Game.Continue("iGimmickNo1 int 1", "iNowViewNo int 5");
		// The talk opens on the given text sprite, with the cat's name and Alice's eye animation.
		Game.Do("click Panel/goCatOnText comment 0 Chara_Text06_1");
		Assert.Equal("Chara_Text06_1", Game.Sprite("Panel/TextAreaOpen/TextBase/Text"));
		Assert.Equal("Chara_NameCat", Game.Sprite("Panel/TextAreaOpen/TextBase/NameBase/Name"));
		Assert.True(Game.On("Panel/TextAreaOpen/Char/Alice/Chara_alice_Base/EyeAnime"));

		// One tap advances to Chara_Text06_2 and changes Alice's face to the troubled one.
		Game.Do("click Panel/TextAreaOpen/TextBase/TapButton");
		Assert.Equal("Chara_Text06_2", Game.Sprite("Panel/TextAreaOpen/TextBase/Text"));
		Assert.True(Game.On("Panel/TextAreaOpen/Char/Alice/Chara_alice_Base/Chara_alice_trouble"));

		// Three more taps, four in all, close the text and the character and give back the right
		// arrow.
		Game.Do("click Panel/TextAreaOpen/TextBase/TapButton", "click Panel/TextAreaOpen/TextBase/TapButton",
			"click Panel/TextAreaOpen/TextBase/TapButton");
		Assert.False(Game.On("Panel/TextAreaOpen/TextBase"));
		Assert.False(Game.On("Panel/TextAreaOpen/Char/Alice/Chara_alice_Base"));
		Assert.True(Game.On("Panel/Footer/FooterRightBtn"));
	}

	[Fact]
	public void HelpAndHintOpenAndCloseAndTheHintFollowsTheProgress()
	{
		Game.Continue("iGimmickNo1 int 1", "iGimmickNo2 int 1", "iNowViewNo int 1");
		Game.Do("click Panel/Header/Help showHelp");
		Assert.Contains("HelpPanel(Clone)", Children("Panel"));
		Game.Do("click Panel/Header/Help closeHelp");
		Assert.DoesNotContain("HelpPanel(Clone)", Children("Panel"));

		// Opening the hint prints the interstitial ad marker, and on this save shows Hint03.
		string printed = Game.Do("click Panel/Header/Hint showHint");
		Assert.Contains("ad: interstitial", printed);
		Assert.Equal("Hint03", Game.Sprite("Panel/HintPanel(Clone)/Text"));
		Game.Do("click Panel/Header/Hint closeHint");
		Assert.DoesNotContain("HintPanel(Clone)", Children("Panel"));

		// With more gimmicks done and HintNext set, the hint opens the second panel, HintPanel2,
		// and shows Hint07.
		Game.Continue("iGimmickNo1 int 1", "iGimmickNo2 int 1", "iGimmickNo6 int 1", "iGimmickNo8 int 1", "iGimmickNo9 int 1", "iGimmickNo12 int 1", "iGimmickNo18 int 1", "iNowViewNo int 1", "HintNext int 1");
		Game.Do("click Panel/Header/Hint showHint");
		Assert.Equal("Hint07", Game.Sprite("Panel/HintPanel2(Clone)/Text"));
	}

	[Fact]
	public void LockDialsPlayTheDialSoundAndWrapAround()
	{
		Game.Continue("iGimmickNo1 int 1", "iNowViewNo int 1");
		// The dial values are private fields of GameManagerObj read by reflection from the View1
		// component, so View1 has to be a GameManagerObj for GetValue to work.
		FieldInfo dial1 = typeof(GameManagerObj).GetField("iLockPanelInput1", BindingFlags.NonPublic | BindingFlags.Instance);
		FieldInfo dial4 = typeof(GameManagerObj).GetField("iLockPanelInput4", BindingFlags.NonPublic | BindingFlags.Instance);
		FieldInfo dial5 = typeof(GameManagerObj).GetField("iLockPanelInput5", BindingFlags.NonPublic | BindingFlags.Instance);
		object room = Player.root.GetComponent<View1>();

		string printed = Game.Do("click Panel/Header inputLockPanel 1 down");
		Assert.Contains("sound Dial", printed);
		// Down leaves dial 1 at 9 and the next up returns it to 0, so 9 wraps to 0.
		Assert.Equal(9, dial1.GetValue(room));
		Game.Do("click Panel/Header inputLockPanel 1 up");
		Assert.Equal(0, dial1.GetValue(room));
		Game.Do("click Panel/Header inputLockPanel 4 up");
		Assert.Equal(1, dial4.GetValue(room));
		Game.Do("click Panel/Header inputLockPanel 5 up");
		Assert.Equal(0, dial5.GetValue(room));
	}

	[Fact]
	public void TheMatchBoxOpensAndLightsTheChosenMatchAndTheMemoOpens()
	{
		Game.Continue("iGimmickNo1 int 2", "iNowViewNo int 1", "iGimmickNo16 int 1", "iGimmickNo17 int 1", "iGimmickNo18 int 1",
			"Item_No1 string Match", "Item_No2 string MatchBox", "Item_No3 string Memo");
		// The match box is chosen and clicked to open its close-up, then its closed sprite is
		// clicked with openMatchBox close to show it open.
		Game.Do("click Panel/ItemIcon/IconMatchBoxClose(Clone) itemChoiceOn", "click Panel/ItemIcon/IconMatchBoxClose(Clone)",
			"click Panel/Zoom/ZmItem/Item_ZmMatchBox(Clone)/Item_ZmMatchBoxClose openMatchBox close");
		Assert.True(Game.On("Panel/Zoom/ZmItem/Item_ZmMatchBox(Clone)/Item_ZmMatchBoxOpen"));
		Assert.False(Game.On("Panel/Zoom/ZmItem/Item_ZmMatchBox(Clone)/Item_ZmMatchBoxClose"));

		// Choosing the match moves the highlight from slot 2 to slot 1, so the open box is clicked
		// with the match chosen.
		Game.Do("click Panel/ItemIcon/IconMatch(Clone) itemChoiceOn");
		Assert.True(Game.On("Panel/Header/HeaderBg/ItemChoiceBg1"));
		Assert.False(Game.On("Panel/Header/HeaderBg/ItemChoiceBg2"));
		Game.Do("click Panel/Zoom/ZmItem/Item_ZmMatchBox(Clone)/Item_ZmMatchBoxOpen openMatchBox open");
		// That lights the match: iGimmickNo19 becomes 1, iGimmickNo18 goes from 1 to 2, the box
		// leaves slot 2 and the close-up holds only the lit match.
		Assert.Equal(1, Game.Int("iGimmickNo19"));
		Assert.Equal(2, Game.Int("iGimmickNo18"));
		Assert.Equal("", PlayerPrefs.GetString("Item_No2"));
		Assert.Equal(new[] { "Item_ZmMatchFire(Clone)" }, Children("Panel/Zoom/ZmItem"));
		Assert.Equal("itemIcon_MatchFire", Game.Sprite("Panel/ItemIcon/IconMatch(Clone)/Img"));

		Game.Do("click Panel/Footer/FooterBtn", "click Panel/ItemIcon/IconMemo(Clone) itemChoiceOn",
			"click Panel/ItemIcon/IconMemo(Clone)",
			"click Panel/Zoom/ZmItem/Item_ZmMemo(Clone)/Item_ZmMemoClose openMemo close");
		Assert.True(Game.On("Panel/Zoom/ZmItem/Item_ZmMemo(Clone)/Item_ZmMemoOpen"));
		Assert.False(Game.On("Panel/Zoom/ZmItem/Item_ZmMemo(Clone)/Item_ZmMemoClose"));
	}

	[Fact]
	public void TheDriverFinishesTheStepLadderAndTheAliceKeyTurnsOverInTwoTaps()
	{
		Game.Continue("iGimmickNo1 int 2", "iNowViewNo int 1", "iGimmickNo49 int 1", "iGimmickNo3 int 1", "iGimmickNo59 int 1",
			"Item_No1 string StepLadder", "Item_No2 string Driver", "Item_No3 string KeyAlice");
		// Clicking the ladder in its close-up opens a larger view of it; tapped with nothing
		// chosen, iGimmickNo49 stays 1.
		Game.Do("click Panel/ItemIcon/Iconstepladder(Clone) itemChoiceOn", "click Panel/ItemIcon/Iconstepladder(Clone)",
			"click Panel/Zoom/ZmItem/Item_ZmStepLadder(Clone)", "click Panel/Zoom/ZmItem/Item_ZmStepLadderZoom(Clone)");
		Assert.Equal(1, Game.Int("iGimmickNo49"));

		// With the driver chosen the ladder is finished: iGimmickNo49 goes to 3, iGimmickNo3 to 2
		// and the driver leaves slot 2.
		Game.Do("click Panel/ItemIcon/Icondriver(Clone) itemChoiceOn", "click Panel/Zoom/ZmItem/Item_ZmStepLadderZoom(Clone)");
		Assert.Equal(3, Game.Int("iGimmickNo49"));
		Assert.Equal(2, Game.Int("iGimmickNo3"));
		Assert.Equal("", PlayerPrefs.GetString("Item_No2"));
		// After the 3.6 second wait, one zoom out still leaves a zoom open, now on the finished
		// ladder sprite, and its icon changes too.
		Game.Do("click Panel/Footer/FooterBtn", "wait 3.6");
		Assert.True(Game.On("Panel/Zoom"));
		Assert.Equal("item_stepladder2", Game.Sprite("Panel/Zoom/ZmItem/Item_ZmStepLadder(Clone)"));
		Assert.Equal("itemIcon_stepladder2", Game.Sprite("Panel/ItemIcon/Iconstepladder(Clone)/Img"));

		// The Alice key turns over in two taps on its close-up, sprite 2 then sprite 3, and the
		// second tap sets iGimmickNo59 to 3.
		Game.Do("click Panel/Footer/FooterBtn", "click Panel/ItemIcon/IconKeyAlice(Clone) itemChoiceOn",
			"click Panel/ItemIcon/IconKeyAlice(Clone)", "click Panel/Zoom/ZmItem/Item_ZmKeyAlice(Clone)");
		Assert.Equal("item_KeyAlice2", Game.Sprite("Panel/Zoom/ZmItem/Item_ZmKeyAlice(Clone)"));
		Game.Do("click Panel/Zoom/ZmItem/Item_ZmKeyAlice(Clone)");
		Assert.Equal("item_KeyAlice3", Game.Sprite("Panel/Zoom/ZmItem/Item_ZmKeyAlice(Clone)"));
		Assert.Equal(3, Game.Int("iGimmickNo59"));
	}

	[Fact]
	public void TheFinishedLadderStandingOnTheWallKeepsItsOwnCaption()
	{
		Game.Continue("iGimmickNo1 int 2", "iNowViewNo int 10", "iGimmickNo48 int 2", "iGimmickNo49 int 2", "iGimmickNo56 int 4");
		// Zooming on the ladder already on the wall uses the finished sprite, with its own caption
		// and the happy face.
		Game.Do("click Panel/goLadderChangeOnWall zoomStartClick 1 StepLadder");
		Assert.Equal("item_stepladder2", Game.Sprite("Panel/Zoom/ZmItem/Item_ZmStepLadder(Clone)"));
		Assert.Equal("TextItem_stepladder2", Game.Sprite("Panel/TextAreaOpen/TextBase/Text"));
		Assert.True(Game.On("Panel/TextAreaOpen/Char/TextAliceFaceBase/TextBase_happy"));
	}
}
