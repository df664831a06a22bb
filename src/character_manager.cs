using UnityEngine;

public class character_manager : MonoBehaviour {

	// Use this for initialization
	public GameObject[] copter;
	public int indexx;
	void Start () {

		// Reads the copter index saved by the picker; it is 0 when nothing has been saved yet.
		indexx = PlayerPrefs.GetInt("Player",0);
		copter[indexx].gameObject.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
