/*
 * Loads the scene "final pro" on any frame the primary mouse button is down.
 */
using UnityEngine;

[System.Serializable]
public class firsttosecond : MonoBehaviour {
	public virtual void Start () {
	}

	public virtual void Update () {
		if (Input.GetMouseButton(0)) {
			Application.LoadLevel("final pro");
		}
	}
} // class firsttosecond
