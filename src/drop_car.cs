/*
 * When the Player enters, it hides the carried car, shows the dropped car, hides the effect, and
 * calls the canvas's Level_Complete five seconds later.
 */
using UnityEngine;

public class drop_car : MonoBehaviour {
	public GameObject myCar;
	public GameObject Car;
	public Canvas canvas;
	public GameObject Effect;
	// Use this for initialization
	void Start () {
	
	}

	void OnTriggerEnter (Collider other)
	{
		if(other.gameObject.tag == "Player"){
			print (other.gameObject.tag);
            myCar.gameObject.SetActive(false);
            Car.gameObject.SetActive(true);
			Effect.gameObject.SetActive(false);
			Invoke("Complete",5f);
		}
	}
	void Complete(){
		canvas.gameObject.GetComponent<panels_script>().Level_Complete();
	}

	// Update is called once per frame
	void Update () {
	
	}
}
