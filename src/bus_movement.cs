/*
 * A Player entering this trigger hides the trigger, shows the end point, and four seconds later
 * starts the bus along its spline.
 */
using UnityEngine;
using BansheeGz.BGSpline.Curve;
using BansheeGz.BGSpline.Components;

public class bus_movement : MonoBehaviour
{
    public GameObject bgCurve;
    public GameObject end_point;
    // Use this for initialization
    void Start()
    {

    }

    void OnTriggerEnter(Collider other)
    {


        if (other.gameObject.tag == "Player")
        {

            gameObject.SetActive(false);
            Invoke("Move_Bus", 4);
            end_point.gameObject.SetActive(true);
        }

    }


    public void Move_Bus()
    {
        // The linear cursor component is looked up on the curve's GameObject; setting Speed to 15
        // makes it advance along the curve.
        bgCurve.gameObject.GetComponent<BGCurve>().GetComponent<BGCcCursorChangeLinear>().Speed = 15;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
