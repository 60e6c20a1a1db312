/*
 * Runs one level's in-game UI: Start freezes time, picks the objective text by build index and
 * shows the objective panel, and BtnOk resumes time and sets isGameStart. That flag, with
 * isGameOver and isGamePuased, gates the success, failure and pause panels, so each opens only
 * while play is running, not paused and not over. Success can raise the saved LockLevels value and
 * adds score to TotalScore. Menu, restart, next and level buttons set time back to 1 and load a
 * scene through the async loader, which drives a progress bar.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

using UnityEngine.SceneManagement;
using ChartboostSDK;

public class UIScript : MonoBehaviour {

	public int score;
	public GameObject btn_pause, objective, dia_pause, dia_success, dia_failed;
	/// <summary>
	/// Static, so these belong to the class rather than one instance and keep their values across
	/// scene loads until Start resets them.
	/// </summary>
	public static bool isGameStart, isGameOver, isGamePuased;

	public Text objectiveText;
	private AsyncOperation ao;
	public GameObject loadingScreenBG;
	public Slider progresBar;



	void Start () {
		Time.timeScale = 0; // rasing time scale to 0 , this will ensure .. open objective alert ..and player can read it before game starts
		isGamePuased = false;
		isGameOver = false;
		isGameStart = false;
		loadingScreenBG.SetActive(false);
		// Every branch sets score to 200, so only the text depends on the build index; any index
		// not listed, including 2 or below, falls to the final text.
		if (SceneManager.GetActiveScene().buildIndex == 3) {
			objectiveText.text = "Climb stairs, kill the guard and unlock the door. Follow green marker in the map and Find your Friend.";
			score = 200;
		}
		else if (SceneManager.GetActiveScene().buildIndex == 4) {
			objectiveText.text = "Its time to fight with your Friend. Protect your Friend.";
			score = 200;
		}
		else if (SceneManager.GetActiveScene().buildIndex == 5) {
			objectiveText.text = "You have to get rid of the jail. Kill all guards in your way.";
			score = 200;
		}
		else if (SceneManager.GetActiveScene().buildIndex == 6){
			objectiveText.text = "Clear the area from police guards.";
				score = 200;
		}
		else if (SceneManager.GetActiveScene().buildIndex == 7) {
			objectiveText.text = "Beat all the guards with your friend.";
			score = 200;
		}
		else if (SceneManager.GetActiveScene().buildIndex == 8) {
			objectiveText.text = "You must beat all the police guards to run from this Prison. Use map to locate and kill guards";
			score = 200;
		}
		else if (SceneManager.GetActiveScene().buildIndex == 9) {
			objectiveText.text = "Use minimap and find all the police guards.";
			score = 200;
		}
		else if (SceneManager.GetActiveScene().buildIndex == 10) {
			objectiveText.text = "You and your friend must escape.";
			score = 200;
		}
		else if (SceneManager.GetActiveScene().buildIndex == 11) {
			objectiveText.text = "Beat all the police guards in front of you.";
			score = 200;
		}
		else{
			objectiveText.text = "Beat all the police men to complete the story !";
			score = 200;
		}
		objective.SetActive (true); //start objectives
	}

	public void Dia_Success(){
		// Unlocking another level
		if (PlayerPrefs.GetInt ("LockLevels") < SceneManager.GetActiveScene().buildIndex-2) {
			PlayerPrefs.SetInt ("LockLevels", SceneManager.GetActiveScene().buildIndex-2);
		}
		// preparing ads ( chartboost ) , when u win , and load next level. Make sure ads are downloaded in your dashbord also Add the chartboost manager in Empty Game Object
		if (Chartboost.hasInterstitial(CBLocation.Default))
		{
			Chartboost.showInterstitial(CBLocation.Default);
		}else
		{
			Chartboost.cacheInterstitial(CBLocation.Default);
		}

		//opening UIPanel : success , adding tp score
		if (!isGamePuased && !isGameOver && isGameStart) {
			btn_pause.SetActive (false);
			dia_success.SetActive (true);
			isGameOver = true;
			PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") + score);
		}

	}
	public void Dia_Failed(){
		// opening failed UIpanel , and time scale = 0 , so enemies and player will not move furthur
		if (!isGamePuased && !isGameOver && isGameStart) {
			Time.timeScale = 0;
			isGameOver = true;
			dia_failed.SetActive (true);
		}
	}

	public void Dia_Paused(){
		// Btn_Resume clears isGamePuased without this gate, so pausing only works again once the
		// pause flag is cleared.
		if (!isGamePuased && !isGameOver && isGameStart) {
			isGamePuased = true;
			Time.timeScale = 0;
			dia_pause.SetActive (true);
		}
	}
	public void Btn_MainMenu(){
		Time.timeScale = 1;
		LoadTheLevel (2);
	}
	public void Btn_Paused(){
		Dia_Paused ();
	}

	public void Btn_Restart(){
		Time.timeScale = 1;
		LoadTheLevel (SceneManager.GetActiveScene().buildIndex);
	}
	public void Btn_Resume(){
		isGamePuased = false;
		Time.timeScale = 1;
		dia_pause.SetActive (false);
	}
	public void Btn_Next(){
		
		Time.timeScale = 1;
		LoadTheLevel (2); // 2 is the level of Intermediate Screen (location screen)
	}

	public void BtnOk(){
		Time.timeScale = 1;
		objective.SetActive (false);
		isGameStart = true;
	}

	public void BtnLevels(){
		Time.timeScale = 1;
		LoadTheLevel (2);
	}

	/// <summary>
	/// The coroutine runs on this MonoBehaviour and updates the bar each frame until the new scene
	/// replaces this one.
	/// </summary>
	public void LoadTheLevel(int buildIndex){
		//sort of a start up Loader
		loadingScreenBG.SetActive(true);
		progresBar.gameObject.SetActive (true);
		StartCoroutine(LoadLevelWithRealProgressBar(buildIndex));
	}
	IEnumerator LoadLevelWithRealProgressBar(int buildIndex)
	{
		ao = SceneManager.LoadSceneAsync (buildIndex);
		ao.allowSceneActivation = true;

		while (!ao.isDone) {
			progresBar.value = ao.progress;
			// Unity's async load reports progress up to 0.9 before activation, so this exact match
			// snaps the bar to full at that point.
			if (ao.progress == 0.9f) {
				progresBar.value = 1f;

			}
			yield return null;
		}

	}
}
