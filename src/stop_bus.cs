/*
 * Completes the level only if the Player enters while the spline cursor's Speed is exactly zero.
 * Complete runs 10 s later and G_Complete 4 s after that, so the level completes 14 s after entry.
 */
using UnityEngine;
using UnityEngine.UI;
using BansheeGz.BGSpline.Curve;

public class stop_bus : MonoBehaviour{

	// Use this for initialization
	public GameObject bgCurve;
	public Canvas canvas;
	void Start () {
	
	}
	void OnTriggerEnter (Collider other)
	{
		if(other.gameObject.tag == "Player"){
			print (other.gameObject.tag);
			if(bgCurve.gameObject.GetComponent<BGCurve>().GetComponent<BansheeGz.BGSpline.Components.BGCcCursorChangeLinear>().Speed==0f){
				Invoke("Complete",10f);
			}
			else{
				Debug.Log("Wait for bus arrival");
			}
		}
	}

	public void G_Complete(){
		canvas.gameObject.GetComponent<panels_script>().Level_Complete();
	}

	public void Complete(){

		Invoke("G_Complete",4f);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
