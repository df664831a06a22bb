/*
 * When the Magnet-tagged object enters, it hides this pickup, the ground car and the effect, then
 * shows the car hanging from the magnet and the next point.
 */
using UnityEngine;

public class magnet_car_pick : MonoBehaviour {
	public GameObject myMagnetCar;
	public GameObject Magnet;
	public GameObject Car;
	public GameObject Effect;
	public GameObject point;

	// Use this for initialization
	void Start () {
	
	}
	void OnTriggerEnter (Collider other)
	{
		if(other.gameObject.tag == "Magnet"){
			print (other.gameObject.tag);
			gameObject.SetActive(false);
			Car.gameObject.SetActive(false);
			Effect.gameObject.SetActive(false);
			myMagnetCar.gameObject.SetActive(true);
			point.gameObject.SetActive(true);
            
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
