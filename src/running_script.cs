/*
 * Completes the level three seconds after a Box-tagged collider enters, but only while the
 * cylinder's button_active cur_index equals total_index; otherwise the entry is ignored.
 */
using UnityEngine;
using UnityEngine.UI;
public class running_script : MonoBehaviour {

	public GameObject cylinder;
	public Canvas canvas;
	void Start () {
		
	}
	void OnTriggerEnter (Collider other)
	{
		if((other.gameObject.tag == "Box")&&(cylinder.gameObject.GetComponent<button_active>().total_index==cylinder.gameObject.GetComponent<button_active>().cur_index)){
			print (other.gameObject.tag);
			Invoke("Complete",3f);
			
		}

	}

	public void Complete(){
		canvas.gameObject.GetComponent<panels_script>().Level_Complete();
	}
	// Update is called once per frame
	void Update () {
	
	}
}
