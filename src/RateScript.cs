/*
 * Rating widget: after a short delay it shows the saved rating as filled stars and lets the player
 * click a star to set a rating from 1 to 5. Choosing 5 also opens the URL text stored in the
 * AppURL resource.
 */
using UnityEngine;

public class RateScript : MUIComponent {
	public GameObject[] stars;
	public MLabel rateLabel;
	
	void Start () {
		// Shrinks the widget to at most 70% of the view width; a width of 14 against a 10-wide
		// view gives scale 0.5.
		if (width > MApplication.instance.worldViewArea.width * 0.7f){
			scaleX = scaleY = MApplication.instance.worldViewArea.width * 0.7f / width;
		}
		this.Invoke("init", 0.1f);
	}
	
	private void init(){
		if(MApplication.instance.profile.rating > 0){
			// Filled stars also lose their colliders, so already-rated stars can no longer be
			// clicked. The rating must not exceed the length of the stars array.
			for(int i = 0; i < MApplication.instance.profile.rating; i++){
				stars[i].transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = true;
				stars[i].GetComponent<MButton>().collider2D.enabled = false;
			}
		}
		
		if(MApplication.instance.profile.rating == 5){
			rateLabel.text = "Your Rating:";
		}
		
		stars[0].GetComponent<MButton>().onClick = delegate(MButton a) {
			MApplication.instance.profile.rating = 1;
			// Rerunning init redraws the filled stars and assigns the same handlers again.
			init();
		};
		
		stars[1].GetComponent<MButton>().onClick = delegate(MButton a) {
			MApplication.instance.profile.rating = 2;
			init();
		};
		
		stars[2].GetComponent<MButton>().onClick = delegate(MButton a) {
			MApplication.instance.profile.rating = 3;
			init();
		};
		
		stars[3].GetComponent<MButton>().onClick = delegate(MButton a) {
			MApplication.instance.profile.rating = 4;
			init();
		};
		
		stars[4].GetComponent<MButton>().onClick = delegate(MButton a) {
			MApplication.instance.profile.rating = 5;
			init();
			TextAsset appURL = Resources.Load("AppURL") as TextAsset;
			Application.OpenURL(appURL.text);
		};
	}

	// Update is called once per frame
	void Update () {
		
	}
}
