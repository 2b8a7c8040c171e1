/*
 * Loads the Items level list and expects levels numbered 1 to GameRecord.TotlalLevels in order,
 * each with time, reward, objective and mLMaxX above mLMinX.
 */
using System.Linq;
using Xunit;

public class LevelDataTests
{
	[Fact]
	public void ItemsLoadAsThirtyLevelsNumberedOneToThirty()
	{
		levelcontainer levels = levelcontainer.Load("Items");
		Assert.Equal(Enumerable.Range(1, GameRecord.TotlalLevels), levels.Levels.Select(l => l.name));
		Assert.All(levels.Levels, l => Assert.True(l.Time > 0 && l.reward > 0 && l.objective.Length > 0 && l.mLMaxX > l.mLMinX));
	}
}
