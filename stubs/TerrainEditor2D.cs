// Working replacement for the TerrainEditor2D asset: lays the surface path, raises its hills and hands it to the EdgeCollider2D.
using UnityEngine;

public class TerrainEditor2D : MonoBehaviour {
	public int Width, Height, RndHeight, RndHillsCount, TextureSize;
	public float RndAmplitude, LeftFixedPoint, RightFixedPoint, CapTextureTiling;
	public bool FixSides;
	public Material MainMaterial;
	private Vector2[] path;
	
	public void CreateTerrain() {
		path = new Vector2[2 * Width];
		for(int i = 0; i < path.Length; i++) {
			path[i] = new Vector2(i * Width / (path.Length - 1f), RndHeight);
		}
	}
	
	public void RandomizeTerrain() {
		float[] hills = new float[RndHillsCount];
		for(int h = 0; h < hills.Length; h++) {
			hills[h] = Random.Range(-RndAmplitude, RndAmplitude);
		}
		for(int i = 0; i < path.Length; i++) {
			int h = i * RndHillsCount / path.Length;
			float t = (float)i * RndHillsCount / path.Length - h;
			path[i].y = RndHeight + hills[h] * (float)System.Math.Sin(System.Math.PI * t);
		}
		if(FixSides) {
			path[0].y = LeftFixedPoint;
			path[path.Length - 1].y = RightFixedPoint;
		}
	}
	
	public void UpdateCollider() {
		GetComponent<EdgeCollider2D>().points = path;
	}
}
