/*
 * Each test seeds the shared static PlayerPrefs with a saved track, money and bought-track list,
 * builds the scene so Start reads them, then presses buttons and checks the shown model, the
 * labels and what was saved back. Since start sets all three keys every time, values left by an
 * earlier test are overwritten.
 */
using UnityEngine;
using Xunit;

public class TrackContainerTests {

	/// <summary>
	/// The keys must be set before buildScene, because buildScene ends by calling Start.
	/// </summary>
	static trackContainer start(int track, int money, string unlockedTracks){
		PlayerPrefs.SetInt("track", track);
		PlayerPrefs.SetInt("money", money);
		PlayerPrefs.SetString("unlockedtracks", unlockedTracks);
		return Program.buildScene();
	}

	/// <summary>
	/// Pairs each child model with model_tn at the same index, fails if more than one child is
	/// active or a thumbnail differs from its model, and returns -1 when none is active.
	/// </summary>
	static int shownModel(trackContainer c){
		int shown = -1, i = 0;
		foreach(Transform t in c.transform){
			if(t.gameObject.activeSelf){
				Assert.Equal(-1, shown);
				shown = i;
			}
			Assert.Equal(t.gameObject.activeSelf, c.model_tn[i].activeSelf);
			i++;
		}
		return shown;
	}

	// The lock and the buy button are shown together, the select button otherwise.
	static void assertLocked(trackContainer c, bool locked){
		Assert.Equal(locked, c.locked.gameObject.activeSelf);
		Assert.Equal(locked, c.buyBtn.gameObject.activeSelf);
		Assert.Equal(!locked, c.selectBtn.gameObject.activeSelf);
	}

	[Fact]
	public void startRestoresSavedTrackMoneyAndBoughtTracks(){
		trackContainer c = start(2, 500, "-2-");
		Assert.Equal(2, shownModel(c));
		Assert.Equal("Bay Park Arena", c.trackName.text);
		Assert.Equal("500$", c.moneyText.text);
		assertLocked(c, false);
		Assert.False(c.unlockPanel.gameObject.activeSelf);
	}

	[Fact]
	public void nextAndPreviousMoveOneTrackSaveItAndStopAtTheEnds(){
		trackContainer c = start(0, 0, "");
		c.previousTrack();
		Assert.Equal(0, shownModel(c));
		c.nextTrack();
		Assert.Equal(1, shownModel(c));
		Assert.Equal(1, PlayerPrefs.GetInt("track", -1));
		Assert.Equal("Grand Raceway", c.trackName.text);
		// From track 1 these three presses reach 2, then 3, then stay at 3, the last of the four.
		c.nextTrack();
		c.nextTrack();
		c.nextTrack();
		Assert.Equal(3, shownModel(c));
		Assert.Equal("Rock Valley Circuit", c.trackName.text);
		c.previousTrack();
		Assert.Equal(2, shownModel(c));
		Assert.Equal(2, PlayerPrefs.GetInt("track", -1));
	}

	[Fact]
	public void unlockShowsThePanelWithThePriceAndCancelHidesIt(){
		trackContainer c = start(1, 0, "");
		c.unlock();
		Assert.True(c.unlockPanel.gameObject.activeSelf);
		Assert.Equal("Price: 3000$", c.buyInfoText.text);
		c.buyTrackCancel();
		Assert.False(c.unlockPanel.gameObject.activeSelf);
	}

	[Fact]
	public void buyNeedsEnoughMoneyThenTakesThePriceAndUnlocksTheTrack(){
		// 2999 is one below the 3000 price; the second run's 3500 leaves 3500 - 3000 = 500.
		trackContainer c = start(1, 2999, "");
		c.unlock();
		c.buyTrack();
		Assert.Equal("Not enough money!", c.buyInfoText.text);
		Assert.Equal("2999$", c.moneyText.text);
		assertLocked(c, true);

		c = start(1, 3500, "");
		c.unlock();
		c.buyTrack();
		Assert.Equal("500$", c.moneyText.text);
		Assert.Equal(500, PlayerPrefs.GetInt("money", -1));
		// The bought track index is stored wrapped in dashes.
		Assert.Equal("-1-", PlayerPrefs.GetString("unlockedtracks", null));
		Assert.False(c.unlockPanel.gameObject.activeSelf);
		assertLocked(c, false);
	}

	[Fact]
	public void lockRules(){
		// "-12-" holds "1" and "2" but not the dash-wrapped "-1-".
		trackContainer c = start(1, 0, "-12-");
		assertLocked(c, true);
		// Track 0 is never locked, though nothing is stored for it.
		c = start(0, 0, "");
		assertLocked(c, false);
	}
}
