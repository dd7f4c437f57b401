/*
 * Picks the renderer's main texture each frame from the rigidbody's velocity. Facing follows the
 * last clear horizontal direction, and near-stillness shows an idle frame. A vertical speed past 2
 * either way shows a jump-up or jump-down frame, and walking alternates two frames per direction
 * on a timer.
 */
using UnityEngine;

public class SpriteAnimator : MonoBehaviour {
	
	/// <summary>
	/// The counter grows by frameSpeed per second, so with 6 each walking frame lasts about 1/6 s
	/// and a two-frame cycle about 1/3 s.
	/// </summary>
	public int frameSpeed = 6;
	
	public Texture idleLeft;
	public Texture idleRight;
	public Texture left1;
	public Texture left2;
	public Texture right1;
	public Texture right2;
	public Texture jumpUpLeft;
	public Texture jumpDownLeft;
	public Texture jumpUpRight;
	public Texture jumpDownRight;	
	
	float counter;
	/// <summary>
	/// True means facing right; it changes only when x speed passes ±0.25, so stopping keeps the
	/// last facing.
	/// </summary>
	bool direction=true;
	
	// Update is called once per frame
	void Update(){
		counter += Time.deltaTime * frameSpeed;
		
		if (rigidbody.velocity.x > 0.25f && direction==false) {
			direction = true;
		}
		if (rigidbody.velocity.x < -0.25f && direction==true) {
			direction = false;
		}
		
        // Idle only when both x and y speed lie within ±0.25.
        if (rigidbody.velocity.x < 0.25f && rigidbody.velocity.x > -0.25f && rigidbody.velocity.y < 0.25f && rigidbody.velocity.y > -0.25f)
        {
            if (renderer.material.mainTexture != idleRight && (direction == true))
            {
                renderer.material.mainTexture = idleRight;
            }
            if (renderer.material.mainTexture != idleLeft && (direction == false))
            {
                renderer.material.mainTexture = idleLeft;
            }
        }
		// Past ±2 in y the jump frames are set; for y between 0.25 and 2 with little x speed, no
		// branch runs and the previous texture stays.
		if (rigidbody.velocity.y > 2) {
			if (direction == true && renderer.material.mainTexture != jumpUpRight) {
				renderer.material.mainTexture = jumpUpRight;
			}
			if (direction == false && renderer.material.mainTexture != jumpUpLeft) {
				renderer.material.mainTexture = jumpUpLeft;
			}
		}
		if (rigidbody.velocity.y < -2) {
			if (direction == true && renderer.material.mainTexture != jumpDownRight) {
				renderer.material.mainTexture = jumpDownRight;
			}
			if (direction == false && renderer.material.mainTexture != jumpDownLeft) {
				renderer.material.mainTexture = jumpDownLeft;
			}
		}
		if (rigidbody.velocity.x > 0.25f && rigidbody.velocity.y < 2 && rigidbody.velocity.y > -2){
		// Once counter passes 1 both checks pass, so right2 wins; after 2 the counter resets and
		// right1 shows again.
		if (counter > 0 && renderer.material.mainTexture != right1) {
			renderer.material.mainTexture = right1;
		}
		if (counter > 1 && renderer.material.mainTexture != right2) {
			renderer.material.mainTexture = right2;
		}
		if (counter > 2) {
			counter = 0;
		}
	}
		
        // Same timing as walking right, using left1 and left2.
        if (rigidbody.velocity.x < -0.25f && rigidbody.velocity.y < 2 && rigidbody.velocity.y > -2)
        {
            if (counter > 0 && renderer.material.mainTexture != left1)
            {
                renderer.material.mainTexture = left1;
            }
            if (counter > 1 && renderer.material.mainTexture != left2)
            {
                renderer.material.mainTexture = left2;
            }
            if (counter > 2)
            {
                counter = 0;
            }
        }
	}

}
