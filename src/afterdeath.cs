using UnityEngine;

public class afterdeath : MonoBehaviour {
		
		public GameObject go;
		
		// Use this for initialization
		void Start () {
		
		}
		
		// Update is called once per frame
		void Update () {
				// Keeps spinning every frame once enabled after a crash.
				transform.Rotate (0, 1, 1);
				if (Input.GetMouseButton (0)) {
						// Loads the end scene while the mouse button or a tap is held.
						Application.LoadLevel ("end scene");
				}
		}
}
