/*
 * Static values shared across scenes: brush defaults, the current step and the chosen character
 * index.
 */
using UnityEngine;

public static class Constants {
	public static float menuImageWidth;
	public static float menuImageHeight;
	public static int stadartBrushSize = 30;
	public static Color stadartBrushColor = new Color (0.0f, 0.0f, 0.0f, 1.0f);
	public static int step = 1;
	public static int STEPS_TOTAL = 10;
	public static int choise = 0;
	public static int KITTY = 0;
	public static int PUPPY = 1;
	public static int ELEPHANT = 2;
	public static int PIG = 3;
	public static int CROCODILE = 4;
	public static int CHARACTERS_TOTAL = 18;
	/// <summary>
	/// Both arrays are indexed by choise or an entry's number and hold 18 entries, matching
	/// CHARACTERS_TOTAL. steps[choise] is the upper bound for step.
	/// </summary>
	public static int[] steps = {2,2,2,2,2,2,2,2,2,2,2,2,2,2,2,2,2,2};
	public static string[] animalNames = {"tt", "Bunny", "Calf", "Fawn", 
		"Fox", "Christmas tree", "Leveret", "a", "b","c","d","e","f","g","h","k","l","t"};
}
