using UnityEngine;

public class MSprite : MUIComponent {
	public float alpha {
		get { return GetComponent<SpriteRenderer>().color.a; }
		set { GetComponent<SpriteRenderer>().color.a = value; }
	}
}
