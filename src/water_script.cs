using UnityEngine;

public class water_script : MonoBehaviour {
	public Canvas canvas;
	// Use this for initialization
	void Start () {
	
	}

	    /// <summary>
	    /// The copter hitting water ends the game at once.
	    /// </summary>
	    void OnCollisionEnter(Collision collision)
    {
		if(collision.gameObject.tag=="Player"){
			print(collision.gameObject.tag);
			canvas.gameObject.GetComponent<panels_script>().GameOver();
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
