using UnityEngine;

public class stars_count : MonoBehaviour {

	// Use this for initialization
	public int total_stars;
	public int current_stars;
	public GameObject point;
	public bool is_start = true;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// is_start makes the point appear only the first time the star counts match.
		if((total_stars==current_stars)&&(is_start)){
			point.gameObject.SetActive(true);
			is_start=false;
		}
	}
}
