public class Localization {
	public static string getText(string key) {
		return key == "pause" ? "Pause" : key;
	}
}
