using UnityEngine;

public class MUIComponent : MonoBehaviour {
	public float x {
		set { Vector3 p = transform.position; p.x = value; transform.position = p; }
	}
	
	public float y {
		set { Vector3 p = transform.position; p.y = value; transform.position = p; }
	}
	
	public float scaleX {
		get { return transform.localScale.x; }
		set { Vector3 s = transform.localScale; s.x = value; transform.localScale = s; }
	}
	
	public float scaleY {
		get { return transform.localScale.y; }
		set { Vector3 s = transform.localScale; s.y = value; transform.localScale = s; }
	}
	
	public float width {
		get { return scaleX; }
	}
	
	public float height {
		get { return scaleY; }
	}
}
