/*
 * When the Player enters, it disables itself, shows the camera and rope, and makes the copter's
 * Rigidbody kinematic. It swaps the character's Animator controller to anim1 before setting
 * run_or_walk.
 */
using UnityEngine;
using UnityEngine.UI;
public class rope_script : MonoBehaviour {

	// Use this for initialization
	public GameObject character;
	public GameObject copter;
	public GameObject rope;
	public Camera camera;
	public RuntimeAnimatorController anim1;


	// Use this for initialization
	void Start () {
	
	}
		void OnTriggerEnter (Collider other)
	{
		if(other.gameObject.tag == "Player"){
			print (other.gameObject.tag);
			gameObject.SetActive(false);
			camera.gameObject.SetActive(true);

			rope.gameObject.SetActive(true);
			copter.gameObject.GetComponent<Rigidbody>().isKinematic=true;
			character.gameObject.GetComponent<Animator>().runtimeAnimatorController = anim1;
			character.gameObject.GetComponent<character_animation>().run_or_walk=true;
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
