using UnityEngine;

public class MApplication {
	public static MApplication instance = new MApplication();
	public Profile profile = new Profile();
	public int currentLevel;
	
	public bool pause {
		set { Time.timeScale = value ? 0 : 1; }
	}
	
	public Rect worldViewArea {
		get {
			Camera c = Camera.main;
			float h = c.orthographicSize * 2;
			float w = h * Screen.width / Screen.height;
			return new Rect(c.transform.position.x - w / 2, c.transform.position.y - h / 2, w, h);
		}
	}
}
