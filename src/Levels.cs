/*
 * Builds the level-select screen: a cols-by-raws grid of tile copies below the back button, each
 * numbered from 1. Unlocked tiles open the game and locked ones are disabled. InitGui wires the
 * back and shop buttons, then builds the grid once. OnResize moves the same tiles found in btns,
 * so btns must be filled before a resize arrives. Tiles are stored row by row, and that order is
 * what turns a clicked tile back into its level index.
 */
using UnityEngine;
using System.Collections.Generic;

public class Levels : MScene {
	public int cols = 4;
	public int raws = 4;
	public GameObject tile;
	private List<GameObject> btns;
	
	protected override void InitGui() {
		base.InitGui();
		
		getButton("BackBtn").onClick = delegate(MButton a) {
			Application.LoadLevel("Menu");
		};
		
		getButton("BackBtn").onDown = delegate(MButton a) {
		};
		
		getButton("ShopBtn").onClick = delegate(MButton a) {
			Application.LoadLevel("Shop");
		};
		
		showBtns();
	}
	
	private void showBtns() {
		btns = new List<GameObject>();
		// Grid height leaves out the back button's height plus a 10% margin. Example: an area
		// width of 8 with cols 4 gives w 2, so column 0 is centred at area x + 1.
		float by = getButton("BackBtn").height * 1.1f;
		float w = MApplication.instance.worldViewArea.width / cols;
		float h = (MApplication.instance.worldViewArea.height - by) / raws;
		for( int r = 0; r < raws; ++r ) {
			for( int c = 0; c < cols; ++c ) {
				float x = MApplication.instance.worldViewArea.x + w * (c + 0.5f);
				float y = MApplication.instance.worldViewArea.yMax - by - h * (r + 0.5f) + 0.1f;
				GameObject go = Instantiate(tile, new Vector3(x, y, 0), Quaternion.identity) as GameObject;
				MLevelButton b = go.GetComponent(typeof(MLevelButton)) as MLevelButton;
				b.scaleX *= GameObject.Find("Back").GetComponent<MSprite>().scaleX * 0.8f;
				b.scaleY *= GameObject.Find("Back").GetComponent<MSprite>().scaleY * 0.8f;
				// The level index is r * cols + c. With cols 4, row 1 column 2 is index 6 and is
				// labelled 7. Tiles at or beyond profile.levels are locked.
				int stars = MApplication.instance.profile.getStars(r * cols + c);
				int levels = MApplication.instance.profile.levels;
				if(r * cols + c < levels) {
					b.SetStars(stars);
					b.onClick = delegate(MButton target) {
						// IndexOf returns the level index because tiles are added in the same
						// row-by-row order as that index.
						MApplication.instance.currentLevel = btns.IndexOf(target.gameObject);
						Application.LoadLevel("Game");
					};
					b.onDown = delegate(MButton a) {
					
					};
				}
				else {
					b.enable = false;
				}
				
				tk2dTextMesh t = go.GetComponentInChildren(typeof(tk2dTextMesh)) as tk2dTextMesh;
				t.text = ((r * cols + c) + 1).ToString();
				btns.Add(go);
			}
		}
		
		// The template is destroyed once its copies exist; only the instances in btns stay in the
		// scene.
		Destroy(tile);
		
	}
		
	protected override void OnResize() {
		base.OnResize();
		float by = getButton("BackBtn").height * 1.1f;
		float w = MApplication.instance.worldViewArea.width / cols;
		float h = (MApplication.instance.worldViewArea.height - by) / raws;
		for( int r = 0; r < raws; ++r ) {
			for( int c = 0; c < cols; ++c ) {
				// Uses the same index formula as showBtns, so cols and raws must not change after
				// the grid is built.
				GameObject go = btns[r * cols + c];
				MButton b = go.GetComponent(typeof(MButton)) as MButton;
				b.x = MApplication.instance.worldViewArea.x + w * (c + 0.5f);
				b.y = MApplication.instance.worldViewArea.yMax - by - h * (r + 0.5f);
			}
		}
	}
	
	protected override void OnBackClick() {
		base.OnBackClick();
		Application.LoadLevel("Menu");	
	}
}
