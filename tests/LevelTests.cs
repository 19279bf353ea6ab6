using UnityEngine;
using Xunit;

public class LevelTests
{
	[Fact]
	public void FindingTheNinjaOpensAnotherEasyLevel()
	{
		Game.Start("Level 2");
		Game.Press("ninja");
		Assert.True(L2.lTwo);
		Assert.Equal(1, M1.easyDone);
		Assert.InRange(Game.Level, 1, 30);
		Assert.NotEqual(2, Game.Level);
	}
}
