/*
 * Runs the menu scene, keeping all its state in PlayerPrefs. levelCity, levelDesert and
 * levelForest hold the level to load, and all three at 0 means free mode. lockCity, lockDesert and
 * lockForest hold the highest level reached, which decides how many level buttons open. CarColor
 * holds a colour code and the four *Extra keys track colour offers. Start raises each lock key,
 * unlocks buttons, then calls ColorFunction to show the saved car. The colour buttons save a code,
 * the *Extra buttons open the offer panel, and left and Right only move the preview pictures.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class play : MonoBehaviour {
	static int levelCity;
	static int levelDesert;
	static int levelForest;
	public AudioSource button;
	static int env;
	static int CarColor;
    public Canvas loadingCanvas;
	public GameObject Cblack;
	public GameObject cblue;
	public GameObject cwhite;
	public GameObject csilver;
	public GameObject cred;
	static int lockCity,lockDesert,lockForest;
	/// <summary>
	/// Each level array pairs with the lock array below it by index. Start makes entries 0 to lock
	/// value minus 2 clickable and hides the matching lock, so both arrays must have at least that
	/// many elements.
	/// </summary>
	public GameObject[] Citylevelbtn;
	public GameObject[] Citylockbtn;
	public GameObject[] Desertlevelbtn;
	public GameObject[] Desertlockbtn;
	public GameObject[] Forestlevelbtn;
	public GameObject[] Forestlockbtn;
	/// <summary>
	/// Start hides both panels. The plain colour methods close Adpan and show select, while the
	/// *Extra methods do the opposite.
	/// </summary>
	public GameObject Adpan,select;
	/// <summary>
	/// Each marker is hidden once its matching *Extra key holds 2. Nothing in this class ever
	/// writes 2, so that value must be stored elsewhere.
	/// </summary>
	public GameObject RedI,BlueI,BrownI,SilverI;
	/// <summary>
	/// Only one of these preview pictures is meant to be active at a time, since left and Right
	/// move through them by testing which one is active.
	/// </summary>
	public GameObject Cblackpic;
	public GameObject cbluepic;
	public GameObject cwhitepic;
	public GameObject csilverpic;
	public GameObject credpic;

	void Start () {
		print ("in there");
		Adpan.SetActive (false);
		select.SetActive (false);
		// The lock value only ever rises toward the last level picked. For example, lockCity 2
		// with levelCity 4 becomes 4, while lockCity 5 with levelCity 3 stays 5.
		if (PlayerPrefs.GetInt ("lockCity") < PlayerPrefs.GetInt ("levelCity"))
			PlayerPrefs.SetInt ("lockCity", PlayerPrefs.GetInt ("levelCity"));
		// With lockCity 4 the loop runs for i = 0, 1 and 2. A value of 0 or 1, which includes an
		// unset key, opens no buttons at all.
		for (int i = 0; i < PlayerPrefs.GetInt ("lockCity")-1; i++) {
			Citylevelbtn [i].GetComponent<Button> ().interactable = true;
			Citylockbtn [i].SetActive (false);
				}
		if (PlayerPrefs.GetInt ("lockDesert") < PlayerPrefs.GetInt ("levelDesert"))
			PlayerPrefs.SetInt ("lockDesert", PlayerPrefs.GetInt ("levelDesert"));
		for (int j = 0; j < PlayerPrefs.GetInt ("lockDesert")-1; j++) {
			Desertlevelbtn [j].GetComponent<Button> ().interactable = true;
			Desertlockbtn [j].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("lockForest") < PlayerPrefs.GetInt ("levelForest"))
			PlayerPrefs.SetInt ("lockForest", PlayerPrefs.GetInt ("levelForest"));
		for (int k = 0; k < PlayerPrefs.GetInt ("lockForest")-1; k++) {
			Forestlevelbtn [k].GetComponent<Button> ().interactable = true;
			Forestlockbtn [k].SetActive (false);
		}
	
		// This runs after the unlocking so the car and picture on show match the saved CarColor
		// when the scene opens.
		ColorFunction ();
	}

	/// <summary>
	/// Maps CarColor to one car object and one picture, switching the other four of each off: 1
	/// shows cwhite, 2 Cblack, 3 cred, 4 csilver and 5 cblue. A value outside 0 to 5 leaves every
	/// object as it was. The *Extra markers are then updated the same way AnClrFunc does.
	/// </summary>
	public void ColorFunction(){
		// GetInt returns 0 for a missing key, so a first run stores 2 and shows the same objects
		// as case 2.
		if (PlayerPrefs.GetInt ("CarColor") == 0) {
			PlayerPrefs.SetInt ("CarColor",2);
			Cblack.SetActive (true);
			cwhite.SetActive (false);
			cred.SetActive (false);
			csilver.SetActive (false);
			cblue.SetActive (false);
			Cblackpic.SetActive (true);
			cwhitepic.SetActive (false);
			credpic.SetActive (false);
			csilverpic.SetActive (false);
			cbluepic.SetActive (false);
		} 
		else if (PlayerPrefs.GetInt ("CarColor") == 1) {
			cwhite.SetActive (true);
			Cblack.SetActive (false);
			cred.SetActive (false);
			csilver.SetActive (false);
			cblue.SetActive (false);
			Cblackpic.SetActive (false);
			cwhitepic.SetActive (true);
			credpic.SetActive (false);
			csilverpic.SetActive (false);
			cbluepic.SetActive (false);
		}
		else if (PlayerPrefs.GetInt ("CarColor") == 2) {
			Cblack.SetActive (true);
			cwhite.SetActive (false);
			cred.SetActive (false);
			csilver.SetActive (false);
			cblue.SetActive (false);
			Cblackpic.SetActive (true);
			cwhitepic.SetActive (false);
			credpic.SetActive (false);
			csilverpic.SetActive (false);
			cbluepic.SetActive (false);
		}

		else if (PlayerPrefs.GetInt ("CarColor") == 3) {
			cred.SetActive (true);
			Cblack.SetActive (false);
			cwhite.SetActive (false);
			csilver.SetActive (false);
			cblue.SetActive (false);
			Cblackpic.SetActive (false);
			cwhitepic.SetActive (false);
			credpic.SetActive (true);
			csilverpic.SetActive (false);
			cbluepic.SetActive (false);
		}
		else if (PlayerPrefs.GetInt ("CarColor") == 4) {
			csilver.SetActive (true);
			Cblack.SetActive (false);
			cwhite.SetActive (false);
			cred.SetActive (false);
			cblue.SetActive (false);
			Cblackpic.SetActive (false);
			cwhitepic.SetActive (false);
			credpic.SetActive (false);
			csilverpic.SetActive (true);
			cbluepic.SetActive (false);
		}
		else if (PlayerPrefs.GetInt ("CarColor") == 5) {
			cblue.SetActive (true);
			Cblack.SetActive (false);
			cwhite.SetActive (false);
			cred.SetActive (false);
			csilver.SetActive (false);
			Cblackpic.SetActive (false);
			cwhitepic.SetActive (false);
			credpic.SetActive (false);
			csilverpic.SetActive (false);
			cbluepic.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("blueExtra") == 2) {
			BlueI.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("redExtra") == 2) {
			RedI.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("brownExtra") == 2) {
			BrownI.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("SilverExtra") == 2) {
			SilverI.SetActive (false);
		}
	}
	/// <summary>
	/// Repeats only the marker part of ColorFunction, so markers can be refreshed without changing
	/// which car is shown.
	/// </summary>
	public void AnClrFunc(){
		if (PlayerPrefs.GetInt ("blueExtra") == 2) {
			BlueI.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("redExtra") == 2) {
			RedI.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("brownExtra") == 2) {
			BrownI.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("SilverExtra") == 2) {
			SilverI.SetActive (false);
		}
	}
	void Update () {
	
	}

	public void level1(){
		// Every button sound in this class plays only when SoundOnOff is 0.
		if(PlayerPrefs.GetInt("SoundOnOff")==0){button.Play ();}
		// level1 to level5 write 1 to 5 into levelCity, level6 to level10 into levelDesert, and
		// level11 to level15 into levelForest. None of them reset the other two area keys before
		// the "Game" scene loads.
		PlayerPrefs.SetInt ("levelCity", 1);
		Application.LoadLevel ("Game");
		  loadingCanvas.enabled = true;
	}
	public void level2(){
		if(PlayerPrefs.GetInt("SoundOnOff")==0){button.Play ();}
		PlayerPrefs.SetInt ("levelCity", 2);
		Application.LoadLevel ("Game");
		  loadingCanvas.enabled = true;
	}
	public void level3(){
		if(PlayerPrefs.GetInt("SoundOnOff")==0){button.Play ();}
		PlayerPrefs.SetInt ("levelCity", 3);
		Application.LoadLevel ("Game");
		  loadingCanvas.enabled = true;
	}
	public void level4(){
		if(PlayerPrefs.GetInt("SoundOnOff")==0){button.Play ();}
		PlayerPrefs.SetInt ("levelCity", 4);
		Application.LoadLevel ("Game");
		  loadingCanvas.enabled = true;
	}
	public void level5(){
		if(PlayerPrefs.GetInt("SoundOnOff")==0){button.Play ();}
		PlayerPrefs.SetInt ("levelCity", 5);
		Application.LoadLevel ("Game");
		  loadingCanvas.enabled = true;
	}
	public void level6(){
		if(PlayerPrefs.GetInt("SoundOnOff")==0){button.Play ();}
		// This is the first desert level. The value written here is what Start later compares
		// against lockDesert.
		PlayerPrefs.SetInt ("levelDesert", 1);
		Application.LoadLevel ("Game");
		  loadingCanvas.enabled = true;
	}
	public void level7(){
		if(PlayerPrefs.GetInt("SoundOnOff")==0){button.Play ();}
		PlayerPrefs.SetInt ("levelDesert", 2);
		Application.LoadLevel ("Game");
		  loadingCanvas.enabled = true;
	}
	public void level8(){
		if(PlayerPrefs.GetInt("SoundOnOff")==0){button.Play ();}
		PlayerPrefs.SetInt ("levelDesert", 3);
		Application.LoadLevel ("Game");
		  loadingCanvas.enabled = true;
	}
	public void level9(){
		if(PlayerPrefs.GetInt("SoundOnOff")==0){button.Play ();}
		PlayerPrefs.SetInt ("levelDesert", 4);
		Application.LoadLevel ("Game");
		  loadingCanvas.enabled = true;
	}
	public void level10(){
		if(PlayerPrefs.GetInt("SoundOnOff")==0){button.Play ();}
		PlayerPrefs.SetInt ("levelDesert", 5);
		Application.LoadLevel ("Game");
		  loadingCanvas.enabled = true;
	}
	public void level11(){
		if(PlayerPrefs.GetInt("SoundOnOff")==0){button.Play ();}
		// This is the first forest level. The value written here is what Start later compares
		// against lockForest.
		PlayerPrefs.SetInt ("levelForest", 1);
		Application.LoadLevel ("Game");
		  loadingCanvas.enabled = true;
	}   
	public void level12(){
		if(PlayerPrefs.GetInt("SoundOnOff")==0){button.Play ();}
		PlayerPrefs.SetInt ("levelForest", 2);
		Application.LoadLevel ("Game");
		  loadingCanvas.enabled = true;
	}
	public void level13(){
		if(PlayerPrefs.GetInt("SoundOnOff")==0){button.Play ();}
		PlayerPrefs.SetInt ("levelForest", 3);
		Application.LoadLevel ("Game");
		  loadingCanvas.enabled = true;
	}
	public void level14(){
		if(PlayerPrefs.GetInt("SoundOnOff")==0){button.Play ();}
		PlayerPrefs.SetInt ("levelForest", 4);
		Application.LoadLevel ("Game");
		  loadingCanvas.enabled = true;
	}
	public void level15(){
		if(PlayerPrefs.GetInt("SoundOnOff")==0){button.Play ();}
		PlayerPrefs.SetInt ("levelForest", 5);
		Application.LoadLevel ("Game");
		  loadingCanvas.enabled = true;
	}
	/// <summary>
	/// Setting all three area keys to 0 is the case Aim.Start checks for when it hides its arrow.
	/// The next Start in this class leaves every lock value unchanged, because 0 never exceeds it.
	/// </summary>
	public void FreeMode(){
		if(PlayerPrefs.GetInt("SoundOnOff")==0){button.Play ();}
		PlayerPrefs.SetInt ("levelCity", 0);
		PlayerPrefs.SetInt ("levelDesert", 0);
		PlayerPrefs.SetInt ("levelForest", 0);
		Application.LoadLevel ("Game");
		  loadingCanvas.enabled = true;
	}
	/// <summary>
	/// Saves code 1 and shows cwhite, which matches case 1 in ColorFunction, so the same car comes
	/// back on the next load. Adpan is closed only if it is open, and select is always shown.
	/// </summary>
	public void Blue(){
		if(PlayerPrefs.GetInt("SoundOnOff")==0){button.Play ();}
		cwhite.SetActive (true);
		Cblack.SetActive (false);
		csilver.SetActive (false);
		cred.SetActive (false);
		cblue.SetActive (false);
		PlayerPrefs.SetInt ("CarColor", 1);
		if(Adpan.activeInHierarchy){
			Adpan.SetActive (false);
		}
		select.SetActive (true);
	}
	/// <summary>
	/// Saves code 2, the same code ColorFunction falls back to when CarColor is unset.
	/// </summary>
	public void black(){
		if(PlayerPrefs.GetInt("SoundOnOff")==0){button.Play ();}
		cwhite.SetActive (false);
		Cblack.SetActive (true);
		csilver.SetActive (false);
		cred.SetActive (false);
		cblue.SetActive (false);
		PlayerPrefs.SetInt ("CarColor", 2);
		if(Adpan.activeInHierarchy){
			Adpan.SetActive (false);
		}
		select.SetActive (true);
	}
	/// <summary>
	/// Saves code 5 and shows cblue, which matches case 5 in ColorFunction.
	/// </summary>
	public void Brown(){
		if(PlayerPrefs.GetInt("SoundOnOff")==0){button.Play ();}
		cwhite.SetActive (false);
		Cblack.SetActive (false);
		csilver.SetActive (false);
		cred.SetActive (false);
		cblue.SetActive (true);
		PlayerPrefs.SetInt ("CarColor", 5);
		if(Adpan.activeInHierarchy){
			Adpan.SetActive (false);
		}
		select.SetActive (true);
	}
	/// <summary>
	/// Saves code 3, the code ColorFunction maps to cred.
	/// </summary>
	public void red(){
		if(PlayerPrefs.GetInt("SoundOnOff")==0){button.Play ();}
		cwhite.SetActive (false);
		Cblack.SetActive (false);
		csilver.SetActive (false);
		cred.SetActive (true);
		cblue.SetActive (false);
		PlayerPrefs.SetInt ("CarColor", 3);
		if(Adpan.activeInHierarchy){
			Adpan.SetActive (false);
		}
		select.SetActive (true);
	}
	/// <summary>
	/// Saves code 4, the code ColorFunction maps to csilver.
	/// </summary>
	public void Silver(){
		if(PlayerPrefs.GetInt("SoundOnOff")==0){button.Play ();}
		cwhite.SetActive (false);
		Cblack.SetActive (false);
		csilver.SetActive (true);
		cred.SetActive (false);
		cblue.SetActive (false);
		PlayerPrefs.SetInt ("CarColor", 4);
		if(Adpan.activeInHierarchy){
			Adpan.SetActive (false);
		}
		select.SetActive (true);
	}
	/// <summary>
	/// Shows the car the offer is for and sets its key to 1, opening Adpan and hiding select.
	/// CarColor is not changed, so the saved car returns on the next load.
	/// </summary>
	public void BlueExtra(){
		if(PlayerPrefs.GetInt("SoundOnOff")==0){button.Play ();}
		cwhite.SetActive (true);
		Cblack.SetActive (false);
		csilver.SetActive (false);
		cred.SetActive (false);
		cblue.SetActive (false);
		PlayerPrefs.SetInt ("blueExtra", 1);
		Adpan.SetActive (true);
		select.SetActive (false);
		// Every other offer key drops back to 0 unless it already holds 2. This leaves at most one
		// offer waiting at 1, while any key at 2 is never cleared.
		if (PlayerPrefs.GetInt ("redExtra") != 2) {
			PlayerPrefs.SetInt ("redExtra", 0);
		}
		if (PlayerPrefs.GetInt ("brownExtra") != 2) {
			PlayerPrefs.SetInt ("brownExtra", 0);
		}
		if (PlayerPrefs.GetInt ("SilverExtra") != 2) {
			PlayerPrefs.SetInt ("SilverExtra", 0);
		}
	}

	/// <summary>
	/// Previews cblue and marks brownExtra as the waiting offer, resetting the other keys by the
	/// same rule as BlueExtra.
	/// </summary>
	public void BrownExtra(){
		if(PlayerPrefs.GetInt("SoundOnOff")==0){button.Play ();}
		cwhite.SetActive (false);
		Cblack.SetActive (false);
		csilver.SetActive (false);
		cred.SetActive (false);
		cblue.SetActive (true);
		Adpan.SetActive (true);
		select.SetActive (false);
		PlayerPrefs.SetInt ("brownExtra", 1);
		if (PlayerPrefs.GetInt ("blueExtra") != 2) {
			PlayerPrefs.SetInt ("blueExtra", 0);
		}
		if (PlayerPrefs.GetInt ("redExtra") != 2) {
			PlayerPrefs.SetInt ("redExtra", 0);
		}
		if (PlayerPrefs.GetInt ("SilverExtra") != 2) {
			PlayerPrefs.SetInt ("SilverExtra", 0);
		}
	}

	/// <summary>
	/// Previews cred and marks redExtra as the waiting offer, resetting the other keys by the same
	/// rule as BlueExtra.
	/// </summary>
	public void redExtra(){
		if(PlayerPrefs.GetInt("SoundOnOff")==0){button.Play ();}
		cwhite.SetActive (false);
		Cblack.SetActive (false);
		csilver.SetActive (false);
		cred.SetActive (true);
		cblue.SetActive (false);
		Adpan.SetActive (true);
		select.SetActive (false);
		PlayerPrefs.SetInt ("redExtra", 1);
		if (PlayerPrefs.GetInt ("blueExtra") != 2) {
			PlayerPrefs.SetInt ("blueExtra", 0);
		}
		if (PlayerPrefs.GetInt ("brownExtra") != 2) {
			PlayerPrefs.SetInt ("brownExtra", 0);
		}
		if (PlayerPrefs.GetInt ("SilverExtra") != 2) {
			PlayerPrefs.SetInt ("SilverExtra", 0);
		}
	}
	/// <summary>
	/// Previews csilver and marks SilverExtra as the waiting offer, resetting the other keys by the
	/// same rule as BlueExtra.
	/// </summary>
	public void SilverExtra(){
		if(PlayerPrefs.GetInt("SoundOnOff")==0){button.Play ();}
		cwhite.SetActive (false);
		Cblack.SetActive (false);
		csilver.SetActive (true);
		cred.SetActive (false);
		cblue.SetActive (false);
		Adpan.SetActive (true);
		select.SetActive (false);
		PlayerPrefs.SetInt ("SilverExtra", 1);
		if (PlayerPrefs.GetInt ("blueExtra") != 2) {
			PlayerPrefs.SetInt ("blueExtra", 0);
		}
		if (PlayerPrefs.GetInt ("redExtra") != 2) {
			PlayerPrefs.SetInt ("redExtra", 0);
		}
		if (PlayerPrefs.GetInt ("brownExtra") != 2) {
			PlayerPrefs.SetInt ("brownExtra", 0);
		}
	}
	/// <summary>
	/// Opens a fixed link outside the app. The four methods below do the same thing and differ only
	/// in the link.
	/// </summary>
	public void SniperAssasin(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.sniper.swat.killer.shoot.free.apps");
	}
	public void ParkingPlay(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.classic.ultimate.car.parking.free.apps");
	}
	public void SniperShooting(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.sniper.shooter.heli.air.free.apps");
	}
	public void CounterStrike(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.sniper.assassin.killer.action.free.apps");
	}
	public void Prado(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.offroad.drive.extreme.race.free.apps");
	}
	/// <summary>
	/// Closes both panels, then moves the preview forward one step: black, white, red, silver,
	/// blue. The first active picture found decides the step, so if the blue picture or no picture
	/// is showing, nothing changes. Only pictures are switched, never the car objects or CarColor.
	/// </summary>
	public void left(){
		print ("left func");
		Adpan.SetActive (false);
		select.SetActive (false);
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
			if (Cblackpic.activeInHierarchy) {
				Cblackpic.SetActive (false);
				cwhitepic.SetActive (true);
				credpic.SetActive (false);
				csilverpic.SetActive (false);
				cbluepic.SetActive (false);
			}
			else if (cwhitepic.activeInHierarchy) {
				Cblackpic.SetActive (false);
				cwhitepic.SetActive (false);
				credpic.SetActive (true);
				csilverpic.SetActive (false);
				cbluepic.SetActive (false);
			}
			else if (credpic.activeInHierarchy) {
				Cblackpic.SetActive (false);
				cwhitepic.SetActive (false);
				credpic.SetActive (false);
				csilverpic.SetActive (true);
				cbluepic.SetActive (false);
			}
			else if (csilverpic.activeInHierarchy) {
				Cblackpic.SetActive (false);
				cwhitepic.SetActive (false);
				credpic.SetActive (false);
				csilverpic.SetActive (false);
				cbluepic.SetActive (true);
			}
	}
	/// <summary>
	/// Steps through the same pictures in reverse: blue, silver, red, white, black. With black or
	/// no picture showing nothing changes, so the two methods stop at opposite ends.
	/// </summary>
	public void Right(){
		print ("right func");
		Adpan.SetActive (false);
		select.SetActive (false);
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
			if (cwhitepic.activeInHierarchy) {
				Cblackpic.SetActive (true);
				cwhitepic.SetActive (false);
				credpic.SetActive (false);
				csilverpic.SetActive (false);
				cbluepic.SetActive (false);
			}
			else if (credpic.activeInHierarchy) {
				Cblackpic.SetActive (false);
				cwhitepic.SetActive (true);
				credpic.SetActive (false);
				csilverpic.SetActive (false);
				cbluepic.SetActive (false);
			}
			else if (csilverpic.activeInHierarchy) {
				Cblackpic.SetActive (false);
				cwhitepic.SetActive (false);
				credpic.SetActive (true);
				csilverpic.SetActive (false);
				cbluepic.SetActive (false);
			}
			else if (cbluepic.activeInHierarchy) {
				Cblackpic.SetActive (false);
				cwhitepic.SetActive (false);
				credpic.SetActive (false);
				csilverpic.SetActive (true);
				cbluepic.SetActive (false);
			}
		}
	}
