/*
 * Acts as a checkpoint ring. When a Player-tagged collider enters, it adds one to the copter's
 * rings_count, plays the effect, then destroys itself so it is counted only once.
 */
using UnityEngine;

public class checkpoint_script : MonoBehaviour {
	public GameObject copter;
	public GameObject effect;
	public GameObject point;
	// Use this for initialization
	void Start () {
	
	}
	void OnTriggerEnter (Collider other)
	{
		if(other.gameObject.tag == "Player"){
			print (other.gameObject.tag);
			Count_Rings();
			effect.gameObject.SetActive(true);
			effect.gameObject.GetComponent<ParticleSystem>().Play();
			Destroy(gameObject);
		}

	}

	public void Count_Rings(){
		copter.gameObject.GetComponent<rings_count>().current_rings++;
	}
	// Update is called once per frame
	void Update () {
	

	}
}
