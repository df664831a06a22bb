/*
 * On collision with an object tagged Magnet, this car swaps itself out: it hides itself and the
 * effect object and shows myMagnetCar.
 */
using UnityEngine;

public class car_pick_script : MonoBehaviour {
    public GameObject myMagnetCar;
    public GameObject Effect;
	// Use this for initialization
	void Start () 
	{
		
	}

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Magnet")
        {
            print(collision.gameObject.tag);
            gameObject.SetActive(false);
            Effect.gameObject.SetActive(false);
            myMagnetCar.gameObject.SetActive(true);
        }
    }

    // Update is called once per frame
    void Update()
	{
		
	}
}
