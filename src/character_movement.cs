/*
 * Handles the character reaching the copter. When a Man-tagged collider enters, it stops the
 * character's run, parents the character to the copter and hides it, turns off the extra camera
 * and the ladder, and gives the copter back to physics.
 */
using UnityEngine;

public class character_movement : MonoBehaviour {

	// Use this for initialization
	public GameObject character;
	public GameObject copter;
	public GameObject ladder_or_rope;
	public GameObject POINT;
	public Camera camera;

	void Start () {

	}
		void OnTriggerEnter (Collider other)
	{
		print(other.gameObject.tag);
		if(other.gameObject.tag == "Man"){
			print (other.gameObject.tag);

			character.gameObject.GetComponent<character_animation>().run_or_walk = false;
			character.transform.parent = copter.transform;
			character.gameObject.SetActive(false);
			camera.gameObject.SetActive(false);
			copter.gameObject.GetComponent<Rigidbody>().isKinematic=false;
			ladder_or_rope.gameObject.SetActive(false);
			// POINT is shown only if the star counts match at this exact moment.
			if(copter.gameObject.GetComponent<stars_count>().total_stars==copter.gameObject.GetComponent<stars_count>().current_stars){

				POINT.gameObject.SetActive(true);
			}
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
