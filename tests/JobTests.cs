using UnityEngine;
using Xunit;

public class JobTests {

	[Fact]
	public void Launch() {
		Game.Begin();
		Game.Run("wait 0.4");
		Assert.Equal(1, PlayerPrefs.GetInt("AdsEnabled"));
		Assert.Equal(0, PlayerPrefs.GetInt("DisplayAds"));
		Assert.Equal(0, PlayerPrefs.GetInt("showAd"));
		Assert.Null(Game.Find("MainMenuPanel"));
		Game.Run("wait 0.2");
		Assert.NotNull(Game.Find("MainMenuPanel"));
		Assert.Equal(1000, PlayerPrefs.GetInt("Coins"));
		Assert.Equal(1, PlayerPrefs.GetInt("FirstTime"));
		Assert.Equal(1, PlayerPrefs.GetInt("RestartCount"));
		Assert.Equal(1, PlayerPrefs.GetInt("showAd"));
	}
}
