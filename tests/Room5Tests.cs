/*
 * Drives room 5 from saves: each test restores one with Game.Continue, replays clicks with
 * Game.Do, then checks prefs, active objects and sprite names. Enter makes sure the save reopened
 * MainScene5 on the expected view before any click runs, so a bad save fails at the load. Paint
 * chooses the brush icon before running its commands. Each pref string gives a key, a type and a
 * value, so every test builds its own state and none relies on another.
 */
using UnityEngine;
using Xunit;

// Room 5, the garden (MainScene5, View5): entered by Continue from a save made for each visit.
public class Room5Tests
{
	/// <summary>
	/// Both prefixes end in a slash so child names can be appended; the panel itself is looked up
	/// with the slash trimmed.
	/// </summary>
	const string Garden = "Panel/View5/Bg5_1_Garden1/", Cut = "Panel/View5/Bg5_2_Garden2/";

	static void Enter(int view, params string[] prefs)
	{
		Game.Continue(prefs);
		Assert.Equal("MainScene5", Player.root.name);
		Assert.Equal(view, Game.Int("iNowViewNo"));
	}

	static void Paint(params string[] commands)
	{
		Game.Do("click Panel/ItemIcon/IconBrush(Clone) itemChoiceOn");
		Game.Do(commands);
	}

	[Fact]
	public void SavedCutViewThenBackThroughTheHeartDoor()
	{
		// A saved view 12 opens on the second garden backdrop, with the first one hidden.
		Enter(12, "iGimmickNo1 int 2", "iNowViewNo int 12");
		Assert.True(Game.Find(Cut.TrimEnd('/')).activeSelf);
		Assert.False(Game.Find(Garden.TrimEnd('/')).activeSelf);
		Game.Do("click Panel/Footer/FooterLeftBtn footerViewChangeClick");
		Assert.Equal(11, Game.Int("iNowViewNo"));
		// The footer button on view 11 loads room 1, which opens on view 3.
		Assert.Contains("scene MainScene1", Game.Do("click Panel/Footer/FooterBtn", "wait 0.4"));
		Assert.Equal(3, Game.Int("iNowViewNo"));
	}

	[Fact]
	public void FirstVisitTakesTheRoseKeyTheWhiteRoseAndTheTrumpCard()
	{
		Enter(11, "iGimmickNo1 int 2", "iNowViewNo int 11", "iGimmickNo43 int 2", "iGimmickNo44 int 1");
		// Ground close-up, the key inside it, take the key, zoom out, step right, then the white
		// rose close-up with both its rose and the trump card.
		Game.Do("click " + Garden + "PenkiGround zoomStartClick 1 PenkiGround",
			"click Panel/Zoom/Bg5_ZmPenki/RoseKeyInPenki zoomDoubleStartClick 1 KeyRose",
			"click Panel/Zoom/ZmItem/Item_ZmKeyRose(Clone) itemGet KeyRose",
			"click Panel/Footer/FooterBtn",
			"click Panel/Footer/FooterRightBtn footerViewChangeClick",
			"click " + Cut + "RoseWhite zoomStartClick 1 WhiteRosePoint",
			"click Panel/Zoom/Bg5_ZmRose/ZmWhiteRose zoomDoubleStartClick 1 WhiteRose",
			"click Panel/Zoom/ZmItem/Item_ZmWhiteRose(Clone) itemGet WhiteRose",
			"click Panel/Zoom/Bg5_ZmRose/ZmGalleryTrump zoomDoubleStartClick 1 GalleryTrump",
			"click Panel/Zoom/GalleryTrump itemGet GalleryTrump");
		// Items fill the slots in the order taken; the card takes no slot and is recorded as
		// iGalleryNo04 instead.
		Assert.Equal("KeyRose", PlayerPrefs.GetString("Item_No1"));
		Assert.Equal("WhiteRose", PlayerPrefs.GetString("Item_No2"));
		Assert.Equal(1, Game.Int("iGimmickNo45"));
		Assert.Equal(1, Game.Int("iGimmickNo46"));
		Assert.Equal(1, Game.Int("iGalleryNo04"));
		Assert.False(Game.Find(Cut + "RoseWhite").activeSelf);
	}

	[Fact]
	public void SecondVisitPaintsTheRosesAndTheGateLeadsToRoom6()
	{
		Enter(11, "iGimmickNo1 int 2", "iNowViewNo int 11", "iGimmickNo46 int 2", "iGimmickNo49 int 3",
			"iGimmickNo50 int 1", "Item_No1 string Brush", "Item_No2 string StepLadder");
		Game.Do("click " + Garden + "PenkiGround zoomStartClick 1 PenkiGround");
		// Painting the tray moves iGimmickNo50 from 1 to 3.
		Paint("click Panel/Zoom/Bg5_ZmPenki/PenkiTray BrushChange", "click Panel/Footer/FooterBtn");
		Assert.Equal(3, Game.Int("iGimmickNo50"));
		// Placing the plain ladder at the rose sets iGimmickNo56 to 2 and swaps the ladder sprite
		// before rose 5 is painted.
		Game.Do("click Panel/ItemIcon/Iconstepladder(Clone) itemChoiceOn", "click " + Garden + "RosePoint rosePenki 5");
		Assert.Equal(2, Game.Int("iGimmickNo56"));
		Assert.Equal("bg5Garden1_stepladder2", Game.Find(Garden + "stepladder").GetComponent<UISprite>().spriteName);
		Paint("click " + Garden + "RosePoint rosePenki 5", "click Panel/Footer/FooterRightBtn footerViewChangeClick");
		// Roses 1 to 4 are on the second view, each PenkiPoint number matching its rosePenki
		// argument.
		for (int i = 1; i <= 4; i++) Game.Do("click " + Cut + "PenkiPoint" + i + " rosePenki " + i);
		// The wait lets the sequence after the last rose finish before its results are read.
		Game.Do("wait 3.2");
		for (int i = 51; i <= 55; i++) Assert.Equal(1, Game.Int("iGimmickNo" + i));
		Assert.Equal(2, Game.Int("iGimmickNo50"));
		// Both slots are empty once brush and ladder are spent, so the joined string is empty.
		Assert.Equal("", PlayerPrefs.GetString("Item_No1") + PlayerPrefs.GetString("Item_No2"));
		Assert.False(Game.Find(Garden + "GateClose").activeSelf);
		// Clicking the open gate with view 13 loads room 6 within 0.4 seconds.
		Assert.Contains("scene MainScene6", Game.Do("click " + Garden + "GateOpenAnim4 footerViewChangeClick 13", "wait 0.4"));
	}

	// Rose 5 is painted only from the changed ladder; the plain one is refused and can be taken back.
	// Painted last, rose 5 opens the gate from this view.
	[Fact]
	public void RoseFiveWantsTheChangedLadderAndOpensTheGateWhenLast()
	{
		Enter(11, "iGimmickNo1 int 2", "iNowViewNo int 11", "iGimmickNo49 int 1", "iGimmickNo50 int 3",
			"Item_No1 string Brush", "Item_No2 string StepLadder");
		// With no ladder placed, the brush alone gives caption TextBase_word19.
		Paint("click " + Garden + "RosePoint rosePenki 5");
		Assert.Equal("TextBase_word19", Game.Find("Panel/TextAreaOpen/TextBase/Text").GetComponent<UISprite>().spriteName);
		Game.Do("click Panel/ItemIcon/Iconstepladder(Clone) itemChoiceOn", "click " + Garden + "RosePoint rosePenki 5");
		Paint("click " + Garden + "RosePoint rosePenki 5");
		// The plain ladder gives caption TextBase_word19_1 and leaves rose 5 unpainted.
		Assert.Equal("TextBase_word19_1", Game.Find("Panel/TextAreaOpen/TextBase/Text").GetComponent<UISprite>().spriteName);
		Assert.Equal(0, Game.Int("iGimmickNo55"));
		// Taking the ladder back keeps iGimmickNo49 at 1 and clears iGimmickNo56.
		Game.Do("click " + Garden + "stepladder itemGet StepLadder");
		Assert.Equal(1, Game.Int("iGimmickNo49"));
		Assert.Equal(0, Game.Int("iGimmickNo56"));

		// A fresh save starts the second half: roses 1 to 4 painted and the changed ladder,
		// iGimmickNo49 at 3.
		Enter(11, "iGimmickNo1 int 2", "iNowViewNo int 11", "iGimmickNo49 int 3", "iGimmickNo50 int 3",
			"iGimmickNo51 int 1", "iGimmickNo52 int 1", "iGimmickNo53 int 1", "iGimmickNo54 int 1",
			"Item_No1 string Brush", "Item_No2 string StepLadder");
		Game.Do("click Panel/ItemIcon/Iconstepladder(Clone) itemChoiceOn", "click " + Garden + "RosePoint rosePenki 5");
		Paint("click " + Garden + "RosePoint rosePenki 5", "wait 3.2");
		// After the 3.2 second wait iGimmickNo50 reads 2, GateClose is hidden and the right arrow
		// is shown.
		Assert.Equal(2, Game.Int("iGimmickNo50"));
		Assert.False(Game.Find(Garden + "GateClose").activeSelf);
		Assert.True(Game.Find("Panel/Footer/FooterRightBtn").activeSelf);
	}
}
