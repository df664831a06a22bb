using UnityEngine;

public class fire_remove : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	void OnParticleCollision(GameObject other) {
		gameObject.SetActive(false);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
