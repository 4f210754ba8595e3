using UnityEngine;

public class NewBehaviourScript : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Moves and turns only while a key is held, in fixed steps per frame, so speed depends on
		// the frame rate.
		if(Input.GetKey(KeyCode.UpArrow))
		{
			transform.Translate (Vector3.forward*0.2f);
			
		}
		if(Input.GetKey(KeyCode.RightArrow))
		{
			transform.Rotate(Vector3.up * 0.2f);
		}
		if(Input.GetKey(KeyCode.LeftArrow))
		{
			transform.Rotate(Vector3.down * 0.2f);
		}
	}
}
