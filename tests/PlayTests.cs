// One test a job of play and Aim, each through the example's scenes. The engine stand-in keeps static
// state, so these stay in one class and run one at a time; Scenes.Menu clears PlayerPrefs first.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayTests {
	/// <summary>
	/// Reads each button's interactable flag in array order, so a City, Desert or Forest array
	/// gives four flags for levels 2 to 5 as Scenes.Menu built them.
	/// </summary>
	static bool[] Open (GameObject[] buttons) { return buttons.Select (b => b.GetComponent<Button> ().interactable).ToArray (); }

	[Fact]
	public void MenuStartUnlocksSavedProgress () {
		// Only these keys are saved; every other key reads 0 because Scenes.Menu clears
		// PlayerPrefs first.
		play menu = Scenes.Menu ("levelCity=3", "levelDesert=2", "lockForest=4");
		// Start must raise lockCity from 0 to the saved levelCity of 3.
		Assert.Equal (3, PlayerPrefs.GetInt ("lockCity"));
		// With lockCity at 3, City levels 2 and 3 open while 4 and 5 stay shut, and each lock icon
		// is active just where its button is shut.
		Assert.Equal (new[] { true, true, false, false }, Open (menu.Citylevelbtn));
		Assert.Equal (new[] { false, false, true, true }, menu.Citylockbtn.Select (l => l.activeInHierarchy));
		Assert.Equal (new[] { true, false, false, false }, Open (menu.Desertlevelbtn));
		Assert.Equal (new[] { false, true, true, true }, menu.Desertlockbtn.Select (l => l.activeInHierarchy));
		// Forest has no levelForest, yet its lock of 4 opens levels 2 to 4, so either key can
		// unlock.
		Assert.Equal (new[] { true, true, true, false }, Open (menu.Forestlevelbtn));
		Assert.Equal (new[] { false, false, false, true }, menu.Forestlockbtn.Select (l => l.activeInHierarchy));
	}

	[Fact]
	public void SavedLockNeverFalls () {
		// The lock above the level must survive Start: lockCity stays 5 with levelCity 2, and all
		// four City buttons open.
		play menu = Scenes.Menu ("lockCity=5", "levelCity=2");
		Assert.Equal (5, PlayerPrefs.GetInt ("lockCity"));
		Assert.All (Open (menu.Citylevelbtn), Assert.True);
	}

	[Fact]
	public void MenuStartShowsSavedColour () {
		play menu = Scenes.Menu ("CarColor=4", "redExtra=2");
		// CarColor 4 shows csilver and its pic, and redExtra=2 hides only RedI among the extra
		// icons.
		Assert.Equal ("csilver BlueI BrownI SilverI csilverpic", Scenes.Active (menu));
		PlayerPrefs.SetInt ("blueExtra", 2);
		// AnClrFunc re-reads the extras without a new Start, so blueExtra=2 now hides BlueI too.
		menu.AnClrFunc ();
		Assert.Equal ("csilver BrownI SilverI csilverpic", Scenes.Active (menu));
		// A fresh Menu with nothing saved shows Cblack, and the check after it expects CarColor to
		// be stored as 2.
		Assert.Equal ("Cblack RedI BlueI BrownI SilverI Cblackpic", Scenes.Active (Scenes.Menu ()));
		Assert.Equal (2, PlayerPrefs.GetInt ("CarColor"));
	}

	[Fact]
	public void UnknownCarColorLeavesObjectsAsTheyWere () {
		play menu = Scenes.Menu ("CarColor=3");
		// CarColor 6 matches no colour, so ColorFunction leaves the cred objects from the saved 3
		// active.
		PlayerPrefs.SetInt ("CarColor", 6);
		menu.ColorFunction ();
		Assert.Equal ("cred RedI BlueI BrownI SilverI credpic", Scenes.Active (menu));
	}

	[Fact]
	public void LevelButtonSavesItsAreaAndLoadsGame () {
		for (int i = 1; i <= 15; i++) {
			play menu = Scenes.Menu ();
			Scenes.Send (menu, "level" + i);
			object[] levels = { 0, 0, 0 };
			// Five levels to an area: i=7 gives (7-1)/5=1, Desert, and (7-1)%5+1=2, so Prefs must
			// start "levelCity=0 levelDesert=2 levelForest=0 ".
			levels [(i - 1) / 5] = (i - 1) % 5 + 1;
			Assert.StartsWith (string.Format ("levelCity={0} levelDesert={1} levelForest={2} ", levels), Scenes.Prefs ());
			Assert.Equal ("Game", Application.loadedLevelName);
			Assert.True (menu.loadingCanvas.enabled);
			Assert.True (menu.button.isPlaying);
		}
		// SoundOnOff is not among the keys Prefs prints, but Menu still saves it, and with it at 1
		// the click plays no sound.
		play quiet = Scenes.Menu ("SoundOnOff=1");
		quiet.level7 ();
		Assert.False (quiet.button.isPlaying);
	}

	[Fact]
	public void FreeDriveHidesTheArrow () {
		play menu = Scenes.Menu ("levelCity=2", "levelDesert=3", "levelForest=1");
		menu.FreeMode ();
		// FreeMode zeroes all three level keys, and the Game built after it hides CubeArrow until
		// level7 is clicked.
		Assert.StartsWith ("levelCity=0 levelDesert=0 levelForest=0 ", Scenes.Prefs ());
		Assert.Equal ("Game", Application.loadedLevelName);
		Assert.False (Scenes.Game ().CubeArrow.activeInHierarchy);
		menu.level7 ();
		Assert.True (Scenes.Game ().CubeArrow.activeInHierarchy);
	}

	[Fact]
	public void ChoosingAColourSavesItsCode () {
		play menu = Scenes.Menu ();
		foreach (var (button, car, code) in new[] { ("Blue", "cwhite", 1), ("black", "Cblack", 2), ("red", "cred", 3), ("Silver", "csilver", 4), ("Brown", "cblue", 5) }) {
			menu.BlueExtra ();
			Scenes.Send (menu, button);
			Assert.Equal (car + " select RedI BlueI BrownI SilverI Cblackpic", Scenes.Active (menu));
			Assert.Equal (code, PlayerPrefs.GetInt ("CarColor"));
		}
	}

	[Fact]
	public void PreviewingAnExtraOpensTheAdPanel () {
		string[] extras = { "blueExtra", "redExtra", "brownExtra", "SilverExtra" };
		foreach (var (button, car, key) in new[] { ("BlueExtra", "cwhite", "blueExtra"), ("redExtra", "cred", "redExtra"), ("BrownExtra", "cblue", "brownExtra"), ("SilverExtra", "csilver", "SilverExtra") })
			foreach (int saved in new[] { 1, 2 }) {
				play menu = Scenes.Menu (extras.Select (k => k + "=" + saved).ToArray ());
				Scenes.Send (menu, button);
				Assert.Equal (car + " Adpan " + (saved == 1 ? "RedI BlueI BrownI SilverI " : "") + "Cblackpic", Scenes.Active (menu));
				// The clicked extra's key becomes 1; the others keep 2, or fall to 0 when 1 was
				// saved: BrownExtra with 1 saved ends "blueExtra=0 redExtra=0 brownExtra=1
				// SilverExtra=0".
				Assert.EndsWith (string.Join (" ", extras.Select (k => k + "=" + (k == key ? 1 : saved == 2 ? 2 : 0))), Scenes.Prefs ());
			}
	}

	[Fact]
	public void SteppingThePreviewPics () {
		string[] pics = { "Cblackpic", "cwhitepic", "credpic", "csilverpic", "cbluepic" };
		play menu = Scenes.Menu ();
		// cbluepic is expected twice, so left stops on the last pic instead of wrapping; Right
		// likewise stops on Cblackpic.
		foreach (string pic in pics.Skip (1).Append ("cbluepic")) {
			menu.left ();
			Assert.Equal ("Cblack RedI BlueI BrownI SilverI " + pic, Scenes.Active (menu));
		}
		foreach (string pic in pics.Reverse ().Skip (1).Append ("Cblackpic")) {
			menu.Right ();
			Assert.Equal ("Cblack RedI BlueI BrownI SilverI " + pic, Scenes.Active (menu));
		}
		Assert.Equal (2, PlayerPrefs.GetInt ("CarColor"));
	}

	[Fact]
	public void StoreLinksOpenTheirOwnAddress () {
		play menu = Scenes.Menu ();
		// OpenURL writes its address to the console, so output is captured, and Console.Out is
		// restored before the check.
		TextWriter console = Console.Out;
		StringWriter opened = new StringWriter ();
		Console.SetOut (opened);
		foreach (string link in new[] { "SniperAssasin", "ParkingPlay", "SniperShooting", "CounterStrike", "Prado" })
			Scenes.Send (menu, link);
		Console.SetOut (console);
		Assert.Equal (new[] { "sniper.swat.killer.shoot", "classic.ultimate.car.parking", "sniper.shooter.heli.air", "sniper.assassin.killer.action", "offroad.drive.extreme.race" }
			.Select (id => "OpenURL: https://play.google.com/store/apps/details?id=com.example." + id + ".free.apps"), opened.ToString ().Split (Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
	}

	[Fact]
	public void ArrowPointsAtTheClosestCube () {
		Application.LoadLevel ("Game");
		// From the origin the squared distances are 36, 25 and 50, so (3,0,4) at length 5 wins and
		// forward is (3/5, 0, 4/5).
		Assert.Equal ("(0.60, 0.00, 0.80)", Scenes.Game ("0,0,6", "3,0,4", "-5,0,-5").transform.forward.ToString ());
		Application.LoadLevel ("Game");
		// The same cubes in another order give the same answer, so the choice does not rest on
		// list order.
		Assert.Equal ("(0.60, 0.00, 0.80)", Scenes.Game ("3,0,4", "-5,0,-5", "0,0,6").transform.forward.ToString ());
	}
}
