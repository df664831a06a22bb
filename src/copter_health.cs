/*
 * Tracks copter health. Each Enemy collision subtracts damage_health, a Car collision calls
 * GameOver at once, and Update shows the value and calls GameOver whenever health is zero or
 * below.
 */
using UnityEngine;
using UnityEngine.UI;
public class copter_health : MonoBehaviour {

	// Use this for initialization
	public int cop_health;
	public int damage_health;
	public Text tot_health;
	public Canvas canvas;
	void Start () {
	
	}

	    void OnCollisionEnter(Collision collision)
    {
        if(collision.gameObject.tag=="Enemy"){
			print(collision.gameObject.tag);
			cop_health-=damage_health;
		}
        if(collision.gameObject.tag=="Car"){
			canvas.gameObject.GetComponent<panels_script>().GameOver();
		}
	}
	// Update is called once per frame
	void Update () {

		tot_health.text =  cop_health.ToString("###");
		if(cop_health<=0){
			canvas.gameObject.GetComponent<panels_script>().GameOver();
		}
	}

}
