/*
 * Drives room 1 (scene MainScene1) through the Game helper. Each test writes a save as prefs
 * lines, starts or continues from the title, feeds click and wait commands, and then checks the
 * loaded root's name, which objects are active, sprite names, PlayerPrefs ints and the Item_No
 * slots. A route is either replayed from a new game or continued from a save that already holds
 * later progress, so a test can begin just before the step it checks. Game.Start resets the
 * player's static fields on every call, so one test can chain several Continue calls.
 */
using UnityEngine;
using Xunit;

public class Room1Tests
{
	/// <summary>
	/// Reads a 1-based inventory slot. An empty slot reads as the empty string, which the joined
	/// assertions below rely on: "Driver ClothBar " means slot 3 is empty.
	/// </summary>
	static string Item(int slot) { return PlayerPrefs.GetString("Item_No" + slot); }

	// The rabbit door is done and the cloth and driver are spent in room 4.
	static readonly string[] Room1Done = { "iGimmickNo1 int 2", "iGimmickNo2 int 1", "iGimmickNo3 int 2",
		"iGimmickNo4 int 1", "iGimmickNo5 int 1", "iGimmickNo6 int 2", "iGimmickNo7 int 2", "iGimmickNo8 int 2",
		"iGimmickNo9 int 1", "iGimmickNo10 int 2", "iGimmickNo34 int 1", "iGimmickNo35 int 1" };

	/// <summary>
	/// Continues from a save with room 1 finished; the test's extra lines are appended after
	/// Room1Done.
	/// </summary>
	static void ContinueAfterRoom1(params string[] more)
	{
		Game.Continue(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Concat(Room1Done, more)));
	}

	/// <summary>
	/// Replays a new game on an empty prefs file: Start, 3.3 s for the opening, then five text taps
	/// with 2.3 s after each.
	/// </summary>
	static void NewGame()
	{
		Game.Start();
		Game.Do("click Panel/Buttons/Start pushButton start", "wait 3.3");
		for (int i = 0; i < 5; i++) Game.Do("click Panel/TextTap nextTap", "wait 2.3");
	}

	[Fact]
	public void ArrivalBlocksTapsThenHelpsAndShowsTheRightView()
	{
		Game.Start();
		Game.Do("click Panel/Buttons/Start pushButton start", "wait 3.3");
		for (int i = 0; i < 4; i++) Game.Do("click Panel/TextTap nextTap", "wait 2.3");
		// Same opening as NewGame, except the fifth tap gets only 0.5 s. The footer arrow clicked
		// in that window must not move the view, so the centre view stays shown.
		Game.Do("click Panel/TextTap nextTap", "wait 0.5", "click Panel/Footer/FooterRightBtn footerViewChangeClick");
		Assert.Equal("MainScene1", Player.root.name);
		Assert.True(Game.On("Panel/View1/Bg1_1_Center"));
		Assert.False(Game.On("Panel/View1/Bg1_2_Right"));
		// Right after arrival the help panel is absent from what show Panel prints. It appears
		// only after 2.6 s more, with bGbMngFlg set.
		Assert.DoesNotContain("HelpPanel", Game.Do("show Panel"));
		Game.Do("wait 2.6");
		Assert.True(Game.On("Panel/HelpPanel(Clone)"));
		Assert.True(GameinfoScript.bGbMngFlg);

		// Back through the heart door from room 5: view 3, once.
		Game.Continue("iGimmickNo1 int 1", "iNowViewNo int 11");
		// FooterBtn is pressed before the view check, and ToHeartDoor reads 0 afterwards.
		Game.Do("click Panel/Footer/FooterBtn footerViewChangeClick", "wait 0.4");
		Assert.True(Game.On("Panel/View1/Bg1_3_Left"));
		Assert.Equal(0, Game.Int("ToHeartDoor"));

		// A continue wins over a pending heart-door return.
		Game.Continue("iGimmickNo1 int 1", "iNowViewNo int 2", "ToHeartDoor int 1");
		// Saved view 2 is shown even though ToHeartDoor is 1: the right view is on and the centre
		// is off.
		Assert.True(Game.On("Panel/View1/Bg1_2_Right"));
		Assert.False(Game.On("Panel/View1/Bg1_1_Center"));
	}

	[Fact]
	public void RabbitDoorRouteLoadsRoom2()
	{
		NewGame();
		// Prefix of the four wheels on the box close-up; they are clicked below to read 1 2 1 3.
		string box = "Panel/Zoom/ZmItem/Item_ZmBoxZoom(Clone)/Number/";
		// Takes the blue key from the table, opens the blue shelf with it, takes the driver and
		// returns to the centre view. Each bare FooterBtn click backs out of one close-up.
		Game.Do("wait 1", "click Panel/HelpPanel(Clone) closeHelp",
			"click Panel/Footer/FooterRightBtn footerViewChangeClick",
			"click Panel/View1/Bg1_2_Right/Table zoomStartClick 1 Table",
			"click Panel/goZmKeyBlueOnTable zoomDoubleStartClick 1 KeyBlue",
			"click Panel/Zoom/ZmItem/Item_ZmKeyBlue(Clone) itemGet KeyBlue", "click Panel/Footer/FooterBtn",
			"click Panel/View1/Bg1_2_Right/Shelf zoomStartClick 1 Shelf", "click Panel/ItemIcon/IconKeyBlue(Clone)",
			"click Panel/goZmBlueTouch shelfOpen blue", "wait 1.3",
			"click Panel/goZmDriverInBlueOpen zoomDoubleStartClick 1 Driver",
			"click Panel/Zoom/ZmItem/Item_ZmDriver(Clone) itemGet Driver", "click Panel/Footer/FooterBtn",
			"click Panel/Footer/FooterLeftBtn footerViewChangeClick");
		// Both curtain screws come out with the driver, right first, with 1.1 s after each removal
		// before the next command.
		foreach (string side in new[] { "Right", "Left" })
			Game.Do("click Panel/View1/Bg1_1_Center/" + side + "Cartain zoomStartClick 1 " + side + "Cartain",
				"click Panel/ItemIcon/IconDriver(Clone)",
				"click Panel/goZm" + side + "CartainScrew screwRemove " + side.ToLower(), "wait 1.1");
		// Takes the cloth bar from the left curtain, splits the bar off it and uses the bar on the
		// shelf top to reach the closed box. The box is then set to 1213: the bare clicks step
		// wheel 2 up to 2 and wheel 4 up to 3. The rabbit key comes out of the box and opens the
		// rabbit door on the centre view.
		Game.Do("click Panel/goZmLeftCartainInZm zoomDoubleStartClick 1 ClothBarFix",
			"click Panel/Zoom/ZmItem/Item_ZmCloth_Bar(Clone) itemGet ClothBar", "click Panel/Footer/FooterBtn",
			"click Panel/ItemIcon/Iconclothbar(Clone)", "click Panel/ItemIcon/Iconclothbar(Clone)",
			"click Panel/Zoom/ZmItem/Item_ZmCloth_Bar(Clone)/Item_ZmBar zoomStartClick 1 Bar",
			"click Panel/Zoom/ZmItem/Item_ZmBar(Clone) itemGet Bar", "click Panel/Footer/FooterBtn",
			"click Panel/Footer/FooterRightBtn footerViewChangeClick",
			"click Panel/View1/Bg1_2_Right/Top zoomStartClick 1 Top", "click Panel/ItemIcon/Iconbar(Clone)",
			"click Panel/goZmBoxOnShelf zoomDoubleStartClick 1 BoxClosePoint",
			"click Panel/Zoom/ZmItem/Item_ZmBoxClose(Clone) itemGet BoxClose", "click Panel/Footer/FooterBtn",
			"click Panel/ItemIcon/IconBoxClose(Clone)", "click Panel/ItemIcon/IconBoxClose(Clone)",
			"click Panel/Zoom/ZmItem/Item_ZmBoxClose(Clone)",
			"click " + box + "1 inputNumberBox 1 up", "click " + box + "2 inputNumberBox 2 up", "click " + box + "2",
			"click " + box + "3 inputNumberBox 3 up", "click " + box + "4 inputNumberBox 4 up", "click " + box + "4",
			"click " + box + "4",
			"click Panel/Zoom/ZmItem/Item_ZmBoxOpen(Clone)/Item_ZmRabbitKeyInBox zoomDoubleStartClick 1 KeyRabbit",
			"click Panel/Zoom/ZmItem/Item_ZmKeyRabbit(Clone) itemGet KeyRabbit",
			"click Panel/Footer/FooterLeftBtn footerViewChangeClick", "click Panel/ItemIcon/IconKeyRabbit(Clone)",
			"click Panel/View1/Bg1_1_Center/RabbitDoor openRabbitDoor", "wait 2.7");
		// 2.7 s after the door is used, MainScene2 is loaded; the driver and cloth bar remain in
		// slots 1 and 2.
		Assert.Equal("MainScene2", Player.root.name);
		Assert.Equal(2, Game.Int("iGimmickNo10"));
		Assert.Equal(2, Game.Int("iGimmickNo8"));
		Assert.Equal(2, Game.Int("iGimmickNo7"));
		Assert.Equal("Driver ClothBar ", Item(1) + " " + Item(2) + " " + Item(3));
	}

	[Fact]
	public void HeartDoorRouteLoadsRoom5()
	{
		// Continues on view 2 with the yellow key in slot 1 and iGimmickNo36 at 1.
		ContinueAfterRoom1("iGimmickNo36 int 1", "Item_No1 string KeyYellow", "iNowViewNo int 2");
		// Opens the yellow shelf and takes the hammer, then goes left twice to view 3 and breaks
		// the tile cover. The 2.1 s wait lets the break finish before prefs are read.
		Game.Do("click Panel/View1/Bg1_2_Right/Shelf zoomStartClick 1 Shelf",
			"click Panel/ItemIcon/IconKeyYellow(Clone) itemChoiceOn", "click Panel/goZmYellowTouch shelfOpen yellow",
			"wait 1.3", "click Panel/goZmYellowOpen/HammerInShelf zoomDoubleStartClick 1 Hammer",
			"click Panel/Zoom/ZmItem/Item_ZmHammer(Clone) itemGet Hammer", "click Panel/Footer/FooterBtn",
			"click Panel/Footer/FooterLeftBtn footerViewChangeClick", "click Panel/Footer/FooterLeftBtn footerViewChangeClick",
			"click Panel/View1/Bg1_3_Left/Tile zoomStartClick 1 Tile", "click Panel/ItemIcon/IconHammer(Clone)",
			"click Panel/goZmTileCoverBase/TileCover comment 1 Tile", "wait 2.1");
		Assert.Equal(1, Game.Int("iGimmickNo40"));
		Assert.Equal("Hammer", Item(1));  // kept for room 4's barrel

		// Second stage, from a save past the barrel. The bin goes onto the broken tile, Bin2 is
		// taken and opened for the red key, and the red key opens the heart door.
		ContinueAfterRoom1("iGimmickNo36 int 2", "iGimmickNo37 int 2", "iGimmickNo38 int 1", "iGimmickNo39 int 1",
			"iGimmickNo40 int 1", "iGimmickNo33 int 1", "Item_No1 string Bin", "iNowViewNo int 3");
		Game.Do("click Panel/View1/Bg1_3_Left/Tile zoomStartClick 1 Tile", "click Panel/ItemIcon/IconBin(Clone) itemChoiceOn",
			"click Panel/goZmTile/Bin/Bin1_defo comment 1 Bin2Over", "wait 3.1",
			"click Panel/goZmTile/Bin/Bin4_water zoomDoubleStartClick 1 Bin2",
			"click Panel/Zoom/ZmItem/Item_ZmBin2(Clone) itemGet Bin2", "click Panel/Footer/FooterBtn",
			"click Panel/ItemIcon/Iconbin2Close(Clone)", "click Panel/ItemIcon/Iconbin2Close(Clone)",
			"click Panel/Zoom/ZmItem/Item_ZmBin2(Clone)", "click Panel/Zoom/ZmItem/Item_ZmBin2(Clone)",
			"click Panel/Zoom/ZmItem/Item_ZmKeyRed(Clone) itemGet KeyRed", "click Panel/ItemIcon/IconKeyRed(Clone)",
			"click Panel/View1/Bg1_3_Left/HeartDoor openHeartDoor", "wait 2.4");
		Assert.Equal("MainScene5", Player.root.name);
		Assert.Equal("1 2 2 2 1", Game.Int("iGimmickNo41") + " " + Game.Int("iGimmickNo33") + " "
			+ Game.Int("iGimmickNo42") + " " + Game.Int("iGimmickNo43") + " " + Game.Int("iGimmickNo44"));
		// By the time room 5 loads, both the red key and the bin are gone, so slots 1 and 2 read
		// empty.
		Assert.Equal("", Item(1) + Item(2));
	}

	[Fact]
	public void TartRouteStartsTheCountdown()
	{
		ContinueAfterRoom1("iGimmickNo36 int 2", "iGimmickNo37 int 2", "iGimmickNo40 int 1", "iGimmickNo44 int 1",
			"iGimmickNo58 int 1", "iNowViewNo int 2");
		// Taking Alice's key off the tart plate sets iGimmickNo59 to 1 and puts the key in slot 1.
		Game.Do("click Panel/View1/Bg1_2_Right/Table zoomStartClick 1 Table",
			"click Panel/goZmTable/Tart/Plate/KeyAlice zoomDoubleStartClick 1 KeyAlice",
			"click Panel/Zoom/ZmItem/Item_ZmKeyAlice(Clone) itemGet KeyAlice");
		Assert.Equal(1, Game.Int("iGimmickNo59"));
		Assert.Equal("KeyAlice", Item(1));
		// Six plate touches come before the queen card can be taken; the card sets iGalleryNo06.
		for (int i = 0; i < 6; i++) Game.Do("click Panel/goZmTable/Tart/Plate dishTouch");
		Game.Do("click Panel/goZmTable/Gallery_Queen zoomDoubleStartClick 1 GalleryQueen",
			"click Panel/Zoom/GalleryQueen itemGet GalleryQueen");
		Assert.Equal(1, Game.Int("iGalleryNo06"));
		// Three bites, each followed by 0.4 s, leave iGimmickNo58 at 2. The countdown flag is
		// still clear and is set only after a further 9.5 s; the header then shows the countdown
		// in place of the hint.
		for (int i = 0; i < 3; i++) Game.Do("click Panel/goZmTable/Tart eatTart", "wait 0.4");
		Assert.Equal(2, Game.Int("iGimmickNo58"));
		Assert.False(GameinfoScript.bCountDownFlg);
		Game.Do("wait 9.5");
		Assert.True(GameinfoScript.bCountDownFlg);
		Assert.True(Game.On("Panel/Header/CountDown"));
		Assert.False(Game.On("Panel/Header/Hint"));
	}

	// Refusals show a hint; the hint's tap brings back only the arrows that belong to the view.
	[Fact]
	public void RefusalHintsRestoreOnlyTheViewsArrows()
	{
		// Rabbit door with only the blue key. The refusal text word01 hides the right arrow, and
		// its tap brings back both side arrows of view 1.
		Game.Continue("iGimmickNo1 int 1", "Item_No1 string KeyBlue", "iNowViewNo int 1");
		Game.Do("click Panel/View1/Bg1_1_Center/RabbitDoor openRabbitDoor");
		Assert.Equal("TextBase_word01", Game.Sprite("Panel/TextAreaOpen/TextBase/Text"));
		Assert.False(Game.On("Panel/Footer/FooterRightBtn"));
		Game.Do("click Panel/TextAreaOpen/TextBase/TapButton");
		Assert.True(Game.On("Panel/Footer/FooterRightBtn") && Game.On("Panel/Footer/FooterLeftBtn"));

		// Inside the curtain close-up, the screw without the driver gives word02. After the tap
		// neither side arrow returns, since the close-up has none.
		Game.Do("click Panel/View1/Bg1_1_Center/RightCartain zoomStartClick 1 RightCartain",
			"click Panel/goZmRightCartainScrew screwRemove right");
		Assert.Equal("TextBase_word02", Game.Sprite("Panel/TextAreaOpen/TextBase/Text"));
		Game.Do("click Panel/TextAreaOpen/TextBase/TapButton");
		Assert.False(Game.On("Panel/Footer/FooterRightBtn") || Game.On("Panel/Footer/FooterLeftBtn"));
		// Backs out, refuses the rabbit door again, then tries the cloth bar in the curtain
		// close-up while its screws are still in. This gives word03, and iGimmickNo5 and
		// iGimmickNo6 both stay 0.
		Game.Do("click Panel/Footer/FooterBtn", "click Panel/View1/Bg1_1_Center/RabbitDoor openRabbitDoor",
			"click Panel/TextAreaOpen/TextBase/TapButton", "click Panel/View1/Bg1_1_Center/RightCartain zoomStartClick 1 RightCartain",
			"click Panel/goZmRightCartainInZm zoomDoubleStartClick 1 ClothBarFix");
		Assert.Equal("TextBase_word03", Game.Sprite("Panel/TextAreaOpen/TextBase/Text"));
		Game.Do("click Panel/TextAreaOpen/TextBase/TapButton");
		Assert.False(Game.On("Panel/Footer/FooterRightBtn") || Game.On("Panel/Footer/FooterLeftBtn"));
		Assert.Equal(0, Game.Int("iGimmickNo5") + Game.Int("iGimmickNo6"));

		// On view 2 the blue shelf is touched without choosing the key. The tap in the shelf
		// close-up restores no left arrow, iGimmickNo2 stays 0 and the key is still held.
		Game.Do("click Panel/Footer/FooterBtn", "click Panel/Footer/FooterRightBtn footerViewChangeClick",
			"click Panel/View1/Bg1_2_Right/Shelf zoomStartClick 1 Shelf", "click Panel/goZmBlueTouch shelfOpen blue",
			"click Panel/TextAreaOpen/TextBase/TapButton");
		Assert.False(Game.On("Panel/Footer/FooterLeftBtn"));
		Assert.Equal("0 KeyBlue", Game.Int("iGimmickNo2") + " " + Item(1));

		// Two steps left reach view 3, where the heart-door refusal's tap restores only the right
		// arrow.
		Game.Do("click Panel/Footer/FooterBtn", "click Panel/Footer/FooterLeftBtn footerViewChangeClick",
			"click Panel/Footer/FooterLeftBtn footerViewChangeClick", "click Panel/View1/Bg1_3_Left/HeartDoor openHeartDoor",
			"click Panel/TextAreaOpen/TextBase/TapButton");
		Assert.True(Game.On("Panel/Footer/FooterRightBtn"));
		Assert.False(Game.On("Panel/Footer/FooterLeftBtn"));
	}

	[Fact]
	public void BoxDialWrapsOpensOnlyOn1213AndStaysOpen()
	{
		// Continues on view 2 holding the closed box, with room 1's earlier steps marked in the
		// save.
		Game.Continue("iGimmickNo1 int 2", "iGimmickNo2 int 1", "iGimmickNo3 int 1", "iGimmickNo4 int 1", "iGimmickNo5 int 1",
			"iGimmickNo6 int 1", "iGimmickNo7 int 2", "iGimmickNo8 int 1", "Item_No1 string Driver",
			"Item_No2 string ClothBar", "Item_No3 string BoxClose", "iNowViewNo int 2");
		string dial = "click Panel/Zoom/ZmItem/Item_ZmBoxZoom(Clone)/Number/";
		// Wheel 4 turned down from 0 wraps to 9.
		Game.Do("click Panel/ItemIcon/IconBoxClose(Clone) itemChoiceOn", "click Panel/ItemIcon/IconBoxClose(Clone)",
			"click Panel/Zoom/ZmItem/Item_ZmBoxClose(Clone)", dial + "4 inputNumberBox 4 down");
		Assert.Equal("NumberPurple9", Game.Sprite("Panel/Zoom/ZmItem/Item_ZmBoxZoom(Clone)/Number/4"));
		// Six more clicks keep turning wheel 4 down, from 9 to 3, so the wheels read 0 0 0 3.
		for (int i = 0; i < 6; i++) Game.Do(dial + "4");
		// Wheel 1 goes up to 1, and wheel 2 goes up twice to 2 then down to 1. The wheels read 1 1
		// 0 3, which does not open the box, so iGimmickNo9 stays 0.
		Game.Do(dial + "1 inputNumberBox 1 up", dial + "2 inputNumberBox 2 up", dial + "2", dial + "2 inputNumberBox 2 down");
		Assert.Equal(0, Game.Int("iGimmickNo9"));
		// Wheel 2 back to 2 and wheel 3 up to 1 make 1 2 1 3, and iGimmickNo9 becomes 1.
		Game.Do(dial + "2 inputNumberBox 2 up", dial + "3 inputNumberBox 3 up");
		Assert.Equal(1, Game.Int("iGimmickNo9"));

		// Backing out and opening the box item again shows the open box with the rabbit key
		// inside, so the box keeps its opened state.
		Game.Do("click Panel/Footer/FooterBtn", "click Panel/ItemIcon/IconBoxClose(Clone)",
			"click Panel/ItemIcon/IconBoxClose(Clone)");
		Assert.True(Game.On("Panel/Zoom/ZmItem/Item_ZmBoxOpen(Clone)/Item_ZmRabbitKeyInBox"));
	}

	[Fact]
	public void OpenedDoorsNeedNoKeyAndTheHammerIsSpentAfterTheBarrel()
	{
		// Save with the barrel done (iGimmickNo38 1), the heart door marked (iGimmickNo44 1) and
		// the hammer held, on view 3.
		ContinueAfterRoom1("iGimmickNo36 int 2", "iGimmickNo37 int 1", "iGimmickNo38 int 1", "iGimmickNo44 int 1",
			"Item_No1 string Hammer", "iNowViewNo int 3");
		// Touched without choosing the hammer, the tile cover gives word06 and does not break.
		Game.Do("click Panel/View1/Bg1_3_Left/Tile zoomStartClick 1 Tile", "click Panel/goZmTileCoverBase/TileCover comment 1 Tile");
		Assert.Equal("TextBase_word06", Game.Sprite("Panel/TextAreaOpen/TextBase/Text"));
		Game.Do("click Panel/TextAreaOpen/TextBase/TapButton", "click Panel/ItemIcon/IconHammer(Clone) itemChoiceOn",
			"click Panel/goZmTileCoverBase/TileCover comment 1 Tile", "wait 2.1");
		// With the hammer chosen, the tile breaks. Slot 1 ends empty here, whereas in
		// HeartDoorRoute, whose save lacks iGimmickNo38, the hammer is kept.
		Assert.Equal("1 2 ", Game.Int("iGimmickNo40") + " " + Game.Int("iGimmickNo37") + " " + Item(1));

		// With iGimmickNo44 already 1, a plain click on the heart door with nothing chosen loads
		// MainScene5.
		Game.Do("click Panel/Footer/FooterBtn", "click Panel/View1/Bg1_3_Left/HeartDoor openHeartDoor", "wait 0.4");
		Assert.Equal("MainScene5", Player.root.name);
		// Room1Done holds iGimmickNo10 at 2, so the rabbit door on view 1 also loads MainScene2
		// with nothing chosen.
		ContinueAfterRoom1("iNowViewNo int 1");
		Game.Do("click Panel/View1/Bg1_1_Center/RabbitDoor openRabbitDoor", "wait 0.4");
		Assert.Equal("MainScene2", Player.root.name);
	}
}
