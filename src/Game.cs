using UnityEngine;

public class Game : MScene {
	public MLabel scoreLabel;
	public GameObject pausePopup;
	private int score;
	
	protected override void InitGui() {
		base.InitGui();
		
		getButton("PauseBtn").onClick = delegate(MButton a) {
			MApplication.instance.pause = true;
			a.collider2D.enabled = false;
			pausePopup.SetActive(true);
		};
	}
	
	public void recountScore(int add) {
		score += add;
		scoreLabel.text = score.ToString();
	}
}
