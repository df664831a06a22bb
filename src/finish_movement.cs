using UnityEngine;

public class finish_movement : MonoBehaviour {

	// Use this for initialization
	public GameObject rope;
	public Camera camera;
	void Start () {
	
	}
		/// <summary>
		/// The man reaching this trigger ends the rope scene by hiding the rope and its camera.
		/// </summary>
		void OnTriggerEnter (Collider other)
	{
		print(other.gameObject.tag);
		if(other.gameObject.tag == "Man"){
			print (other.gameObject.tag);

			rope.gameObject.SetActive(false);
			camera.gameObject.SetActive(false);

		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
