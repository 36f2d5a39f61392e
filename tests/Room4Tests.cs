/*
 * Covers room 4 (scene MainScene4), whose gate, tea party and warehouse are views 8, 9 and 10.
 * Saves are built by Enter from short "KEY N" and "Item_NoN Type" pairs. Each test plays one chain
 * of items through zoom, item-choice and touch commands. It then checks iGimmickNo and gallery
 * ints, slot contents, icon and text sprites, and which sound lines appear in the printed output.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class Room4Tests
{
	const string Out = "click Panel/Footer/FooterBtn", Tap = "click Panel/TextAreaOpen/TextBase/TapButton",
		V9 = "Panel/View4/Bg4_2_TeaParty/", V10 = "Panel/View4/Bg4_3_WareHouse/", Box = "click Panel/Zoom/Bg4_ZmBlueBox/BlueBoxClose/Number/";

	// Continue into room 4 at a view; "KEY N" sets an int, "Item_NoN Type" a slot.
	static void Enter(int view, params string[] keys)
	{
		// Every save starts with iGimmickNo1 2 and iGimmickNo28 1. A pair that starts with Item_No
		// gets "string"; every other pair gets "int".
		Game.Continue(new[] { "iGimmickNo1 int 2", "iGimmickNo28 int 1", "iNowViewNo int " + view }
			.Concat(keys.Select(k => k.Replace(" ", k.StartsWith("Item_No") ? " string " : " int "))).ToArray());
		// A failed entry stops the test here rather than at a later assertion.
		Assert.Equal("MainScene4", Player.root.name);
	}

	// Gate open and driver back: what every visit past the gate has.
	static readonly string[] Opened = { "iGimmickNo29 1", "iGimmickNo30 1", "iGimmickNo32 1", "iGimmickNo3 1" };

	/// <summary>
	/// Counts matches of line read as a regular expression; the sound names passed in contain no
	/// special characters.
	/// </summary>
	static int Count(string text, string line) { return Regex.Matches(text, line).Count; }

	[Fact]
	public void ArrivalFromMainScene2OpensTheGateViewSilentlyAndTheZoomOutLeadsBack()
	{
		Game.Start("iGimmickNo1 int 2", "iNowViewNo int 4");
		// Starts by hand on room 2's road so that the gate click itself does the scene change.
		Game.Do("click Panel/Buttons/Continue pushButton continue", "wait 1.2");
		string printed = Game.Do("click Panel/View2/Gate footerViewChangeClick 8", "wait 0.4");
		Assert.Equal("MainScene4", Player.root.name);
		// Only output from the MainScene4 scene line onward is searched, so a button sound printed
		// before the load does not count.
		Assert.DoesNotContain("sound bgmButton", printed.Substring(printed.IndexOf("scene MainScene4")));
		Assert.True(Game.On("Panel/View4/Bg4_1_Gate"));
		Assert.Equal(8, Game.Int("iNowViewNo"));
		// Out on the gate view brings up a black-out, and skipping it returns to MainScene2.
		Game.Do(Out, "click Panel/BlackOut blackSkipTouch");
		Assert.Equal("MainScene2", Player.root.name);
	}

	[Fact]
	public void ContinueOpensTheSavedViewAndLaterViewChangesSound()
	{
		Enter(10, Opened);
		Assert.True(Game.On("Panel/View4/Bg4_3_WareHouse"));
		// Continuing on view 10 shows the warehouse at once, and the next view change prints the
		// button sound.
		Assert.Contains("sound bgmButton", Game.Do("click Panel/Footer/FooterRightBtn footerViewChangeClick"));
		Assert.True(Game.On("Panel/View4/Bg4_2_TeaParty"));
		// back at the gate after a continue, the view change plays its sound as on a fresh entry
		Assert.Contains("sound bgmButton", Game.Do(Out));
		Assert.True(Game.On("Panel/View4/Bg4_1_Gate"));
		// Out from the gate then leaves for MainScene2 after 0.4 s.
		Game.Do(Out, "wait 0.4");
		Assert.Equal("MainScene2", Player.root.name);
	}

	[Fact]
	public void TheDriverInTheWallHoleAndTheSwitchOpenTheGate()
	{
		Enter(8, "iGimmickNo3 1", "Item_No1 Driver");
		// Opening the gate without choosing the driver gives word16.
		Game.Do("click Panel/View4/Bg4_1_Gate/WallClose zoomStartClick 1 GateSwitch", "click Panel/Zoom/Bg4_ZmWall/WallBg openGate");
		Assert.Equal("TextBase_word16", Game.Sprite("Panel/TextAreaOpen/TextBase/Text"));
		// With the driver chosen, it goes into the hole and turns the switch. iGimmickNo3 becomes
		// 2, slot 1 empties, iGimmickNo32 is 1, and the gate's collider is disabled.
		Game.Do("click Panel/ItemIcon/Icondriver(Clone) itemChoiceOn 1 Driver", "click Panel/Zoom/Bg4_ZmWall/WallBg openGate",
			"click Panel/Zoom/Bg4_ZmWall/WallBg/DriverUp(Close) driverSwitchOn", Out, "wait 2.1");
		Assert.Equal(2, Game.Int("iGimmickNo3"));
		Assert.Equal("", PlayerPrefs.GetString("Item_No1"));
		Assert.Equal(1, Game.Int("iGimmickNo32"));
		Assert.False(Game.Find("Panel/View4/Bg4_1_Gate/Gate").GetComponent<BoxCollider>().enabled);
		// the driver comes back out of the switch, and the switch close-up returns silently
		Game.Do("click Panel/View4/Bg4_1_Gate/WallClose zoomStartClick 1 GateSwitch",
			"click Panel/Zoom/Bg4_ZmWall/WallBg/HoleDriver(Open)/DriverUnder(Open) zoomDoubleStartClick 1 Driver");
		Assert.DoesNotContain("sound bgmZoom", Game.Do("click Panel/Zoom/ZmItem/Item_ZmDriver(Clone) itemGet Driver"));
		Game.Do(Out);
		// Taking the driver back out sets iGimmickNo3 to 1 and puts it in slot 1 again.
		Assert.Equal(1, Game.Int("iGimmickNo3"));
		Assert.Equal("Driver", PlayerPrefs.GetString("Item_No1"));
	}

	[Fact]
	public void BinTeapotBlueBoxYellowKeyAndHatterCard()
	{
		// Tea party with the cloth bar in slot 1. The bin goes into slot 2 and leaves the view.
		Enter(9, "iGimmickNo29 1", "iGimmickNo30 1", "iGimmickNo32 1", "iGimmickNo3 2", "iGimmickNo6 1", "iGimmickNo7 2", "Item_No1 ClothBar");
		Game.Do("click " + V9 + "Bottle zoomStartClick 1 Bin", "click Panel/Zoom/ZmItem/Item_ZmBin(Clone) itemGet Bin");
		Assert.Equal("Bin", PlayerPrefs.GetString("Item_No2"));
		Assert.False(Game.On(V9 + "Bottle"));
		// 5-1-2 before the pot is clean does not open; the left dial wraps 9 to 0 on the way
		Game.Do("click " + V9 + "BlueBox zoomStartClick 1 BlueBox", Box + "Left inputBlueBoxNumber 1 up");
		// One up and fourteen more clicks make 15 steps from 0, so the left wheel reads 5. The
		// centre wheel goes up once to 1 and the right wheel twice to 2.
		for (int i = 0; i < 14; i++) Game.Do(Box + "Left");
		Game.Do(Box + "Center inputBlueBoxNumber 2 up", Box + "Right inputBlueBoxNumber 3 up", Box + "Right", "wait 2");
		Assert.Equal("NumberBlue5", Game.Sprite("Panel/Zoom/Bg4_ZmBlueBox/BlueBoxClose/Number/Left"));
		Assert.Equal(0, Game.Int("iGimmickNo35"));
		// The cloth bar cleans the teapot: iGimmickNo34 becomes 1, iGimmickNo6 becomes 2, and the
		// dirty teapot is hidden.
		Game.Do(Out, "click " + V9 + "TeaPot zoomStartClick 1 TeaPot", "click Panel/ItemIcon/Iconcloth(Clone) itemChoiceOn 1 ClothBar",
			"click Panel/Zoom/Bg4_ZmTeaPot/TeaPot touchTeapot", Out);
		Assert.Equal(1, Game.Int("iGimmickNo34"));
		Assert.Equal(2, Game.Int("iGimmickNo6"));
		Assert.False(Game.On(V9 + "TeaPot/TeapotDirty"));
		// the digits stay set: one more turn round the right dial opens the box
		Game.Do("click " + V9 + "BlueBox zoomStartClick 1 BlueBox");
		// Ten steps take the right wheel from 2 through 9, 0 and 1 back to 2. The wait lets the
		// box open before the key is taken.
		for (int i = 0; i < 10; i++) Game.Do(Box + "Right inputBlueBoxNumber 3 up");
		Game.Do("wait 1.6", "click Panel/Zoom/Bg4_ZmBlueBox/BlueBoxOpen/YellowKeyInBluBox zoomDoubleStartClick 1 KeyYellow",
			"click Panel/Zoom/ZmItem/Item_ZmKeyYellow(Clone) itemGet KeyYellow");
		// The yellow key lands in slot 1, and iGimmickNo35 and iGimmickNo36 are both 1.
		Assert.Equal(1, Game.Int("iGimmickNo35"));
		Assert.Equal(1, Game.Int("iGimmickNo36"));
		Assert.Equal("KeyYellow", PlayerPrefs.GetString("Item_No1"));
		// The hatter card sets iGalleryNo03 and leaves the view.
		Game.Do("click " + V9 + "GalleryHat zoomStartClick 1 GalleryMadHatter", "click Panel/Zoom/GalleryMadHatter itemGet GalleryMadHatter");
		Assert.Equal(1, Game.Int("iGalleryNo03"));
		Assert.False(Game.On(V9 + "GalleryHat"));
	}

	[Fact]
	public void TheHammerBreaksTheBarrelAndTheBinTakesItsWaterThenTheCatCard()
	{
		// Warehouse save with the hammer in slot 1 and the bin in slot 2.
		Enter(10, "iGimmickNo29 1", "iGimmickNo30 1", "iGimmickNo32 1", "iGimmickNo3 2", "iGimmickNo33 1", "iGimmickNo37 1",
			"Item_No1 Hammer", "Item_No2 Bin");
		Game.Do("click " + V10 + "Barrela zoomStartClick 1 Barrela", "click Panel/ItemIcon/IconHammer(Clone) itemChoiceOn 1 Hammer",
			"click Panel/Zoom/Bg4_ZmBarrela clashBarrela");
		// the tile in room 1 is not broken yet (40 = 0), so the hammer is kept
		Assert.Equal(1, Game.Int("iGimmickNo38"));
		Assert.Equal("Hammer", PlayerPrefs.GetString("Item_No1"));
		// The bin takes water from the broken barrel: iGimmickNo39 is 1, and the bin icon switches
		// to its water sprite.
		Game.Do("click Panel/ItemIcon/IconBin(Clone) itemChoiceOn 2 Bin", "click Panel/Zoom/Bg4_ZmBarrela/Destroy getWaterInBin");
		Assert.Equal(1, Game.Int("iGimmickNo39"));
		Assert.Equal("itemIcon_binWater", Game.Sprite("Panel/ItemIcon/IconBin(Clone)/Img"));
		// Backing out twice and reopening the barrel gives the cat card, after which the right
		// arrow is on.
		Game.Do(Out, Out, "click " + V10 + "Barrela zoomStartClick 1 Barrela",
			"click Panel/Zoom/Bg4_ZmBarrela/GalleryCat zoomDoubleStartClick 1 GalleryCat", "click Panel/Zoom/GalleryCat itemGet GalleryCat");
		Assert.Equal(1, Game.Int("iGalleryNo01"));
		Assert.True(Game.On("Panel/Footer/FooterRightBtn"));
	}

	[Fact]
	public void TheRoseKeyIsWashedAndTheWhiteRoseGivesTheTeacupKey()
	{
		Enter(10, "iGimmickNo29 1", "iGimmickNo30 1", "iGimmickNo32 1", "iGimmickNo3 2", "iGimmickNo38 1", "iGimmickNo45 1", "iGimmickNo46 1",
			"Item_No1 KeyRose", "Item_No2 WhiteRose");
		// The rose key is washed in the barrel's water and taken back after 3.1 s. iGimmickNo45
		// goes from 1 to 3, iGimmickNo47 becomes 2, and the key's icon sprite changes.
		Game.Do("click " + V10 + "Barrela zoomStartClick 1 Barrela", "click Panel/ItemIcon/IconKeyRose(Clone) itemChoiceOn 1 KeyRose",
			"click Panel/Zoom/Bg4_ZmBarrela/Destroy getWaterInBin", "wait 3.1",
			"click Panel/Zoom/Bg4_ZmBarrela/GrayKey zoomDoubleStartClick 1 KeyRose", "click Panel/Zoom/ZmItem/Item_ZmKeyRose(Clone) itemGet KeyRose");
		Assert.Equal(3, Game.Int("iGimmickNo45"));
		Assert.Equal(2, Game.Int("iGimmickNo47"));
		Assert.Equal("itemIcon_KeyRose", Game.Sprite("Panel/ItemIcon/IconKeyRose(Clone)/Img"));
		// Across the view change, the rose on the vase and 2.1 s, the item-get sound is printed
		// exactly once.
		string printed = Game.Do("click Panel/Footer/FooterRightBtn footerViewChangeClick",
			"click Panel/ItemIcon/IconWhiteRose(Clone) itemChoiceOn 2 WhiteRose", "click " + V9 + "Kabin kabinTouch", "wait 2.1");
		Assert.Equal(1, Count(printed, "sound bgmItemGet"));
		Assert.Equal(2, Game.Int("iGimmickNo46"));
		Assert.Equal("Chara_Text20", Game.Sprite("Panel/TextAreaOpen/TextBase/Text"));
		// After Chara_Text20, the teacup key goes into slot 2, and after the closing tap the left
		// arrow is back.
		Game.Do(Tap, "click Panel/Zoom/ZmItem/Item_ZmKeyTeacup(Clone) itemGet KeyTeacup", "wait 2.1", Tap);
		Assert.Equal(1, Game.Int("iGimmickNo48"));
		Assert.Equal("KeyTeacup", PlayerPrefs.GetString("Item_No2"));
		Assert.True(Game.On("Panel/Footer/FooterLeftBtn"));
	}

	[Fact]
	public void LeavingTheRabbitsLineDoesNotJamTheLockedDoorText()
	{
		Enter(9, "iGimmickNo29 1", "iGimmickNo30 1", "iGimmickNo32 1", "iGimmickNo3 2", "iGimmickNo46 2");
		// The vase talk is left after 0.1 s, and the player walks back through the gate to the
		// warehouse's locked door. Its refusal hides the right arrow.
		Game.Do("click " + V9 + "Kabin kabinTouch", "wait 0.1", Out, "click Panel/View4/Bg4_1_Gate/Passage footerViewChangeClick 9",
			"click Panel/Footer/FooterLeftBtn footerViewChangeClick", "click " + V10 + "DoorClose openWareHouseDoor");
		Assert.False(Game.On("Panel/Footer/FooterRightBtn"));
		// A single tap restores the arrow and closes the text box, with nothing left over from the
		// unfinished line.
		Game.Do(Tap);
		Assert.True(Game.On("Panel/Footer/FooterRightBtn"));
		Assert.False(Game.On("Panel/TextAreaOpen/TextBase"));
	}

	[Fact]
	public void TheTeacupKeyOpensTheStoreAndTheFixedLadderReachesTheRabbitCard()
	{
		Enter(10, "iGimmickNo29 1", "iGimmickNo30 1", "iGimmickNo32 1", "iGimmickNo3 1", "iGimmickNo46 2", "iGimmickNo48 1",
			"Item_No1 Driver", "Item_No2 KeyTeacup");
		// The teacup key opens the store (iGimmickNo48 2), and the step ladder is taken
		// (iGimmickNo49 1).
		Game.Do("click Panel/ItemIcon/IconKeyTeacup(Clone) itemChoiceOn 2 KeyTeacup", "click " + V10 + "DoorClose openWareHouseDoor", "wait 0.6",
			"click " + V10 + "LadderInWareHouse zoomStartClick 1 StepLadder", "click Panel/Zoom/ZmItem/Item_ZmStepLadder(Clone) itemGet StepLadder");
		Assert.Equal(2, Game.Int("iGimmickNo48"));
		Assert.True(Game.On(V10 + "DoorOpen"));
		Assert.Equal(1, Game.Int("iGimmickNo49"));
		// the plain ladder on the wall does not reach: the card only talks; take it back
		Game.Do("click Panel/ItemIcon/IconStepLadder(Clone) itemChoiceOn 2 StepLadder", "click " + V10 + "Wall ladderAreaTouch",
			"click " + V10 + "GalleryRabbit touchRabbitCard");
		// Placing the unfixed ladder sets iGimmickNo56 to 3, and the card answers with word19_1.
		Assert.Equal(3, Game.Int("iGimmickNo56"));
		Assert.Equal("TextBase_word19_1", Game.Sprite("Panel/TextAreaOpen/TextBase/Text"));
		// Taking the ladder back off the wall returns iGimmickNo49 to 1 and iGimmickNo56 to 0, and
		// hides the wall ladder.
		Game.Do(Tap, "click " + V10 + "LadderOnWall zoomStartClick 1 StepLadder", "click Panel/Zoom/ZmItem/Item_ZmStepLadder(Clone) itemGet StepLadder");
		Assert.Equal(1, Game.Int("iGimmickNo49"));
		Assert.Equal(0, Game.Int("iGimmickNo56"));
		Assert.False(Game.On(V10 + "LadderOnWall"));
		// fix it with the driver, then place it
		Game.Do("click Panel/ItemIcon/IconStepLadder(Clone) itemChoiceOn 2 StepLadder", "click Panel/ItemIcon/IconStepLadder(Clone)",
			"click Panel/Zoom/ZmItem/Item_ZmStepLadder(Clone)", "click Panel/ItemIcon/Icondriver(Clone) itemChoiceOn 1 Driver",
			"click Panel/Zoom/ZmItem/Item_ZmStepLadderZoom(Clone)", "wait 3.6", Out,
			"click Panel/ItemIcon/IconStepLadder(Clone) itemChoiceOn 2 StepLadder", "click " + V10 + "GalleryRabbit touchRabbitCard");
		// Fixing the ladder with the driver sets iGimmickNo3 to 2. Placing the fixed ladder sets
		// iGimmickNo56 to 4 and iGimmickNo49 to 2.
		Assert.Equal(2, Game.Int("iGimmickNo3"));
		Assert.Equal(4, Game.Int("iGimmickNo56"));
		Assert.Equal(2, Game.Int("iGimmickNo49"));
		// A further touch lets the card be taken: iGalleryNo02 becomes 1, and the card leaves the
		// wall.
		Game.Do("click " + V10 + "GalleryRabbit touchRabbitCard", "click Panel/Zoom/GalleryRabbit itemGet GalleryRabbit");
		Assert.Equal(1, Game.Int("iGalleryNo02"));
		Assert.False(Game.On(V10 + "GalleryRabbit"));
	}
}
