/*
 * Acts as the finish trigger. Two seconds after the Player enters, Complete completes the level
 * only if current_rings equals total_rings; otherwise nothing happens.
 */
using UnityEngine;

public class end_point : MonoBehaviour {

	public Canvas canvas;
	public GameObject copter;
	// Use this for initialization
	void Start () {
	
	}

	void OnTriggerEnter (Collider other)
	{
		if(other.gameObject.tag == "Player"){
			print (other.gameObject.tag);
			Invoke("Complete",2f);

		}

	}
	public void Complete(){

		if(copter.gameObject.GetComponent<rings_count>().total_rings==copter.gameObject.GetComponent<rings_count>().current_rings){
			canvas.gameObject.GetComponent<panels_script>().Level_Complete();
		}
	}

	// Update is called once per frame
	void Update () {

	}
}
