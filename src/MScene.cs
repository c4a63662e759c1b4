using UnityEngine;

public class MScene : MonoBehaviour {
	private int screenWidth;
	private int screenHeight;
	
	void Start () {
		screenWidth = Screen.width;
		screenHeight = Screen.height;
		InitGui();
	}
	
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape)) {
			OnBackClick();
		}
		if(Screen.width != screenWidth || Screen.height != screenHeight) {
			screenWidth = Screen.width;
			screenHeight = Screen.height;
			OnResize();
		}
	}
	
	protected virtual void InitGui() {
	}
	
	protected virtual void OnResize() {
	}
	
	protected virtual void OnBackClick() {
	}
	
	public MButton getButton(string name) {
		return GameObject.Find(name).GetComponent<MButton>();
	}
}
