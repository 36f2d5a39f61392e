using Xunit;

public class TitleTests
{
	[Fact]
	public void StartOnAFreshSaveLoadsTheOpening()
	{
		Game.Start();
		Assert.Equal("TopScene", Player.root.name);
		string printed = Game.Do("click Panel/Buttons/Start pushButton start", "wait 2");
		Assert.Contains("scene OpenningScene", printed);
		Assert.Equal("OpenningScene", Player.root.name);
	}
}
