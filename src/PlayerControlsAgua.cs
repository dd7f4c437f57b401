/*
 * Touch controller for a rigidbody player with a left-move zone, a right-move zone and a jump zone
 * along the bottom third of the screen. Jumping only needs the downward ray to hit something at
 * any distance and of any tag, so the player can jump again in mid-air. While jump is held far
 * from the ground, FixedUpdate adds propulsion, and falling below fallLimit reloads the level.
 */
using UnityEngine;

public class PlayerControlsAgua : MonoBehaviour {
	
	public static int NSaltos;
	public float walkSpeed = 14.0f;
	public float jumpHeight = 8.0f;
	public float propulsion;
	public float fallLimit = -10;
	public AudioClip jumpSound;	
	
	RaycastHit hit;
	/// <summary>
	/// Seconds since the last jump sound, so the sound plays at most once every 0.25 s while jump
	/// is held.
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
				// Right zone: one fifth to two fifths of the width; between that and the middle,
				// touches do nothing.
				if (touch.position.x > Screen.width / 5 && touch.position.x < Screen.width / 5 * 2 && touch.position.y < Screen.height / 3)
				{
					if (rigidbody.velocity.x < 0)
						rigidbody.velocity = new Vector3(0, rigidbody.velocity.y, rigidbody.velocity.z);
					if (rigidbody.velocity.x < walkSpeed)
						rigidbody.velocity = new Vector3(rigidbody.velocity.x + 6*8 * Time.deltaTime, rigidbody.velocity.y, rigidbody.velocity.z);
					}
			}
		} else {
			// No touches stops horizontal motion at once and keeps vertical speed.
			rigidbody.velocity = new Vector3(0, rigidbody.velocity.y, rigidbody.velocity.z);
		}
		
		
		// Saltar //
		if (Input.touchCount > 0) {
			foreach (Touch touch in Input.touches) {
				if (touch.position.x > Screen.width / 2 && touch.position.y < Screen.height / 3) {
					
					if (Input.touchCount == 1)
					rigidbody.velocity = new Vector3(0, rigidbody.velocity.y, rigidbody.velocity.z);
					
					// Any hit below resets upward speed to jumpHeight, with no distance or tag
					// check.
					if (Physics.Raycast(transform.position - new Vector3(0, .25f, 0), new Vector3(0, -1, 0), out hit)	) {
						
							rigidbody.velocity = new Vector3(rigidbody.velocity.x, jumpHeight, rigidbody.velocity.z);
							if (jumpCounter > 0.25f) {
								audio.PlayOneShot(jumpSound);
								jumpCounter = 0;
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
						// Propulsion is added only when the hit is more than 0.74 below the ray's
						// start.
						if(hit.distance > 0.74f)
						rigidbody.AddForce(0, propulsion, 0);
					}
				}
			}
		}
		
		
	}
}
