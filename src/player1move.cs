using UnityEngine;

public class player1move : MonoBehaviour {



	public GUIText scoreval;
	private int scoreno;
	
	public Texture exittexture;
	
	private int s;
	
	private int maxscore;
	
	private Vector3 startp;
	

	public static Vector3 appearval;

	//## Swipe parameters ########################
	private Vector2 StartPos;	// Position where touche movement started
	// This defines how much movement constitutes a swipe
	// Given in pixels
	public float 	minMovement = 2f;
	public bool sendUpMessage = true;
	public bool sendDownMessage = true;
	public bool sendLeftMessage = true;		// Turn left if swiped leftwards
	public bool sendRightMessage = true;		// Turn right if swiped rightwards
	public int 	speed = 5;
	
	
	private int SwipeID = -1;	// Touch index for ignoring multitouch
	
	void Start () {






	}
	
	void OnSwipeLeft () {
		// Each swipe turns exactly 90 degrees, then shifts sideways along the new local x axis.
		transform.Rotate(Vector3.down, 90);
				transform.Translate (1.3f, 0f, 0f);
		
	}
	void OnSwipeRight () {
		transform.Rotate(Vector3.up, 90);
				// The shift differs from the left swipe's 1.3 units, so left and right turns end
				// up offset differently.
				transform.Translate (-0.7f, 0f, 0f);
		
	}
	void OnTriggerEnter (Collider Other)
	{

				// Any trigger contact ends the run directly, without the death message.
				Application.LoadLevel("end scene");
				
		
	}
	void Update () {

		// Forward speed is per frame, so at 60 frames per second the player moves 3 units per
		// second.
		transform.Translate (0, 0, 0.05f);
		// Score is one point per frame, so it grows faster at higher frame rates.
		scoreno += 1;
				
		
		scoreval.text = scoreno.ToString ();
				


				// Arrow keys turn without the sideways shift that swipes apply.
				if(Input.GetKeyDown(KeyCode.LeftArrow))
		{
			transform.Rotate(Vector3.down, 90);



		}
		if(Input.GetKeyDown(KeyCode.RightArrow))
		{
			transform.Rotate(Vector3.up, 90);



		}
	
		//## Swipe handling for mobile
		foreach (Touch  touch in Input.touches) {
			Vector2 TouchPos = touch.position;

			// Only accept the first touch
			if (touch.phase == TouchPhase.Began && SwipeID == -1) {
				// Save ID and position
				SwipeID = touch.fingerId;
				StartPos = TouchPos;
				
				// Tracked touch -> check length of movement
			} else if (touch.fingerId == SwipeID) {
				Vector2 pixelMove = TouchPos - StartPos;
			
				// A swipe fires once per touch, as soon as the finger moves more than minMovement
				// pixels, here only 2.
				if (touch.phase == TouchPhase.Moved && pixelMove.magnitude > minMovement) {
					// Swipe recognised -> reset ID so next touch can be read
					SwipeID = -1;
					
					// Only horizontal movement turns the player
					if (Mathf.Abs (pixelMove.x) > Mathf.Abs (pixelMove.y)) {	// Horizontal movement
						// A purely vertical or diagonal move of equal x and y does nothing, but
						// still consumes the touch.
						if (sendRightMessage && pixelMove.x > 0) {	// Right
							OnSwipeRight ();
						} else if (sendLeftMessage && pixelMove.x < 0) {	// Left
							OnSwipeLeft ();
						}
					}
					
				} else if (touch.phase == TouchPhase.Canceled || touch.phase == TouchPhase.Ended) {	// Touch ended or cancelled -> reset ID
					// Releasing the tracked finger frees tracking so the next new touch can start
					// a swipe.
					SwipeID = -1;
				}
				
			}
		}
	
		
		
		
	}
}
