/*
 * Generates the level's random 2D terrain, with length, hill count and amplitude growing with the
 * current level, and places the finish piece at its right end. It then walks the edge collider's
 * points, dropping oil every 110 points. Every 30 points it adds a random decoration sprite plus a
 * row of bonuses. Finally it resets the game score.
 */
using UnityEngine;

public class TerrainRandomScript : MonoBehaviour {
	public GameObject dicorate;
	
	private int dicorateRange;
	
	public Sprite[] frames;
	
	public GameObject finish;
	public GameObject enemy;
	public GameObject bonus;
	public GameObject house;
	public GameObject trap;
	public GameObject finishTerrain;
	public GameObject oil;
	// Use this for initialization
	void Start () {
		
		// Create Map
		TerrainEditor2D c = GetComponent<TerrainEditor2D>();
		// Example for level 2: Width 200, amplitude 4, 16 hills, texture size 100.
		c.Width = 100 + MApplication.instance.currentLevel * 50;
		c.Height = 50;
		c.RndAmplitude = 3 + MApplication.instance.currentLevel * 0.5f;
		c.RndHeight = 25;
		c.RndHillsCount = 8 + MApplication.instance.currentLevel * 4;
		c.TextureSize = c.Width / 2;
		c.MainMaterial = (Material)Resources.Load("MyMaterial/Terrain", typeof(Material));
		c.FixSides = true;
		c.LeftFixedPoint = 25f;
		c.RightFixedPoint = 25f;
		c.CapTextureTiling = c.Width;
		c.CreateTerrain();
		c.RandomizeTerrain();

	
		// Get terrain start
		Vector3 startPosition = GameObject.Find("startTerrain").transform.position;
		
		// Set position
		gameObject.transform.position = new Vector3(10, -25, startPosition.z);
		
		dicorateRange = 30;
		c.UpdateCollider();
		
		// Set position of finish terrain
		finishTerrain.transform.position = new Vector3(transform.position.x + c.Width, c.RightFixedPoint - c.Height, transform.position.z);
		
		Vector2[] a = GetComponent<EdgeCollider2D>().points;
		for(int i = 1; i < a.Length; i++) {
			if(i % 110 == 0 ){
				Vector2 vv = a[Random.Range(i,i+1)];
				vv = a[i];
				Vector3 position = new Vector3(vv.x + transform.position.x, vv.y + transform.position.y + 2, -1);
				Instantiate(oil, position, new Quaternion(0, 0, 0, 0));
			}
			
			if(i % dicorateRange == 0) {
				// Integer Random.Range excludes its maximum, so the decoration sits on one of the
				// 31 points from i - 30 up to and including i.
				Vector2 v = a[Random.Range(i - dicorateRange,i+1)];
				// z is randomly 0 or 1. A 0 is turned into -1 to bring the decoration to the
				// front, and those front decorations go on the main sorting layer.
				Vector3 position = new Vector3(v.x + transform.position.x, v.y + transform.position.y, Random.Range(0,2));
				if(position.z == 0) {
					position.z = -1;
				}		
				GameObject k = Instantiate(dicorate, position, new Quaternion(0,0,0,0)) as GameObject;
				// Appending i makes the name unique, so the GameObject.Find calls below reach this
				// instance.
				k.name = k.name + i.ToString();
				
				GameObject.Find(k.name).GetComponent<SpriteRenderer>().sprite = frames[Random.Range(0, frames.Length)];
				// Raises the decoration by a third of its height.
				position.y += GameObject.Find(k.name).GetComponent<MSprite>().height / 3;
				k.transform.position = position;
				
				if(position.z == -1) {
					GameObject.Find(k.name).GetComponent<SpriteRenderer>().sortingLayerID = 7;
					GameObject.Find(k.name).GetComponent<SpriteRenderer>().sortingOrder = 7;
					GameObject.Find(k.name).GetComponent<SpriteRenderer>().sortingLayerName = "main";
				}
				
				Vector2 vts = a[Random.Range(i,i+1)];
				
				// Places seven bonuses at point offsets -6 to 6 in steps of 2, one unit above the
				// surface, stopping at the end of the point array.
				for(int j = -6; j < 7 && i + j < a.Length; j+=2) {
					vts = a[i + j];
					Vector3 position3 = new Vector3(vts.x + transform.position.x, vts.y + transform.position.y + 1, -1);
					Instantiate(bonus, position3, new Quaternion(0, 0, 0, 0));
				}
			}
		}
		
		Camera.main.GetComponent<Game>().recountScore(0);
		collider2D.enabled = true;
	}
	
	void Update () {
	}
	
	void OnCollisionStay2D(Collision2D coll) {
		
	}

	void OnCollisionExit2D(Collision2D coll) {
	}	
		
 
}
