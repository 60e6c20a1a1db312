// Does the engine's part for UIScript: a number opens that stage's scene and starts its screen,
// any other line calls that public method of UIScript, as the stage's buttons do.
using System;
using System.Reflection;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using ChartboostSDK;

public static class Example {
	// A new stage's screen, given its objects as in the editor, and started as the engine does
	public static UIScript Open (int buildIndex) {
		SceneManager.LoadScene (buildIndex);
		var ui = new UIScript {
			btn_pause = new GameObject (), objective = new GameObject (), dia_pause = new GameObject (),
			dia_success = new GameObject (), dia_failed = new GameObject (), loadingScreenBG = new GameObject (),
			objectiveText = new Text (), progresBar = new Slider (),
		};
		ui.btn_pause.SetActive (true);
		typeof (UIScript).GetMethod ("Start", BindingFlags.NonPublic | BindingFlags.Instance).Invoke (ui, null);
		return ui;
	}

	public static void Main () {
		UIScript ui = null;
		string line;
		while ((line = Console.ReadLine ()) != null) {
			line = line.Trim ();
			if (int.TryParse (line, out int buildIndex))
				ui = Open (buildIndex);
			else
				typeof (UIScript).GetMethod (line).Invoke (ui, null);

			var active = new List<string> ();
			if (ui.objective.activeSelf) active.Add ("objective");
			if (ui.dia_pause.activeSelf) active.Add ("pause dialog");
			if (ui.dia_success.activeSelf) active.Add ("success dialog");
			if (ui.dia_failed.activeSelf) active.Add ("failed dialog");
			if (ui.btn_pause.activeSelf) active.Add ("pause button");
			if (ui.loadingScreenBG.activeSelf) active.Add ("loading screen");
			Console.WriteLine ("scene {0} | timeScale {1} | objective \"{2}\" | active: {3} | bar {4} | LockLevels {5} | TotalScore {6} | ad ready: {7}",
				SceneManager.GetActiveScene ().buildIndex, Time.timeScale, ui.objectiveText.text, string.Join (", ", active),
				ui.progresBar.value, PlayerPrefs.GetInt ("LockLevels"), PlayerPrefs.GetInt ("TotalScore"),
				Chartboost.hasInterstitial (CBLocation.Default) ? "yes" : "no");
		}
	}
}
