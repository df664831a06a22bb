/*
 * Controls the level's UI and flow. Each level starts paused behind the objective panel, and
 * Update runs a countdown. Other scripts call Level_Complete or GameOver, which freeze
 * Time.timeScale and show their panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using ChartboostSDK;

public class panels_script : MonoBehaviour {

	// Use this for initialization
	public GameObject pause;
	public GameObject levelComplete_panel;
	public GameObject gameOver_panel;
	public GameObject objective_panel;
	public GameObject pause_panel;
	public UnityEngine.UI.Text timer_text;
	public GameObject Copter;

	public float timeLeft = 70.0f;
	public bool is_alive = true;
	void Start () {

		// Time stays frozen until OK is pressed. Time.deltaTime is zero meanwhile, so the
		// countdown in Update waits too.
		Time.timeScale=0;
		objective_panel.gameObject.SetActive(true);
		pause.gameObject.SetActive(true);
	}
	public void Restart(){
		Time.timeScale=1.0f;
		Chartboost.showInterstitial(CBLocation.locationFromName(SceneManager.GetActiveScene().name));
		Application.LoadLevel(Application.loadedLevel);
	}
	public void Pause(){
		Time.timeScale=0.0f;

	Chartboost.showInterstitial(CBLocation.locationFromName(SceneManager.GetActiveScene().name));
		pause_panel.gameObject.SetActive(true);
		pause.gameObject.SetActive(false);
	}

	public void NextLevel(){
		Application.LoadLevel(Application.loadedLevel+1);
		Time.timeScale=1.0f;
	}
	public void MainMenu(){
		Application.LoadLevel(1);
		
	}
	public void Level_Complete(){

		Time.timeScale=0.0f;
		levelComplete_panel.gameObject.SetActive(true);
		// Subtracting 3 turns the build index into a level number. With index 5, count_Scene is 2,
		// so a saved 2 becomes 3, while a saved 4 stays unchanged.
		int count_Scene = Application.loadedLevel-3;

		int n = PlayerPrefs.GetInt("Level",0);
		if(n<=count_Scene){
			PlayerPrefs.SetInt("Level",PlayerPrefs.GetInt("Level",0)+1);
		}
	}
	public void GameOver(){
		Time.timeScale=0.0f;		
		gameOver_panel.gameObject.SetActive(true);
		pause.gameObject.SetActive(false);
	}
	public void Exit(){
		Application.Quit();
	}
	public void OK(){
		Time.timeScale=1.0f;
		objective_panel.gameObject.SetActive(false);
		pause.gameObject.SetActive(true);
	}
	public void Resume(){
		Time.timeScale=1.0f;
		pause_panel.gameObject.SetActive(false);
		pause.gameObject.SetActive(true);
	}
	// Update is called once per frame
	void Update () {
		// When time runs out, the game-over panel is shown and time freezes. With timeScale at 0,
		// timeLeft stops falling from then on.
		timeLeft -= Time.deltaTime;
        if( timeLeft < 0 )
        {
			gameOver_panel.gameObject.SetActive(true);
			Time.timeScale=0.0f;
		}	
        timer_text.text = timeLeft.ToString("##");
	}
}
