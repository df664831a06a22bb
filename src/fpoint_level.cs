using UnityEngine;

public class fpoint_level : MonoBehaviour {

	// Use this for initialization
	public  Canvas canvas;
	void Start () {
	
	}

	/// <summary>
	/// Touching this point completes the level after a 2 second delay.
	/// </summary>
	void OnTriggerEnter (Collider other)
	{
		if(other.gameObject.tag == "Player"){
			print(other.gameObject.tag);
			Invoke("Complete",2f);
		}

	}
	public void Complete(){
		canvas.gameObject.GetComponent<panels_script>().Level_Complete();
	}
	// Update is called once per frame
	void Update () {
	
	}
}
