// Each job of the stage screen, driven as the example does: open the stage, then press its buttons.
// Engine state is static, so the tests stay in one class and set what they read.
using UnityEngine;
using UnityEngine.SceneManagement;
using ChartboostSDK;
using Xunit;

public class UIScriptTests {
	/// <summary>
	/// Returns a stage already in play: opening freezes time behind the objective, and BtnOk closes
	/// it and sets timeScale back to 1, so later buttons act on a running stage.
	/// </summary>
	static UIScript Play (int buildIndex) {
		var ui = Example.Open (buildIndex);
		ui.BtnOk ();
		return ui;
	}

	[Fact]
	public void StageStartShowsItsObjectiveWithTimeFrozenUntilOk () {
		var ui = Example.Open (5);
		Assert.Equal ("You have to get rid of the jail. Kill all guards in your way.", ui.objectiveText.text);
		Assert.True (ui.objective.activeSelf);
		Assert.Equal (0, Time.timeScale);
		ui.BtnOk ();
		Assert.False (ui.objective.activeSelf);
		Assert.Equal (1, Time.timeScale);

		Assert.Equal ("Beat all the police men to complete the story !", Example.Open (12).objectiveText.text);
	}

	[Fact]
	public void WinOpensSuccessUnlocksAndScoresOnce () {
		// PlayerPrefs keeps its values for the whole run, so both keys get known values before the
		// win.
		PlayerPrefs.SetInt ("LockLevels", 0);
		PlayerPrefs.SetInt ("TotalScore", 100);
		var ui = Play (5);
		ui.Dia_Success ();
		// The second Dia_Success on the same screen changes nothing: the total rises from 100 only
		// once, by 200, and stage 5 sets LockLevels to 3.
		ui.Dia_Success ();
		Assert.True (ui.dia_success.activeSelf);
		Assert.False (ui.btn_pause.activeSelf);
		Assert.Equal (3, PlayerPrefs.GetInt ("LockLevels"));
		Assert.Equal (300, PlayerPrefs.GetInt ("TotalScore"));

		// An earlier stage keeps the later ones open
		Play (4).Dia_Success ();
		Assert.Equal (3, PlayerPrefs.GetInt ("LockLevels"));
		// A win on another stage adds another 200, so 300 becomes 500.
		Assert.Equal (500, PlayerPrefs.GetInt ("TotalScore"));
	}

	[Fact]
	public void WinCachesAnAdAndTheNextWinShowsIt () {
		// An earlier test's win may have left an ad ready, so it is used up first and this test
		// starts with none cached.
		if (Chartboost.hasInterstitial (CBLocation.Default)) Chartboost.showInterstitial (CBLocation.Default);
		Play (3).Dia_Success ();
		Assert.True (Chartboost.hasInterstitial (CBLocation.Default));
		// The next win shows the cached ad, and showing removes it, so none stays ready.
		Play (4).Dia_Success ();
		Assert.False (Chartboost.hasInterstitial (CBLocation.Default));
	}

	[Fact]
	public void FailOpensFailedDialogWithTimeFrozen () {
		var ui = Play (6);
		ui.Dia_Failed ();
		Assert.True (ui.dia_failed.activeSelf);
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void OnceWonOrLostFailAndPauseOpenNothing () {
		var lost = Play (6);
		lost.Dia_Failed ();
		lost.Btn_Paused ();
		Assert.False (lost.dia_pause.activeSelf);

		var won = Play (6);
		won.Dia_Success ();
		won.Dia_Failed ();
		won.Btn_Paused ();
		Assert.False (won.dia_failed.activeSelf);
		Assert.False (won.dia_pause.activeSelf);
		// A won stage keeps time running, and the later fail and pause calls do not freeze it.
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void PauseFreezesAndResumeCloses () {
		var ui = Play (7);
		ui.Btn_Paused ();
		Assert.True (ui.dia_pause.activeSelf);
		Assert.Equal (0, Time.timeScale);

		// While paused, fail opens nothing
		ui.Dia_Failed ();
		Assert.False (ui.dia_failed.activeSelf);

		ui.Btn_Resume ();
		Assert.False (ui.dia_pause.activeSelf);
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void NextLeavesToScene2AndRestartReplays () {
		var ui = Play (8);
		ui.Dia_Failed ();
		ui.Btn_Next ();
		// The loading coroutine runs to its end inside Btn_Next, so the loading screen, a full bar
		// and scene 2 are all in place right after the call.
		Assert.True (ui.loadingScreenBG.activeSelf);
		Assert.True (ui.progresBar.gameObject.activeSelf);
		Assert.Equal (1f, ui.progresBar.value);
		Assert.Equal (2, SceneManager.GetActiveScene ().buildIndex);
		Assert.Equal (1, Time.timeScale);

		// Restart replays the stage
		var lost = Play (8);
		lost.Dia_Failed ();
		lost.Btn_Restart ();
		// Restart makes build index 8 the active scene again.
		Assert.Equal (8, SceneManager.GetActiveScene ().buildIndex);
	}
}
