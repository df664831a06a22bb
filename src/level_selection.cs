/*
 * Drives the level-select menu. On load it shows a banner and an interstitial (AdMob if one is
 * available, otherwise Chartboost), then unlocks buttons up to the saved Level progress. Picking a
 * level or going back also tries an ad before loading.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using ChartboostSDK;
public class level_selection : MonoBehaviour {

	// Use this for initialization
	public GameObject[] btnns;
	void Start () {
		GameObject.FindGameObjectWithTag("Admob").GetComponent<AdmobAds>().ShowBanner();
		if(GameObject.FindGameObjectWithTag("Admob").GetComponent<AdmobAds>().IsInterstitialAvailable())
                {
                    GameObject.FindGameObjectWithTag("Admob").GetComponent<AdmobAds>().ShowInterstitial();
                }
                else
                {
                    
                    Chartboost.showInterstitial(CBLocation.locationFromName(Application.loadedLevelName));
                }
		int n = PlayerPrefs.GetInt("Level",0);
		Debug.Log(n);
		// Progress is capped at 9, so the loop touches btnns[0] to btnns[9] at most. A saved 12
		// unlocks ten buttons, and a saved 0 unlocks only the first.
		if(n>9){
			n=9;
		}
		for(int i =0;i<=n;i++){
			Debug.Log(i);
			btnns[i].gameObject.GetComponent<Button>().interactable=true;
		}
	}
	public void level_click(int level){
		Chartboost.showInterstitial(CBLocation.locationFromName(Application.loadedLevelName));
		Application.LoadLevel(level);
	}
	public void Back(){
		 // Unity Ads is tried first, then AdMob, then Chartboost; scene 2 loads afterwards
		 // whichever one showed.
		 if(Advertisement.IsReady()){
                    Advertisement.Show ();
                }
                else  if (!Advertisement.IsReady())
                {
                      if(GameObject.FindGameObjectWithTag("Admob").GetComponent<AdmobAds>().IsInterstitialAvailable())
                {
                    GameObject.FindGameObjectWithTag("Admob").GetComponent<AdmobAds>().ShowInterstitial();
                }
                else
                {
                    
                    Chartboost.showInterstitial(CBLocation.locationFromName(Application.loadedLevelName));
                }
                }
		Application.LoadLevel(2);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
