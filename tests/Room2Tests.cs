/*
 * Covers room 2 (scene MainScene2), whose road, house and room are views 4, 5 and 6. Each test
 * continues from a save built on Held, the state of arriving from room 1 with the driver and cloth
 * bar. The path constants prefix the view, zoom, item and icon objects. Out is the footer button
 * that backs out of a close-up, out of the room to the house, or from the road back to room 1. The
 * tests check iGimmickNo values, the text sprite, which objects are active, and the "scene" lines
 * in the printed output.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Room2Tests
{
	// Arriving from room 1 with the screwdriver and the cloth.
	static readonly string[] Held = {
		"iGimmickNo1 int 2", "iGimmickNo3 int 1", "iGimmickNo6 int 1", "iGimmickNo7 int 2",
		"Item_No1 string Driver", "Item_No2 string ClothBar" };
	/// <summary>
	/// View roots for views 4, 5 and 6, matching the iNowViewNo values in the saves below.
	/// </summary>
	const string Road = "Panel/View2/Bg2_1_Road/", House = "Panel/View2/Bg2_2_House/", Room = "Panel/View2/Bg2_3_Room/";
	const string Zm = "Panel/Zoom/", ZmItem = "Panel/Zoom/ZmItem/", Icon = "Panel/ItemIcon/", Out = "Panel/Footer/FooterBtn";
	const string Tap = "Panel/TextAreaOpen/TextBase/TapButton";

	static void Continue(params string[] prefs)
	{
		// Held comes first, so a test's own lines follow it in the prefs file.
		Game.Continue(Held.Concat(prefs).ToArray());
	}
	/// <summary>
	/// Sprite of the text box, which names the message being shown.
	/// </summary>
	static string Text() { return Game.Sprite("Panel/TextAreaOpen/TextBase/Text"); }

	[Fact]
	public void ArrivalShowsTheRoadOrTheSavedViewAndLeadsBackToRoom1()
	{
		Continue("iNowViewNo int 1");
		// Continuing on room 1's view 1 and clicking its door loads MainScene2 on the road, as the
		// printed scene line shows, and sets iNowViewNo to 4.
		Assert.Contains("scene MainScene2", Game.Do("click Panel/Door footerViewChangeClick 4", "wait 0.4"));
		Assert.True(Game.On(Road));
		Assert.Equal(4, Game.Int("iNowViewNo"));
		// A right step then a left step return to the road, and Out from the road loads room 1.
		Game.Do("click Panel/Footer/FooterRightBtn footerViewChangeClick", "click Panel/Footer/FooterLeftBtn footerViewChangeClick");
		Assert.True(Game.On(Road));
		Assert.Contains("scene MainScene1", Game.Do("click " + Out, "wait 0.4"));

		// A save on view 6 with the door open (iGimmickNo12 1) reopens in the room, and Out from
		// the room leads to the house view.
		Continue("iNowViewNo int 6", "iGimmickNo12 int 1");
		Assert.True(Game.On(Room));
		Game.Do("click " + Out);
		Assert.True(Game.On(House));
	}

	[Fact]
	public void DoorCode4864OpensTheHouse()
	{
		Continue("iNowViewNo int 5");
		string dial = "click " + Zm + "Bg2_ZmHouseDoor/Number/Number";
		Game.Do("click " + House + "Door zoomStartClick 5 DoorHouse");
		// Each wheel d is turned up from 0 the number of times found at index d-1, giving 4, 8, 6,
		// 4.
		foreach (int d in new[] { 1, 2, 3, 4 })
			for (int i = 0; i < new[] { 4, 8, 6, 4 }[d - 1]; i++) Game.Do(dial + d + " inputDoorNumber " + d + " up");
		Game.Do(dial + "4 inputDoorNumber 4 up", "wait 1.6");   // blocked while the door opens
		// The blocked click leaves wheel 4 at 4 instead of 5, iGimmickNo12 becomes 1, and word05
		// is shown.
		Assert.Equal("NumberBrown4", Game.Find(Zm + "Bg2_ZmHouseDoor/Number/Number4").GetComponent<UISprite>().spriteName);
		Assert.Equal(1, Game.Int("iGimmickNo12"));
		Assert.Equal("TextBase_word05", Text());
		// Through the opened door the room view comes up, and iNowViewNo becomes 6.
		Game.Do("click " + Out, "click " + House + "Door zoomStartClick 5 DoorHouse");
		Assert.True(Game.On(Room));
		Assert.Equal(6, Game.Int("iNowViewNo"));
	}

	[Fact]
	public void RoomItemsLightTheFireAndGiveBothCatEyes()
	{
		Continue("iNowViewNo int 6", "iGimmickNo12 int 1");
		// Takes the match box from the fireplace. The brown drawer, touched without its key,
		// refuses with word01.
		Game.Do("click " + Room + "FirePlace zoomStartClick 6 FirePlace",
			"click " + Zm + "Bg2_ZmFirePlace/Match zoomDoubleStartClick 0 MatchBox", "click " + ZmItem + "Item_ZmMatchBox(Clone) itemGet MatchBox",
			"click " + Out, "click " + Room + "Desk zoomStartClick 6 Desk", "click " + Zm + "Bg2_ZmDesk/Brown openDesk Brown");
		Assert.Equal("TextBase_word01", Text());
		// Takes the wood box, pulls the carrot on the house farm for the brown key, and opens the
		// brown drawer with it for the memo and a match.
		Game.Do("click " + Zm + "Bg2_ZmDesk/WoodBox zoomDoubleStartClick 0 WoodBox", "click " + ZmItem + "Item_ZmWoodBox(Clone) itemGet WoodBox",
			"click " + Out, "click " + Out, "click " + House + "Farm zoomStartClick 5 Farm", "click " + Zm + "Bg2_ZmFarm/Carrot/Defo carrotTouch",
			"click " + Zm + "Bg2_ZmFarm/Carrot/Empty zoomDoubleStartClick 0 CarrotHole",
			"click " + Zm + "Bg2_ZmFarm/Hole/KeyInHole zoomDoubleStartClick 0 KeyBrown", "click " + ZmItem + "Item_ZmKeyBrown(Clone) itemGet KeyBrown",
			"click " + Out, "click " + Out, "click " + House + "Door zoomStartClick 5 DoorHouse", "click " + Room + "Desk zoomStartClick 6 Desk",
			"click " + Icon + "IconKeyBrown(Clone)", "click " + Zm + "Bg2_ZmDesk/Brown openDesk Brown", "wait 1.3",
			"click " + Zm + "Bg2_ZmDesk/BrownOpen/Memo zoomDoubleStartClick 0 Memo", "click " + ZmItem + "Item_ZmMemo(Clone) itemGet Memo",
			"click " + Zm + "Bg2_ZmDesk/BrownOpen/Match zoomDoubleStartClick 0 Match", "click " + ZmItem + "Item_ZmMatch(Clone) itemGet Match");
		// Each expected value pairs with the gimmick number at the same index: 14 is 1, 13 is 2,
		// 15 is 1, and so on.
		Assert.Equal(new[] { 1, 2, 1, 1, 1, 1, 1 }, new[] { 14, 13, 15, 16, 17, 18, 61 }.Select(n => Game.Int("iGimmickNo" + n)));
		// Light the match on the box, then the fire, then the box into it.
		Game.Do("click " + Icon + "IconMatchBoxClose(Clone)", "click " + Icon + "IconMatchBoxClose(Clone)", "click " + Icon + "IconMatch(Clone)",
			"click " + ZmItem + "Item_ZmMatchBox(Clone)/Item_ZmMatchBoxClose openMatchBox close", "click " + Out,
			"click " + Room + "FirePlace zoomStartClick 6 FirePlace", "click " + Icon + "IconMatch(Clone)", "click " + Zm + "Bg2_ZmFirePlace/Fire fireTouch",
			"click " + Icon + "IconWoodBox(Clone)", "click " + Zm + "Bg2_ZmFirePlace/Fire woodBoxInFire", "click " + Out);
		Assert.True(Game.On(Room + "Fire"));
		// The fire burns out when the room is entered again; the right eye lies in the ashes.
		Game.Do("click " + Out, "click " + House + "Door zoomStartClick 5 DoorHouse");
		Assert.Equal(1, Game.Int("iGimmickNo23"));
		Assert.False(Game.On(Room + "Fire"));
		// Takes the right eye from the ashes, then opens the wall close-up for the frame.
		Game.Do("click " + Room + "FirePlace zoomStartClick 6 FirePlace", "click " + Zm + "Bg2_ZmFirePlace/EyeRight zoomDoubleStartClick 0 RightCatEye",
			"click " + ZmItem + "Item_ZmEyeRight(Clone) itemGet RightCatEye", "click " + Out, "click " + Room + "Wall zoomStartClick 6 Wall");
		// These six frame taps, in this order, open the frame and reveal the left eye.
		foreach (string t in new[] { "UpLeft", "DownRight", "UpRight", "DownLeft", "UpRight", "DownLeft" })
			Game.Do("click " + Zm + "Bg2_ZmWall/Flame/Close/" + t + " touchFlam " + t);
		Game.Do("click " + Zm + "Bg2_ZmWall/EyeLeft zoomDoubleStartClick 0 LeftCatEye", "click " + ZmItem + "Item_ZmEyeLeft(Clone) itemGet LeftCatEye");
		Assert.Equal(new[] { 1, 2, 2, 2, 2, 1, 1, 1, 1 }, new[] { 19, 18, 17, 14, 16, 22, 21, 25, 24 }.Select(n => Game.Int("iGimmickNo" + n)));
		Assert.True(Game.On(Zm + "Bg2_ZmWall/Flame/Open"));
		// Slots 3 and 4 now hold both eyes; slots 5 and 6 are empty, and of the earlier items only
		// the driver and cloth bar remain.
		Assert.Equal(new[] { "Driver", "ClothBar", "RightCatEye", "LeftCatEye", "", "" },
			Enumerable.Range(1, 6).Select(i => PlayerPrefs.GetString("Item_No" + i)));
	}

	[Fact]
	public void RoseKeyOpensTheGrayDrawerForTheBrush()
	{
		// With iGimmickNo45 at 3, the rose key opens the gray drawer. The brush takes the key's
		// slot 3, and iGimmickNo45 drops to 2.
		Continue("iNowViewNo int 6", "iGimmickNo12 int 1", "iGimmickNo45 int 3", "Item_No3 string KeyRose");
		Game.Do("click " + Room + "Desk zoomStartClick 6 Desk", "click " + Icon + "IconKeyRose(Clone) itemChoiceOn",
			"click " + Zm + "Bg2_ZmDesk/Gray openDesk Gray", "wait 1.3", "click " + Zm + "Bg2_ZmDesk/GrayOpen/Brush zoomDoubleStartClick 0 Brush",
			"click " + ZmItem + "Item_ZmBrush(Clone) itemGet Brush");
		Assert.Equal(new[] { 2, 1 }, new[] { 45, 50 }.Select(n => Game.Int("iGimmickNo" + n)));
		Assert.Equal("Brush", PlayerPrefs.GetString("Item_No3"));
	}

	[Fact]
	public void BackingOutOfItemCloseUpsReturnsToTheirZoom()
	{
		// Save where the close-up items are still in place. Each zoomDoubleStartClick opens an
		// item close-up, and Out returns from it without taking the item.
		Continue("iNowViewNo int 6", "iGimmickNo12 int 1", "iGimmickNo15 int 1", "iGimmickNo20 int 1", "iGimmickNo22 int 1", "iGimmickNo23 int 1");
		Game.Do("click " + Room + "FirePlace zoomStartClick 6 FirePlace",
			"click " + Zm + "Bg2_ZmFirePlace/Match zoomDoubleStartClick 0 MatchBox", "click " + Out,
			"click " + Zm + "Bg2_ZmFirePlace/EyeRight zoomDoubleStartClick 0 RightCatEye", "click " + Out, "click " + Out,
			"click " + Room + "Desk zoomStartClick 6 Desk", "click " + Zm + "Bg2_ZmDesk/WoodBox zoomDoubleStartClick 0 WoodBox", "click " + Out,
			"click " + Zm + "Bg2_ZmDesk/Brown openDesk Brown", "click " + Zm + "Bg2_ZmDesk/BrownOpen/Memo zoomDoubleStartClick 0 Memo", "click " + Out,
			"click " + Zm + "Bg2_ZmDesk/BrownOpen/Match zoomDoubleStartClick 0 Match", "click " + Out);
		// Out from the match close-up leaves the brown drawer close-up showing, with the match
		// still in it.
		Assert.True(Game.On(Zm + "Bg2_ZmDesk/BrownOpen/Match"));
		Game.Do("click " + Out);
		// One more Out closes the zoom, and the wood box, never taken, is still on the room view.
		Assert.False(Game.On(Zm));
		Assert.True(Game.On(Room + "WoodBox"));
		// The brown key's close-up is left the same way. Three Outs leave the zoom, and
		// iGimmickNo13 stays 0.
		Game.Do("click " + Out, "click " + House + "Farm zoomStartClick 5 Farm", "click " + Zm + "Bg2_ZmFarm/Carrot/Defo carrotTouch",
			"click " + Zm + "Bg2_ZmFarm/Carrot/Empty zoomDoubleStartClick 0 CarrotHole",
			"click " + Zm + "Bg2_ZmFarm/Hole/KeyInHole zoomDoubleStartClick 0 KeyBrown", "click " + Out, "click " + Out, "click " + Out);
		Assert.False(Game.On(Zm));
		Assert.Equal(0, Game.Int("iGimmickNo13"));
	}

	[Fact]
	public void FrameTapsStartAgainAfterAWrongRound()
	{
		// Frame close-up with the memo in slot 3. iGimmickNo25 is checked before every one of the
		// twelve taps and stays 0 throughout.
		Continue("iNowViewNo int 6", "iGimmickNo12 int 1", "iGimmickNo16 int 1", "Item_No3 string Memo");
		Game.Do("click " + Room + "Wall zoomStartClick 6 Wall");
		// The first six taps are a wrong round. The last six repeat the order that opens the frame
		// in the test above, and they succeed from a fresh start.
		foreach (string t in new[] { "UpRight", "UpRight", "UpRight", "UpRight", "UpLeft", "UpRight",
			"UpLeft", "DownRight", "UpRight", "DownLeft", "UpRight", "DownLeft" })
		{
			Assert.Equal(0, Game.Int("iGimmickNo25"));
			Game.Do("click " + Zm + "Bg2_ZmWall/Flame/Close/" + t + " touchFlam " + t);
		}
		// After the twelfth tap, iGimmickNo25 is 1, iGimmickNo16 is 2, and the left eye shows.
		Assert.Equal(1, Game.Int("iGimmickNo25"));
		Assert.Equal(2, Game.Int("iGimmickNo16"));
		Assert.True(Game.On(Zm + "Bg2_ZmWall/EyeLeft"));
	}

	[Fact]
	public void CatWithBothEyesTalksFadesTheWallAndOpensTheForest()
	{
		Continue("iNowViewNo int 4", "iGimmickNo21 int 1", "iGimmickNo24 int 1", "Item_No3 string RightCatEye", "Item_No4 string LeftCatEye");
		// On the road with both eyes held, each eye is chosen and set on the cat in turn, followed
		// by 3 s for the cat to speak.
		Game.Do("click " + Road + "Cat zoomStartClick 4 Cat", "click " + Icon + "IconEyeRight(Clone) itemChoiceOn", "click " + Zm + "Bg2_ZmCat/ZmCatBase setEye",
			"click " + Icon + "IconEyeLeft(Clone) itemChoiceOn", "click " + Zm + "Bg2_ZmCat/ZmCatBase setEye", "wait 3");
		Assert.Equal("Chara_Text01", Text());
		// Two taps end the first lines and Out leaves the cat. 2 s later the road wall is gone and
		// Chara_Text04 follows.
		Game.Do("click " + Tap, "click " + Tap, "click " + Out, "wait 2");
		Assert.False(Game.On(Road + "Wall"));
		Assert.Equal("Chara_Text04", Text());
		Game.Do("click " + Tap, "click " + Tap, "click " + Tap);
		// Three more taps finish the talk: 26, 27 and 28 are 1, 21 and 24 are 2, the right arrow
		// is on, and the forest loads MainScene3.
		Assert.Equal(new[] { 1, 1, 1, 2, 2 }, new[] { 26, 27, 28, 21, 24 }.Select(n => Game.Int("iGimmickNo" + n)));
		Assert.True(Game.On("Panel/Footer/FooterRightBtn"));
		Assert.Contains("scene MainScene3", Game.Do("click " + Road + "Forest footerViewChangeClick 7", "wait 0.4"));
	}

	[Fact]
	public void LeavingTheCatTalkThenTappingTheWallKeepsTheWayBack()
	{
		Continue("iNowViewNo int 4", "iGimmickNo26 int 1", "iGimmickNo27 int 1");
		// With the first talk's flags set, the cat talk is left after one tap and the wall's
		// comment is tapped. Afterwards no text box remains, and Out still loads room 1.
		Game.Do("click " + Road + "Cat zoomStartClick 4 Cat", "wait 3", "click " + Tap, "click " + Out, "click " + Road + "Wall comment 4 Wall", "click " + Tap);
		Assert.False(Game.On("Panel/TextAreaOpen/TextBase"));
		Assert.Contains("scene MainScene1", Game.Do("click " + Out, "wait 0.4"));
	}

	[Fact]
	public void AfterTheTalkTheCatChatsAndTheForestLeadsToRoom4UntilTheKeyIsTurned()
	{
		Continue("iNowViewNo int 4", "iGimmickNo28 int 1", "iGimmickNo60 int 1");
		Assert.False(Game.On(Road + "Wall"));
		// With iGimmickNo28 at 1 the wall is already gone, and the cat's three taps end on
		// Chara_Text06_4.
		Game.Do("click " + Road + "Cat zoomStartClick 4 Cat", "click " + Tap, "click " + Tap, "click " + Tap);
		Assert.Equal("Chara_Text06_4", Text());
		// With iGimmickNo60 at 1, the forest leads to MainScene4 once the black-out is skipped.
		Assert.Contains("scene MainScene4", Game.Do("click " + Road + "Forest footerViewChangeClick 7", "click Panel/BlackOut blackSkipTouch"));

		// Adding iGimmickNo59 3 sends the same forest click to MainScene3 instead.
		Continue("iNowViewNo int 4", "iGimmickNo28 int 1", "iGimmickNo60 int 1", "iGimmickNo59 int 3");
		Assert.Contains("scene MainScene3", Game.Do("click " + Road + "Forest footerViewChangeClick 7", "wait 0.4"));
	}
}
