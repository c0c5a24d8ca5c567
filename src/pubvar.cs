/*
 * Keeps static state shared across scenes, from login fields and flags to display strings,
 * colours, a vocabulary table and layout values, plus helpers for layout scale and one-colour
 * textures. Field initializers run in text order, then the static constructor fills a few StrTable
 * entries, all before any pubvar static is first used.
 */
using UnityEngine;

// The state that the scenes share, and the layout helpers they call.
public class pubvar
{
	public static int myint, myinttmp, xmode, LoginSuccessFlag;
	public static bool anaFlag, upLoadFlag;
	public static string stringOfEmail, stringOfPwd;
	public static string myMsg = "";
	public static string myTitle = "Mold & Die English Vocabulary Trainer";
	public static string myCmpNm = "範例家教工坊 ";
	public static string VerStr = "Ver 1.0 2016.05.20";
	public static string HelpBaseAddr = "http://localhost/help/";
	public static string serverBaseAddr = "http://localhost/";

	/// <summary>
	/// halfTotalNumVoc (385 / 2 = 192 by integer division) and mydic's size are initialised from
	/// this value below, so it must stay declared above them.
	/// </summary>
	public static int TotalNumVoc = 385;
	// The demo's share of the words.
	public static int halfTotalNumVoc = TotalNumVoc / 2;
	public static mydicclass mydic = new mydicclass(TotalNumVoc + 1);
	/// <summary>
	/// There are 172 slots, indices 0 to 171, and entries the static constructor does not set stay
	/// null.
	/// </summary>
	public static string[] StrTable = new string[172];

	public static Texture2D aa1, aa2, aa3, aa4, aa5, aa6;
	public static Color myTitleColor = new Color(0.1f, 0.2f, 0.5f, 1.0f);
	public static Color mycolor6 = new Color(0.2f, 0.2f, 0.2f, 1.0f);
	public static Color mycolor7 = new Color(0.4f, 0.4f, 0.4f, 1.0f);
	public static Color mycolor8 = new Color(0.8f, 0.1f, 0.1f, 1.0f);

	public static float myScreenW, deltaW;
	public static float baseW = 1024, baseH = 768;
	public static Vector2 scale, pivotPoint;

	static pubvar() {
		StrTable[8] = "Login";
		StrTable[9] = "Copyright";
		StrTable[10] = "Website";
		StrTable[57] = " (English-Chinese) ";
		StrTable[171] = "Help";
	}

	// Fits the 1024x768 layout to the screen's height and centres it across.
	public void AdjScale() {
		// Screen.height over baseH is float division. For 1920x1080 the scale is 1.40625, and
		// deltaW is (1365.33 - 1024) / 2 = 170.67 layout units on each side.
		scale = new Vector2(Screen.height / baseH, Screen.height / baseH);
		pivotPoint = new Vector2(0, 0);
		deltaW = (Screen.width / scale.x - baseW) / 2;
	}

	public Texture2D MakeTex(int width, int height, Color col) {
		Color[] pix = new Color[width * height];
		for (int i = 0; i < pix.Length; i++) {
			pix[i] = col;
		}
		Texture2D result = new Texture2D(width, height);
		result.SetPixels(pix);
		result.Apply();
		return result;
	}
}

// The vocabulary, one entry an index.
public class mydicclass
{
	/// <summary>
	/// These are parallel arrays: one entry index reads the same position in each.
	/// </summary>
	public int[] wid, rankx;
	public string[] engword, chnword, fn, avoiditems, preferitems;

	public mydicclass(int size) {
		wid = new int[size]; rankx = new int[size];
		engword = new string[size]; chnword = new string[size]; fn = new string[size];
		avoiditems = new string[size]; preferitems = new string[size];
	}
}
