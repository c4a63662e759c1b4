/*
 * Drives the end-of-level and pause popups. Both wire the menu, resume and replay buttons to scene
 * loads and move their sprites to the popup sorting layer over a half-transparent backdrop.
 * MFinish reveals up to three stars, one per second after showStars, and then stops game time.
 * MPause keeps a static flag set while a pause popup exists, and clears it and the application
 * pause when destroyed.
 */
using UnityEngine;

public class MFinish : MonoBehaviour {
	public tk2dTextMesh label;
	public GameObject back;
	public MButton menuBtn;
	public MButton resumeBtn;
	public MButton replayBtn;
	public GameObject[] stars;
	public GameObject[] starsFill;
	private int countStar;
	private int setStarNumber;
	private float timer;
	
	void Start () {
		menuBtn.onClick = delegate(MButton a) {
			Application.LoadLevel("Menu");
		};
		
		resumeBtn.onDown = delegate(MButton a) {	};
		resumeBtn.onClick = delegate(MButton a) {
			MApplication.instance.pause = false;
			Application.LoadLevel("Levels");
		};
		replayBtn.onDown = delegate(MButton a) {	};
		replayBtn.onClick = delegate(MButton a) {
			Application.LoadLevel("Game");
		};
		back.renderer.sortingLayerName = "popup";
		menuBtn.renderer.sortingLayerName = "popup";
		resumeBtn.renderer.sortingLayerName = "popup";
		replayBtn.renderer.sortingLayerName = "popup";
		MSprite s = back.GetComponent(typeof(MSprite)) as MSprite;
		s.scaleX = s.scaleY = 1.0f;
		s.alpha = 0.5f;
	}
	
	/// <summary>
	/// On completion the count is clamped to 0..3 and time scale is restored so Update's timer
	/// advances; otherwise every star object is hidden.
	/// </summary>
	public void showStars(int count, bool complete){
		if (complete) {
			Time.timeScale = 1.0f;
			Debug.Log("aa");
			countStar = count;
			if(countStar > 3){
				countStar = 3;
			}
			if(countStar < 0){
				countStar = 0;
			}
		}
		else {
			foreach(GameObject a in stars) {
				a.SetActive(false);
			}
		}
	}
	
	void Update () {
		// Each full second reveals the next star and plays its child effect. Example: a count of 5
		// clamps to 3, giving stars 0, 1 and 2 at about 1, 2 and 3 seconds.
		if(countStar > 0) {
			timer += Time.deltaTime;
			if(timer >= 1.0f){
				timer = 0.0f;
				countStar--;
				if(starsFill[setStarNumber] != null){
					starsFill[setStarNumber].SetActive(true);
				}
				stars[setStarNumber].transform.GetChild(0).GetComponent<CFX_MyScript>().play();
				setStarNumber ++;
			}
		}
		else {
			// With no stars left the timer is not reset, so once a second has passed, time scale
			// is set to zero on every frame. This branch also runs before showStars gives a
			// positive count.
			timer += Time.deltaTime;
			if(timer >= 1.0f){
				Time.timeScale = 0.0f;
			}
		}
	}

	void OnDestroy() {
		MApplication.instance.pause = false;
	}
}


public class MPause : MonoBehaviour {
	public tk2dTextMesh label;
	public GameObject back;
	public MButton menuBtn;
	public MButton resumeBtn;
	public MButton replayBtn;
	
	public static bool shown = false;
	
	void Start () {
		MPause.shown = true;
		menuBtn.onDown = delegate(MButton a) {	};
		menuBtn.onClick = delegate(MButton a) {
			Application.LoadLevel("Menu");
		};
		
		resumeBtn.onDown = delegate(MButton a) {	};
		resumeBtn.onClick = delegate(MButton a) {
			// Resume hides the popup without destroying it, so OnDestroy does not run here. The
			// pause button's collider and the pause flag are therefore restored directly.
			this.active = false;
			GameObject.Find("PauseBtn").GetComponent<MButton>().collider2D.enabled = true;
			MApplication.instance.pause = false;
		};
		replayBtn.onDown = delegate(MButton a) {	};
		replayBtn.onClick = delegate(MButton a) {
			Application.LoadLevel("Game");
		};
		label.text = Localization.getText("pause");
		back.renderer.sortingLayerName = "popup";
		menuBtn.renderer.sortingLayerName = "popup";
		resumeBtn.renderer.sortingLayerName = "popup";
		replayBtn.renderer.sortingLayerName = "popup";
		MSprite s = back.GetComponent(typeof(MSprite)) as MSprite;
		s.scaleX = s.scaleY = 1.0f;
		// Centres the popup at the world origin while keeping its own z.
		Vector3 pos = this.transform.position;
		pos.x = 0;
		pos.y = 0;
		this.transform.position = pos;
		s.alpha = 0.5f;
	}

	void OnDestroy() {
		MPause.shown = false;
		MApplication.instance.pause = false;
	}
}
