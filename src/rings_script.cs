/*
 * Acts as a collectible ring. Update spins it 60 degrees per second about local z, and a Player
 * entering it bumps the copter's rings_count, plays the effect and destroys the ring.
 */
using UnityEngine;

public class rings_script : MonoBehaviour {

	// Use this for initialization
	public GameObject copter;
	public GameObject effect;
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
		
		transform.Rotate(new Vector3(0f, 0f, 60f) * Time.deltaTime);
	}
}
