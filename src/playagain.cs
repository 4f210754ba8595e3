/*
 * Clicking this object loads the scene named "final pro", starting a new run.
 */
using UnityEngine;

public class playagain : MonoBehaviour {



	// Use this for initialization
	void Start () {
		
	}

	void OnMouseDown () {
		Application.LoadLevel ("final pro");
		Debug.Log ("got iy");


	}

	void Update () {
	}

}
