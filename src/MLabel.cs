using UnityEngine;

public class MLabel : MUIComponent {
	public string text {
		get { return GetComponent<tk2dTextMesh>().text; }
		set { GetComponent<tk2dTextMesh>().text = value; }
	}
}
