using UnityEngine;

public class MButton : MSprite {
	public System.Action<MButton> onClick;
	public System.Action<MButton> onDown;
	public bool enable = true;
	
	void OnMouseDown () {
		if(enable && onDown != null) {
			onDown(this);
		}
	}
	
	void OnMouseUpAsButton () {
		if(enable && onClick != null) {
			onClick(this);
		}
	}
}
