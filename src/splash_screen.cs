/*
 * Runs the splash screen as a coroutine. The image starts transparent, fades in over 1.5 s, fades
 * out over 2.5 s, then loads the loadLevel scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class splash_screen : MonoBehaviour {

	// Use this for initialization
	public Image splashImage;
	public int loadLevel;
	
	IEnumerator Start () {
		
		splashImage.canvasRenderer.SetAlpha(0.0f);
		FadeIN();
		// This 2.5 s wait covers the 1.5 s fade-in plus a 1 s hold at full opacity.
		yield return new WaitForSeconds(2.5f);
		FadeOUT();
		yield return new WaitForSeconds(2.5f);
		SceneManager.LoadScene(loadLevel);
	}
	void FadeIN()
	{
		splashImage.CrossFadeAlpha(1.0f, 1.5f, false);
	}

	void FadeOUT()
	{
		splashImage.CrossFadeAlpha(0.0f, 2.5f, false);
	}
	public void MainMenu(){
	
		Application.LoadLevel(1);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
