/*
 * Lets the player spend profile gold to raise a damage level, and redraws that level and the next
 * upgrade's cost every frame.
 */
using UnityEngine;

public class kalashPodlojkaScript : MonoBehaviour {
	public MButton KalashUpBtn;
    public tk2dTextMesh damage;
    public tk2dTextMesh price;
	// Use this for initialization
	void Start () {
        KalashUpBtn.onClick = delegate(MButton a)
        {
            // Cost is level times 20, and gold must strictly exceed it. At level 3 with exactly 60
            // gold, the click does nothing.
            if (MApplication.instance.profile.gold > MApplication.instance.profile.kalashDmg * 20)
            {
                MApplication.instance.profile.gold -= MApplication.instance.profile.kalashDmg * 20;
                MApplication.instance.profile.kalashDmg++;
            }
        };
	}
	
	// Update is called once per frame
	void Update () {
        damage.text = "Damage:" + MApplication.instance.profile.kalashDmg.ToString();
        // Shows the same level-times-20 cost that the click handler charges.
        price.text = "x" + (MApplication.instance.profile.kalashDmg * 20).ToString();
	}
}
