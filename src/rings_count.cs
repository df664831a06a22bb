using UnityEngine;

public class rings_count : MonoBehaviour {

	// Use this for initialization
	public int total_rings;
	public int current_rings;
	public GameObject point;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The point turns on once every ring is counted, and this is checked every frame.
		if(total_rings==current_rings){
			
			point.gameObject.SetActive(true);
		}
	}
}
