/*
 * Sets a fixed size and random height on the attached 2D terrain. It places the terrain unless it
 * is a finish piece, then rebuilds and enables its collider.
 */
using UnityEngine;

public class MyTerrainScript : MonoBehaviour {
	public GameObject dicorate;
	private int dicorateRange;
	public Sprite[] frames;
	public bool flagFinishTerrain;
	
	void Start () {
		

		// Get terrain 
		TerrainEditor2D c = GetComponent<TerrainEditor2D>();
		c.Width = 50;
		c.Height = 50;
		c.RndHeight = 25;
		if(!flagFinishTerrain) {
			// With Height 50 and RndHeight 25, the terrain sits at y -25.
			gameObject.transform.position = new Vector3(-40, -c.Height + c.RndHeight, 0);
		}
		
		dicorateRange = 20;
		c.UpdateCollider();
		collider2D.enabled = true;
	}
	
	void Update () {
	}
	
	void OnCollisionStay2D(Collision2D coll) {
		
		
	}

	void OnCollisionExit2D(Collision2D coll) {
		 
	}	
		
 
}
