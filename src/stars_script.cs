/*
 * Acts as a collectible star. It spins 70 degrees per second about local z, and a Player entering
 * it increments the copter's stars_count, plays the effect and destroys the star.
 */
using UnityEngine;


public class stars_script : MonoBehaviour {

	// Use this for initialization
	public GameObject copter;
	public GameObject effect;
	void Start () {
	
	}

	void OnTriggerEnter (Collider other)
	{
		if(other.gameObject.tag == "Player"){
			print (other.gameObject.tag);
			Count_Stars();
			effect.gameObject.SetActive(true);
			effect.gameObject.GetComponent<ParticleSystem>().Play();
			Destroy(gameObject);
		}

	}

	public void Count_Stars(){
		copter.gameObject.GetComponent<stars_count>().current_stars++;
	}

	// Update is called once per frame
	void Update () {
		
		transform.Rotate(new Vector3(0f, 0f, 70f) * Time.deltaTime);
	}
}
