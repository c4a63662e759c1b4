using System;
using System.Linq;
using UnityEngine;

public class Scenes {
	public static MFinish finish;
	
	public static void Register() {
		Application.levels["Menu"] = MenuScene;
		Application.levels["Levels"] = LevelsScene;
		Application.levels["Game"] = GameScene;
		Application.levels["Shop"] = ShopScene;
		Application.levels["Settings"] = SettingsScene;
	}
	
	static T Add<T>(string name, GameObject parent, params Type[] others) where T : Component {
		GameObject g = new GameObject(name, others.Append(typeof(T)).ToArray());
		if(parent != null) g.transform.parent = parent.transform;
		return g.GetComponent<T>();
	}
	
	static MButton Button(string name, GameObject parent = null) {
		return Add<MButton>(name, parent, typeof(SpriteRenderer), typeof(BoxCollider2D));
	}
	
	static GameObject Image(string name, GameObject parent = null) {
		return Add<MSprite>(name, parent, typeof(SpriteRenderer)).gameObject;
	}
	
	static Sprite[] Art(int count) {
		return Enumerable.Range(0, count).Select(i => new Sprite { name = i.ToString() }).ToArray();
	}
	
	static T Terrain<T>(string name) where T : Component {
		return Add<T>(name, null, typeof(TerrainEditor2D), typeof(EdgeCollider2D));
	}
	
	static void MenuScene() {
		Add<Menu>("Main Camera", null, typeof(Camera)).music = new GameObject("MusicPrefab");
		Button("PlayBtn");
		Button("SettingsBtn");
	}
	
	static void LevelsScene() {
		MLevelButton tile = Add<MLevelButton>("Tile", null, typeof(SpriteRenderer), typeof(BoxCollider2D));
		tile.stars = Art(4);
		Add<tk2dTextMesh>("Number", tile.gameObject);
		Add<Levels>("Main Camera", null, typeof(Camera)).tile = tile.gameObject;
		Button("BackBtn");
		Button("ShopBtn");
		Image("Back");
	}
	
	static void GameScene() {
		Game game = Add<Game>("Main Camera", null, typeof(Camera));
		game.scoreLabel = Add<MLabel>("Score", null, typeof(tk2dTextMesh));
		Terrain<MyTerrainScript>("startTerrain");
		TerrainRandomScript t = Terrain<TerrainRandomScript>("Terrain");
		MyTerrainScript end = Terrain<MyTerrainScript>("finishTerrain");
		end.flagFinishTerrain = true;
		t.finishTerrain = end.gameObject;
		t.dicorate = Image("Decoration");
		t.frames = Art(3);
		t.bonus = Image("Bonus");
		t.oil = Image("Oil");
		Button("PauseBtn");
		
		MPause p = Add<MPause>("PausePopup", null);
		GameObject g = game.pausePopup = p.gameObject;
		p.label = Add<tk2dTextMesh>("Label", g);
		p.back = Image("Back", g);
		p.menuBtn = Button("MenuBtn", g);
		p.resumeBtn = Button("ResumeBtn", g);
		p.replayBtn = Button("ReplayBtn", g);
		g.SetActive(false);
		
		finish = Add<MFinish>("FinishPopup", null);
		g = finish.gameObject;
		finish.back = Image("Back", g);
		finish.menuBtn = Button("MenuBtn", g);
		finish.resumeBtn = Button("ResumeBtn", g);
		finish.replayBtn = Button("ReplayBtn", g);
		finish.stars = new GameObject[3];
		finish.starsFill = new GameObject[3];
		for(int i = 0; i < 3; i++) {
			finish.stars[i] = Image("Star", g);
			Add<CFX_MyScript>("Effect", finish.stars[i], typeof(ParticleSystem));
			finish.starsFill[i] = Image("StarFill", g);
			finish.starsFill[i].SetActive(false);
		}
		g.SetActive(false);
	}
	
	static void ShopScene() {
		new GameObject("Main Camera", typeof(Camera));
		kalashPodlojkaScript k = Add<kalashPodlojkaScript>("KalashPodlojka", null);
		k.KalashUpBtn = Button("KalashUpBtn");
		k.damage = Add<tk2dTextMesh>("Damage", null);
		k.price = Add<tk2dTextMesh>("Price", null);
	}
	
	static void SettingsScene() {
		new GameObject("Main Camera", typeof(Camera));
		RateScript r = Add<RateScript>("RateDialog", null);
		r.rateLabel = Add<MLabel>("RateLabel", null, typeof(tk2dTextMesh));
		r.stars = new GameObject[5];
		for(int i = 0; i < 5; i++) {
			r.stars[i] = Button("Star" + (i + 1)).gameObject;
			Add<SpriteRenderer>("Lit", r.stars[i]).enabled = false;
		}
	}
}
