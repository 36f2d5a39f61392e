/*
 * Drives room 6 from saves restored by Enter, except the chase test, which starts through
 * Game.Start and plays from room 1 into room 6. Press turns button numbers into clicks on the
 * closed right wall, each followed by a 0.3 second wait, so a sequence runs in the given order.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Room 6 (MainScene6, View6): entered by Continue from a save, or in the chase by play from room 1.
public class Room6Tests
{
	const string Wall = "Panel/Zoom/Bg6_ZmRightWall/";

	static void Enter(params string[] prefs)
	{
		Game.Continue(prefs);
		Assert.Equal("MainScene6", Player.root.name);
	}

	static string[] Press(params int[] buttons)
	{
		return buttons.SelectMany(b => new[] { "click " + Wall + "WallClose/Btn" + b + " touchWall " + b, "wait 0.3" }).ToArray();
	}


	[Fact]
	public void SavedDoorViewThenBackToTheGarden()
	{
		// Saved view 15 shows the left backdrop; the right arrow leads to view 13, and the footer
		// button there loads room 5 on view 11.
		Enter("iGimmickNo1 int 2", "iNowViewNo int 15", "iGimmickNo50 int 2");
		Assert.True(Game.Find("Panel/View6/Bg6_3_Left").activeSelf);
		Game.Do("click Panel/Footer/FooterRightBtn footerViewChangeClick");
		Assert.Equal(13, Game.Int("iNowViewNo"));
		Assert.Contains("scene MainScene5", Game.Do("click Panel/Footer/FooterBtn", "wait 0.4"));
		Assert.Equal(11, Game.Int("iNowViewNo"));
	}

	// A wrong sixth press starts the order over, and steps right only in different runs do not count.
	[Fact]
	public void RightWallButtonsInOrderOpenTheWall()
	{
		Enter("iGimmickNo1 int 2", "iNowViewNo int 14", "iGimmickNo50 int 2");
		Game.Do("click Panel/View6/Bg6_2_Right/RightBg zoomStartClick 1 RightWall");
		// The passing run below shows the right order is 4, 1, 5, 2, 3, 7; here the sixth press is
		// 6.
		Game.Do(Press(4, 1, 5, 2, 3, 6));
		Assert.Equal(0, Game.Int("iGimmickNo57"));
		// a seventh press only wraps the count, as the code has it
		Game.Do(Press(1, 1, 5, 2, 3, 7, 7));
		Assert.Equal(0, Game.Int("iGimmickNo57"));
		Game.Do(Press(4, 1, 5, 2, 3, 7));
		Assert.Equal(1, Game.Int("iGimmickNo57"));
		Game.Do("wait 1");
		Assert.False(Game.Find(Wall + "WallClose").activeSelf);
		Assert.True(Game.Find(Wall + "OpenWall").activeSelf);
	}

	[Fact]
	public void ColourLockOpensOnItsCodeAndDropsTheTart()
	{
		Enter("iGimmickNo1 int 2", "iNowViewNo int 14", "iGimmickNo50 int 2", "iGimmickNo57 int 1");
		Game.Do("click Panel/View6/Bg6_2_Right/RightBg zoomStartClick 1 RightWall", "click " + Wall + "WallClose openWall");
		// code[p - 1] is how many up presses colour p gets: Color1 nine times, Color2 three,
		// through Color7 four times.
		int[] code = { 9, 3, 7, 1, 2, 8, 4 };
		for (int p = 1; p <= 7; p++)
			for (int i = 0; i < code[p - 1]; i++)
			{
				// Checked before every press, so the lock has to stay shut until the last of all
				// 34 presses.
				Assert.Equal(0, Game.Int("iGimmickNo58"));
				Game.Do("click " + Wall + "Color/Color" + p + " inputDoorColor " + p + " up");
			}
		Assert.Equal(1, Game.Int("iGimmickNo58"));
		Assert.Contains("sound bgmTaltFall", Game.Do("wait 1.1"));
		Game.Do("click " + Wall + "Color/Color1 inputDoorColor 1 up");
		// A press after solving leaves Color1 on sprite bg6Right_zmWall_9, so the solved lock no
		// longer turns.
		Assert.Equal("bg6Right_zmWall_9", Game.Sprite(Wall + "Color/Color1"));
	}

	// The chase from room 1: the solved lock stays put, the door wants the Alice key, the first
	// opening stops the countdown, the second ends the game.
	[Fact]
	public void AliceDoorInTheChaseLeadsToTheTrueEnd()
	{
		// Unlike Enter, this starts with Game.Start and reaches room 1 by pressing the Continue
		// button.
		Game.Start("iGimmickNo1 int 2", "iNowViewNo int 2", "iGimmickNo44 int 1", "iGimmickNo50 int 2",
			"iGimmickNo57 int 1", "iGimmickNo58 int 1", "iGimmickNo59 int 1", "Item_No1 string KeyAlice");
		Game.Do("click Panel/Buttons/Continue pushButton continue", "wait 1.2",
			"click Panel/View1/Bg1_2_Right/tart zoomStartClick 1 Table");
		// Eating the tart three times and waiting 9.3 seconds starts the chase, which
		// bCountDownFlg shows as true below.
		for (int i = 0; i < 3; i++) Game.Do("click Panel/Zoom/Table/Tart eatTart", "wait 0.4");
		// From room 1 the path goes left twice to the heart door, through the garden gate with
		// view 13, then right to the solved wall.
		Game.Do("wait 9.3", "click Panel/Footer/FooterBtn",
			"click Panel/Footer/FooterLeftBtn footerViewChangeClick", "click Panel/Footer/FooterLeftBtn footerViewChangeClick",
			"click Panel/View1/Bg1_3_Left/HeartDoor openHeartDoor", "wait 0.4",
			"click Panel/View5/Bg5_1_Garden1/GateOpenAnim4 footerViewChangeClick 13", "wait 0.4",
			"click Panel/Footer/FooterRightBtn footerViewChangeClick",
			"click Panel/View6/Bg6_2_Right/RightBg zoomStartClick 1 RightWall", "click " + Wall + "WallClose openWall",
			"click " + Wall + "Color/Color1 inputDoorColor 1 up", "click Panel/Footer/FooterBtn");
		Assert.Equal("bg6Right_zmWall_9", Game.Sprite(Wall + "Color/Color1"));
		Assert.Equal(2, Game.Int("iGimmickNo58"));
		Assert.True(GameinfoScript.bCountDownFlg);

		string door = "click Panel/View6/Bg6_3_Left/AliceDoor openAliceDoor";
		Game.Do("click Panel/Footer/FooterLeftBtn footerViewChangeClick", "click Panel/Footer/FooterLeftBtn footerViewChangeClick", door);
		// Without the key chosen, the door only shows caption TextBase_word01.
		Assert.Equal("TextBase_word01", Game.Sprite("Panel/TextAreaOpen/TextBase/Text"));
		// The tap closes that caption; with the key chosen the door opens, and after 31 seconds
		// the countdown is off, the room unchanged and no bad end recorded.
		Game.Do("click Panel/TextAreaOpen/TextBase/TapButton", "click Panel/ItemIcon/IconKeyAlice(Clone) itemChoiceOn", door, "wait 31");
		Assert.False(GameinfoScript.bCountDownFlg);
		Assert.Equal("MainScene6", Player.root.name);
		Assert.Equal(0, Game.Int("iBadEnd"));
		// The second opening leads to TrueEndScene within 4.7 seconds and sets iTrueEnd to 1.
		Assert.Contains("scene TrueEndScene", Game.Do(door, "wait 4.7"));
		Assert.Equal(1, Game.Int("iTrueEnd"));
	}
}
