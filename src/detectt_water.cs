using UnityEngine;

public class detectt_water : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// Only logs the name of each object whose particles hit here.
	/// </summary>
	void OnParticleCollision(GameObject other) {
		print(other.gameObject.name);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
