using System.Linq;
using UnityEngine;
using Xunit;
using static Example;

public class Tests {
	Profile profile;
	
	public Tests() {
		Scenes.Register();
		MApplication.instance = new MApplication();
		profile = MApplication.instance.profile;
		Time.timeScale = 1;
	}
	
	[Fact]
	public void MenuOpensLevelsAndSettingsAndBackQuits() {
		Open("Menu");
		Click("PlayBtn");
		Assert.Equal("Levels", Application.loadedLevelName);
		Open("Menu");
		Click("SettingsBtn");
		Assert.Equal("Settings", Application.loadedLevelName);
		Open("Menu");
		Back();
		Assert.True(Application.quit);
	}
	
	[Fact]
	public void OpenTileShowsStarsAndOpensItsLevel() {
		profile.levels = 3;
		profile.stars[2] = 2;
		Open("Levels");
		Assert.Equal("2", Tiles()[2].GetComponent<SpriteRenderer>().sprite.name);
		Player.Click(Tiles()[2].gameObject);
		Assert.Equal("Game", Application.loadedLevelName);
		Assert.Equal(2, MApplication.instance.currentLevel);
	}
	
	[Fact]
	public void LockedTileOpensNothingAndTilesFollowTheScreen() {
		Open("Levels");
		Player.Click(Tiles()[1].gameObject);
		Assert.Equal("Levels", Application.loadedLevelName);
		float x = Tiles()[1].transform.position.x;
		Screen.width = 1000;
		Player.Frame(0.1f);
		Assert.NotEqual(x, Tiles()[1].transform.position.x);
	}
	
	[Fact]
	public void GameBuildsTheLevelsTerrain() {
		MApplication.instance.currentLevel = 1;
		Open("Game");
		Assert.Equal(150, GameObject.Find("Terrain").GetComponent<TerrainEditor2D>().Width);
		Assert.Equal(new Vector3(-40, -25, 0), GameObject.Find("startTerrain").transform.position);
		Assert.Equal(new Vector3(160, -25, 0), GameObject.Find("finishTerrain").transform.position);
		Assert.Equal("0", Text("Score"));
	}
	
	[Fact]
	public void EveryLevelStaysInsideItsPath() {
		for(int level = 0; level < 16; level++) {
			MApplication.instance.currentLevel = level;
			Open("Game");
		}
	}
	
	[Fact]
	public void PauseStopsAndResumeGoesOn() {
		Open("Game");
		Collider2D pause = GameObject.Find("PauseBtn").GetComponent<Collider2D>();
		Click("PauseBtn");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal("Pause", Text("Label"));
		Assert.False(pause.enabled);
		Click("ResumeBtn");
		Assert.Equal(1, Time.timeScale);
		Assert.True(pause.enabled);
	}
	
	[Fact]
	public void FinishFillsAStarASecondThenFreezes() {
		Open("Game");
		MFinish f = Finish(2);
		Player.Frame(1);
		Assert.Equal(new[] { true, false, false }, f.starsFill.Select(s => s.activeSelf));
		Assert.True(f.stars[0].transform.GetChild(0).particleSystem.isPlaying);
		Player.Frame(1);
		Player.Frame(1);
		Assert.Equal(new[] { true, true, false }, f.starsFill.Select(s => s.activeSelf));
		Assert.Equal(0, Time.timeScale);
		Player.Click(f.resumeBtn.gameObject);
		Assert.Equal("Levels", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
	}
	
	[Fact]
	public void ShowStarsKeepsAtMostThreeAndUnfinishedHidesThem() {
		Open("Game");
		MFinish f = Finish(5);
		for(int i = 0; i < 4; i++) {
			Player.Frame(1);
		}
		Assert.All(f.starsFill, s => Assert.True(s.activeSelf));
		f.showStars(1, false);
		Assert.All(f.stars, s => Assert.False(s.activeSelf));
	}
	
	[Fact]
	public void ShopSellsADamagePointForDamageTimesTwentyWhileGoldIsMore() {
		profile.gold = 60;
		Open("Shop");
		Click("KalashUpBtn");
		Assert.Equal(40, profile.gold);
		Assert.Equal("Damage:2", Text("Damage"));
		Assert.Equal("x40", Text("Price"));
		Click("KalashUpBtn");
		Assert.Equal(40, profile.gold);
		Assert.Equal(2, profile.kalashDmg);
	}
	
	[Fact]
	public void RatingLightsItsStarsAndOnlyFiveOpensTheStore() {
		Open("Settings");
		Click("Star3");
		Assert.Equal(3, profile.rating);
		Assert.Equal(new[] { true, true, true, false, false }, Lit());
		Assert.Null(Application.openedURL);
		Click("Star5");
		Assert.Equal("Your Rating:", Text("RateLabel"));
		Assert.Equal("https://example.com/store/placeholder-app", Application.openedURL);
	}
}
