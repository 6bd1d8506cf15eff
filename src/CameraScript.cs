using UnityEngine;

public class CameraScript : MonoBehaviour {



	// Use this for initialization
	void Start () {
		
		//Sets the camera size to give a better view on mobile.

		Camera.main.orthographicSize = ((4.5f * Screen.height) / Screen.width);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
