public class Profile {
	public int levels = 1;
	public int[] stars = new int[16];
	public int rating;
	public int gold;
	public int kalashDmg = 1;
	
	public int getStars(int level) {
		return stars[level];
	}
}
