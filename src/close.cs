/*
 * Quits the application when this object's collider is clicked or tapped.
 */
using UnityEngine;

public class close : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () {
	
	}
	
        void OnMouseDown ()
        {
                Application.Quit ();
        }

	void Update () {
		
	}
}
