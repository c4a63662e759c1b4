using UnityEngine;

public class MLevelButton : MButton {
	public Sprite[] stars;
	
	public void SetStars(int count) {
		GetComponent<SpriteRenderer>().sprite = stars[count];
	}
}
