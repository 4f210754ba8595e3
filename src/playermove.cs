using UnityEngine;

[RequireComponent (typeof(AudioSource))]
public class playermove : MonoBehaviour {

	

	public GUIText scoreval;
	private int scoreno;

	public AudioClip collisound;
	
	public Texture exittexture;

	private int s;
		
		private int maxscore;
		
		private Vector3 startp;
		

		public static Vector3 appearval;

	//## Swipe parameters ########################
	private Vector2 StartPos;	// Position where touch movement started
					// This defines how much movement constitutes a swipe
					// Given in pixels
	public float 	minMovement = 20f;
		
	public bool sendUpMessage = true;
	public bool sendDownMessage = true;
	public bool sendLeftMessage = true;		// Turn left if swiped leftwards
	public bool sendRightMessage = true;		// Turn right if swiped rightwards
	public int 	speed = 5;
	
	
	private int SwipeID = -1;	// Touch index for ignoring multitouch

        void Start () {
		
        }
	void OnGUI (){
	
	}
	void OnSwipeLeft () {
		transform.Rotate(Vector3.down, 90);
		
	}
	void OnSwipeRight () {
		transform.Rotate(Vector3.up, 90);
		
	}

	void Update () {
		// The score counts this run's frames, so it starts over after a scene reload.
		scoreno += 1;
		scoreval.text = scoreno.ToString ();
		// The player runs along its local negative x axis, 0.05 units per frame.
		transform.Translate (-0.05f, 0f, 0f);
		
		
			if(Input.GetKey(KeyCode.UpArrow)) {
			// Holding Up adds 0.1, for 0.15 units per frame forward.
			transform.Translate(-0.1f, 0f, 0f);
		}
		if(Input.GetKeyDown(KeyCode.LeftArrow))
		{
			transform.Rotate(Vector3.down, 90);
			
		}
		if(Input.GetKeyDown(KeyCode.RightArrow))
		{
			transform.Rotate(Vector3.up, 90);
		}
		
		if(Input.GetKey(KeyCode.DownArrow))
		{
			// Holding Down adds 0.1 against the automatic 0.05, so the player moves backwards by
			// 0.05 per frame.
			transform.Translate(0.1f, 0f, 0f);
		}
		
		//## Swipe handling for mobile
		foreach (Touch  touch in Input.touches) {
      			Vector2 TouchPos = touch.position;
 
			// Only accept the first touch
			if (touch.phase == TouchPhase.Began && SwipeID == -1) {
				// Save ID and position
       				SwipeID = touch.fingerId;
       				// StartPos is kept only while this finger stays tracked.
       				StartPos = TouchPos;
 
 			// Tracked touch -> check length of movement
			} else if (touch.fingerId == SwipeID) {
       				Vector2 pixelMove = TouchPos - StartPos;
				
       				// With minMovement 20, a move of 15 pixels is ignored and one of 25 pixels
       				// turns the player.
       				if (touch.phase == TouchPhase.Moved && pixelMove.magnitude > minMovement) {
       					// Swipe recognised -> reset ID so next touch can be read
       					SwipeID = -1;
 
       					// Only horizontal movement turns the player
       					if (Mathf.Abs(pixelMove.x) > Mathf.Abs(pixelMove.y)) {	// Horizontal movement
       						// Turning applies no sideways shift here, unlike player1move.
       						if (sendRightMessage &&	pixelMove.x > 0) {	// Right
       							OnSwipeRight();	
       						} else if (sendLeftMessage && pixelMove.x < 0) {	// Left
       							OnSwipeLeft();
       						}
       					}
 
				} else if (touch.phase == TouchPhase.Canceled || touch.phase == TouchPhase.Ended) {	// Touch ended or cancelled -> reset ID
       					// Without this reset, a lifted finger that never swiped would block all
       					// further swipes.
       					SwipeID = -1;
				}
			}
		
		}

	}
}
