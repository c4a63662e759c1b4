using System.Linq;
using UnityEngine;

public class Example {
	static void Say(string line) {
		System.Console.WriteLine(line);
	}
	
	static GameObject Find(string name) {
		return GameObject.Find(name);
	}
	
	public static void Click(string name) {
		Player.Click(Find(name));
		Player.Frame(0.1f);
	}
	
	public static void Open(string level) {
		Application.LoadLevel(level);
		Player.Frame(0.1f);
	}
	
	public static void Back() {
		Player.backKey = true;
		Player.Frame(0.1f);
	}
	
	public static string Text(string name) {
		return Find(name).GetComponent<tk2dTextMesh>().text;
	}
	
	static int Count(string type) {
		return Object.FindObjectsOfType(typeof(GameObject)).Count(g => g.name.StartsWith(type + "(Clone)"));
	}
	
	public static MLevelButton[] Tiles() {
		return Object.FindObjectsOfType(typeof(MLevelButton)).Cast<MLevelButton>().ToArray();
	}
	
	public static bool[] Lit() {
		return Enumerable.Range(1, 5).Select(i => Find("Star" + i).transform.GetChild(0).renderer.enabled).ToArray();
	}
	
	public static MFinish Finish(int stars) {
		Scenes.finish.gameObject.SetActive(true);
		Scenes.finish.showStars(stars, true);
		return Scenes.finish;
	}
	
	static void Main() {
		Scenes.Register();
		Profile p = MApplication.instance.profile;
		p.levels = 3;
		p.stars[0] = 3;
		p.stars[1] = 2;
		p.gold = 130;
		Open("Menu");
		Say("Menu: music made " + (Find("Music") != null));
		Click("SettingsBtn");
		Say("Settings opened " + Application.loadedLevelName);
		foreach(string star in new[] { "Star3", "Star5" }) {
			Click(star);
			Say(star + ": rating " + p.rating + ", lit " + Lit().Count(l => l) + ", label \"" + Text("RateLabel") + "\", opened " + Application.openedURL);
		}
		Open("Menu");
		Click("PlayBtn");
		Say(Application.loadedLevelName + ": " + string.Join(", ", Tiles().Select(b => b.transform.GetChild(0).GetComponent<tk2dTextMesh>().text
			+ (b.enable ? " " + b.GetComponent<SpriteRenderer>().sprite.name + " stars" : " locked"))));
		Click("ShopBtn");
		for(int i = 0; i < 4; i++) {
			Click("KalashUpBtn");
			Say("Shop: " + Text("Damage") + ", price " + Text("Price") + ", gold " + p.gold);
		}
		Open("Levels");
		Player.Click(Tiles()[2].gameObject);
		Player.Frame(0.1f);
		Say(Application.loadedLevelName + " " + MApplication.instance.currentLevel + ": width " + Find("Terrain").GetComponent<TerrainEditor2D>().Width
			+ ", start x " + Find("startTerrain").transform.position.x + ", finish x " + Find("finishTerrain").transform.position.x
			+ ", decorations " + Count("Decoration") + ", bonuses " + Count("Bonus") + ", oil " + Count("Oil") + ", score " + Text("Score"));
		Click("PauseBtn");
		Say("Pause: time scale " + Time.timeScale + ", \"" + Text("Label") + "\"");
		Click("ResumeBtn");
		Say("Resume: time scale " + Time.timeScale);
		MFinish f = Finish(2);
		for(int i = 0; i < 40; i++) {
			Player.Frame(0.1f);
		}
		Say("Finish: stars " + f.starsFill.Count(s => s.activeSelf) + ", effects " + f.stars.Count(s => s.transform.GetChild(0).particleSystem.isPlaying)
			+ ", time scale " + Time.timeScale);
		Player.Click(f.resumeBtn.gameObject);
		Say("Resume opened " + Application.loadedLevelName);
		Back();
		Say("Back opened " + Application.loadedLevelName);
		Back();
		Say("Back in Menu quits " + Application.quit);
	}
}
