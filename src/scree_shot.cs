using UnityEngine;
using ControlFreak2;

public class scree_shot : MonoBehaviour {

	// Use this for initialization
	public string name;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Pressing P saves a screenshot at ten times the screen resolution.
		if(CF2Input.GetKeyDown(KeyCode.P)){
			Application.CaptureScreenshot(name+".png",10);
		}
	}
}
