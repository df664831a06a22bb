using UnityEngine;

public class fire_extingushier : MonoBehaviour {

	// Use this for initialization
	public GameObject fire_particle;
	public Canvas canvas;
	void Start () {
	
	}
	void OnParticleCollision(GameObject other) {
		print(other.gameObject.name);
		// Each particle hit schedules another Complete 5 seconds later, so the steps repeat once
		// per hit.
		Invoke("Complete",5);
    }

	public void Complete(){
		// Each call lowers emission by 10; once it reaches zero the fire hides 3 s later, and a
		// later call completes the level.
		if(fire_particle.gameObject.GetComponent<ParticleSystem>().emissionRate>0){
			fire_particle.gameObject.GetComponent<ParticleSystem>().emissionRate-=10;
			if(fire_particle.gameObject.GetComponent<ParticleSystem>().emissionRate<=0)
				Invoke("fire_extinguish",3f);
		}
		else{
			canvas.gameObject.GetComponent<panels_script>().Level_Complete();
		}
	}
	public void fire_extinguish(){
		fire_particle.gameObject.SetActive(false);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
