/*
 * Runs the copter picker. Next and Previous hide the shown model and show its neighbour, and
 * Update spins the one that is shown. Go saves the index under Player, which is the key the
 * gameplay scene reads back.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
public class character_selection : MonoBehaviour {

	// Use this for initialization
	public GameObject[] copter;
	public int total_index;
	void Start () {
		copter[0].gameObject.SetActive(true);
	}

	public void Next(){
		// The wrap bounds are fixed at 0 and 4, so copter needs at least five entries. For
		// example, Next from 4 goes to 0, and Previous from 0 goes to 4.
		if(total_index ==4){
			copter[total_index].gameObject.SetActive(false);
			total_index=0;
			copter[total_index].gameObject.SetActive(true);

		}
		else{
			
			copter[total_index].gameObject.SetActive(false);

			total_index++;
			copter[total_index-1].gameObject.SetActive(false);
			copter[total_index].gameObject.SetActive(true);
		}
	}

	public void Previous(){
		if(total_index ==0){
			copter[total_index].gameObject.SetActive(false);
			total_index=4;
			copter[total_index].gameObject.SetActive(true);
		}
		else{
			copter[total_index].gameObject.SetActive(false);
			total_index--;
			copter[total_index].gameObject.SetActive(true);
		}
	}

	public void Go(){
		PlayerPrefs.SetInt("Player",total_index);
		Application.LoadLevel(3);
	}

	public void Back(){

		Application.LoadLevel(1);

	}
	// Update is called once per frame
	void Update () {
		copter[total_index].transform.Rotate(new Vector3(0f, 20f, 0f) * Time.deltaTime);

	}
}
