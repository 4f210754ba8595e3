/*
 * Clicking turns target 90 degrees right, then moves it -0.7 along its new local x.
 */
using UnityEngine;

public class texturecode : MonoBehaviour {
		
		public Transform target;
				
		// Use this for initialization
		void Start () {
				
		}
		
		void OnMouseDown () {
				target.Rotate(Vector3.up, 90);
				target.Translate (-0.7f, 0f, 0f);
		}
							
		void Update () {
		}
		

}
