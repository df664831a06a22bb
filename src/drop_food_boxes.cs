using UnityEngine;
using UnityEngine.UI;
public class drop_food_boxes : MonoBehaviour {
	public  Button food_btn;
	public int tot_boxes;
	public int curr_boxes;
	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// Reaching the zone only reveals the food button and leaves the box counts untouched.
	/// </summary>
	void OnTriggerEnter (Collider other)
	{
		if(other.gameObject.tag == "Player"){
			print (other.gameObject.tag);
			food_btn.gameObject.SetActive(true);
		}
	}

	// Update is called once per frame
	void Update () {

	}
}
