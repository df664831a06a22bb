using UnityEngine;

public class scrap_car_pick : MonoBehaviour {
	public GameObject myCar;
	public GameObject Effect;
	// Use this for initialization
	void Start () {
	
	}

	    /// <summary>
	    /// Touching the copter hides this scrap car and its effect, then shows myCar.
	    /// </summary>
	    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Player")
            {
				gameObject.SetActive(false);
				Effect.gameObject.SetActive(false);
				myCar.gameObject.SetActive(true);
            }
    }

	// Update is called once per frame
	void Update () {
	
	}
}
