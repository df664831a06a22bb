/*
 * When the Player enters, it disables itself, makes the copter's Rigidbody kinematic, and turns on
 * the water stream and its camera.
 */
using UnityEngine;

public class water_throw : MonoBehaviour {
	public GameObject water_stream;
	public Camera myCamera;
	public GameObject copter;

	void Start () {
	
	}

	void OnTriggerEnter (Collider other)
	{
		if(other.gameObject.tag == "Player"){
			print (other.gameObject.tag);
			gameObject.SetActive(false);
			copter.gameObject.GetComponent<Rigidbody>().isKinematic=true;
			water_stream.gameObject.SetActive(true);
			myCamera.gameObject.SetActive(true);
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
