/*
 * Handles the magnet pickup. On a physical collision with the Player, it hides itself, the loose
 * magnet and its effect, then shows the next point and the copter's magnet.
 */
using UnityEngine;

public class magnet_script : MonoBehaviour {
	public GameObject myMagnet;
	public GameObject Magnet;
	public GameObject Effect;
	public GameObject nextPoint;
	// Use this for initialization
	void Start () {
	
	}

	    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Player")
            {
             gameObject.SetActive(false);
             Magnet.gameObject.SetActive(false);
             Effect.gameObject.SetActive(false);
             nextPoint.gameObject.SetActive(true);
             myMagnet.gameObject.SetActive(true);
            }
    }

	// Update is called once per frame
	void Update () {
	
	}
}
