/*
 * Ends the run on collision or while A is held: it stops playermove on go, shows the death text
 * and enables afterdeath.
 */
using UnityEngine;

public class disablecontrol : MonoBehaviour {

		public GameObject go;
		public GUIText deathtext;
		// Use this for initialization
		void Start () {
				// Stays off until death, since afterdeath loads the end scene on any click.
				go.GetComponent<afterdeath>().enabled = false;
		}

		void OnCollisionEnter (Collision collision) {
				Debug.Log ("hit");
				go.GetComponent<playermove>().enabled = false;
				deathtext.text = "You died TAP to Continue";
				go.GetComponent<afterdeath>().enabled = true;
		}
		void OnTriggerEnter () {

		}
		// Update is called once per frame
		void Update () {
				if(Input.GetKey(KeyCode.A)) {
						go.GetComponent<playermove>().enabled = false;
						deathtext.text = "You died TAP to Continue";
						go.GetComponent<afterdeath>().enabled = true;
				}
		}
}
