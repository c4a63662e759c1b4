// Stand-in for 2D Toolkit's text mesh: holds the text that it would show.
using UnityEngine;

public class tk2dTextMesh : MonoBehaviour {
	public string text;
}
