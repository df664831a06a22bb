/*
 * Acts as the landing trigger. When the Player enters, it shows the ladder and camera, makes the
 * copter's Rigidbody kinematic, starts the character's run and then disables itself, so it acts
 * once.
 */
using UnityEngine;

public class finish_scrpt : MonoBehaviour {

	public GameObject character;
	public GameObject copter;
	public float distance;
	public GameObject ladder;
	public Camera camera;
	public float speed = 1F;
	// Use this for initialization
	void Start () {
	
	}
	void OnTriggerEnter (Collider other)
	{
		if(other.gameObject.tag == "Player"){
			print (other.gameObject.tag);
			ladder.gameObject.SetActive(true);
			camera.gameObject.SetActive(true);
			copter.gameObject.GetComponent<Rigidbody>().isKinematic=true;
			character.gameObject.GetComponent<character_animation>().run_or_walk=true;
			gameObject.SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
