/*
 * Main menu: play opens level select, settings opens the settings scene, and back quits the
 * application.
 */
using UnityEngine;

public class Menu : MScene {
	public GameObject music;
	protected override void InitGui() {
		base.InitGui();
		
		getButton("PlayBtn").onClick = delegate(MButton a) {
			PlayClick();
		};
		
		getButton("SettingsBtn").onClick = delegate(MButton a) {
			SettingClick();
		};
		
		// The spawned music object is named Music, so later visits to the menu find it and skip
		// creating another.
		if(GameObject.Find("Music")==null)
		{	
			GameObject g = Instantiate(music) as GameObject;
			g.name="Music";
		}
		
	}
	
	public void PlayClick() {
		Application.LoadLevel("Levels");
	}
	
	public void SettingClick() {
		Application.LoadLevel("Settings");
	}
	
	protected override void OnBackClick() {
		base.OnBackClick();		
		Application.Quit();		
	}
}
