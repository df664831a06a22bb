using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class button_active : MonoBehaviour {
    public Button btn;
    public GameObject copter;
    public GameObject[] box;
    public Canvas canvas;
    public int cur_index;
    public int total_index;
    public GameObject camera;
	// Use this for initialization
	void Start () 
	{
		
	}

    /// <summary>
    /// Freezes the copter, shows the drop button and extra camera, then deactivates this zone so it
    /// fires once.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {


        if (other.gameObject.tag == "Player")
        {

            copter.gameObject.GetComponent<Rigidbody>().isKinematic = true;
            btn.gameObject.SetActive(true);
            camera.gameObject.SetActive(true);
            gameObject.SetActive(false);
        }

    }

    IEnumerator Food_Btn()
    {

        yield return new WaitForSeconds(1);
        box[cur_index].gameObject.GetComponent<Rigidbody>().useGravity = true;
        cur_index++;

    }

    /// <summary>
    /// Each press shows and drops the next box; presses after the last box are ignored.
    /// </summary>
    public void Food_Btn1()
    {
        if (cur_index >= box.Length)
            return;
        box[cur_index].gameObject.SetActive(true);
        box[cur_index].gameObject.GetComponent<Rigidbody>().useGravity = true;
        cur_index++;
    }

    /// <summary>
    /// Completion is handled by panels_script on the canvas.
    /// </summary>
    public void Complete()
    {

        canvas.GetComponent<panels_script>().Level_Complete();




    }
    // Update is called once per frame
    void Update () 
	{
		
	}
}
