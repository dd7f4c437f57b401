/*
 * Touch controller for a rigidbody player. The bottom third of the screen is split into a
 * left-move zone, a right-move zone and a jump zone, all read each frame in Update. A jump needs a
 * downward raycast to hit terrain close below. While jump is held higher up, FixedUpdate adds
 * upward propulsion, and falling below fallLimit reloads the current level.
 */
using UnityEngine;

public class PlayerControls : MonoBehaviour {
	
	public static int NSaltos;
	public float walkSpeed = 14.0f;
	public float jumpHeight = 8.0f;
	public float propulsion;
	public float fallLimit = -10;
	public AudioClip jumpSound;	
	
	RaycastHit hit;
	/// <summary>
	/// Seconds since the last jump sound, so holding jump replays it at most once every 0.25 s.
	/// </summary>
	float jumpCounter;
	
	// Update is called once per frame
	void Update () {
		
		jumpCounter += Time.deltaTime;
		
		if (Input.touchCount > 0) {
			
			foreach (Touch touch in Input.touches){
				// Left zone: with a 1000x900 screen, x below 200 and y below 300.
				if (touch.position.x < Screen.width / 5 && touch.position.y < Screen.height / 3)
				{
					// Reversing first zeroes x speed, then it grows by 48 units per second until
					// it passes walkSpeed.
					if (rigidbody.velocity.x > 0)
						rigidbody.velocity = new Vector3(0, rigidbody.velocity.y, rigidbody.velocity.z);
					if (rigidbody.velocity.x > -walkSpeed)
						rigidbody.velocity = new Vector3(rigidbody.velocity.x - 6*8 * Time.deltaTime, rigidbody.velocity.y, rigidbody.velocity.z);
				}
				// Right zone runs from one fifth to two fifths of the width, so touches between
				// two fifths and the middle move nothing.
				if (touch.position.x > Screen.width / 5 && touch.position.x < Screen.width / 5 * 2 && touch.position.y < Screen.height / 3)
				{
					if (rigidbody.velocity.x < 0)
						rigidbody.velocity = new Vector3(0, rigidbody.velocity.y, rigidbody.velocity.z);
					if (rigidbody.velocity.x < walkSpeed)
						rigidbody.velocity = new Vector3(rigidbody.velocity.x + 6*8 * Time.deltaTime, rigidbody.velocity.y, rigidbody.velocity.z);
					}
			}
		} else {
			// With no touches, horizontal motion stops at once and vertical speed is kept.
			rigidbody.velocity = new Vector3(0, rigidbody.velocity.y, rigidbody.velocity.z);
		}
		
		
		// Saltar //
		if (Input.touchCount > 0) {
			foreach (Touch touch in Input.touches) {
				if (touch.position.x > Screen.width / 2 && touch.position.y < Screen.height / 3) {
					
					// A lone jump touch also cancels horizontal motion.
					if (Input.touchCount == 1)
					rigidbody.velocity = new Vector3(0, rigidbody.velocity.y, rigidbody.velocity.z);
					
					// The ray starts 0.25 below the center. A terrain hit under 0.74 away counts
					// as grounded and sets the upward speed to jumpHeight each frame while the
					// touch is held.
					if (Physics.Raycast(transform.position - new Vector3(0, .25f, 0), new Vector3(0, -1, 0), out hit))	{
						if (hit.transform.tag == "terrain" && hit.distance < 0.74f) {
							rigidbody.velocity = new Vector3(rigidbody.velocity.x, jumpHeight, rigidbody.velocity.z);
							if (jumpCounter > 0.25f) {
								audio.PlayOneShot(jumpSound);
								jumpCounter = 0;
							}
						}
					}
				}
			}
		}
		
	
	if (transform.position.y < fallLimit)
	{
		Application.LoadLevel(Application.loadedLevelName);
	}	
	}
	
	void FixedUpdate () {
		
		
		if (Input.touchCount > 0) {
			foreach (Touch touch in Input.touches) {
				if (touch.position.x > Screen.width / 2 && touch.position.y < Screen.height / 3) {
					
					if (Input.touchCount == 1)
					rigidbody.velocity = new Vector3(0, rigidbody.velocity.y, rigidbody.velocity.z);
					
					if (Physics.Raycast(transform.position - new Vector3(0, .25f, 0), new Vector3(0, -1, 0), out hit)	) {
						// Beyond 0.74 above whatever the ray hits, holding jump keeps adding
						// propulsion as a force.
						if(hit.distance > 0.74f)
						rigidbody.AddForce(0, propulsion, 0);
					}
				}
			}
		}
		
		
	}
	
}
