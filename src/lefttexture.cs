/*
 * Clicking turns target 90 degrees left, then moves it 1.3 along its new local x.
 */
using UnityEngine;

public class lefttexture : MonoBehaviour {
	
	public Transform target;
	
	// Use this for initialization
	void Start () {
	
	}
		
	void OnMouseDown () {
			target.Rotate(Vector3.down, 90);
			target.Translate (1.3f, 0f, 0f);
	}


	void Update () {
	}
}
