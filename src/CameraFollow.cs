/*
 * Drags the object named Main Camera along with this object once the camera is deadZone or more
 * away on a followed axis, then clamps it to exactly deadZone from the object. Small movements
 * inside the band leave the camera still.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour {
	
	/// <summary>
	/// Half-width of the band: with deadZone 2 and target x 10, the camera x can rest anywhere from
	/// 8 to 12 until it is pushed past an edge.
	/// </summary>
	public float deadZone;
	public bool followVertical;
	public bool followHorizontal = true;
	GameObject cam;
	
	// Use this for initialization
	void Start () {
		// Looked up once by name, so the scene must hold an object called Main Camera when this
		// starts.
		cam = GameObject.Find ("Main Camera");
	}
	
	// Update is called once per frame
	void Update () {
		if (followHorizontal == true) {
			// Derecha...
			if (cam.transform.position.x >= (transform.position.x + deadZone)) {
				cam.transform.position = new Vector3 (transform.position.x + deadZone, 
				                                      cam.transform.position.y, 
				                                      cam.transform.position.z);
			}
			// Izquierda...
			if (cam.transform.position.x <= (transform.position.x - deadZone)) {
				cam.transform.position = new Vector3 (transform.position.x - deadZone, 
				                                      cam.transform.position.y, 
				                                      cam.transform.position.z);
			}
		}
		
		// Off by default; the same clamping is applied to y.
		if (followVertical == true) {
			if (cam.transform.position.y >= (transform.position.y + deadZone)) {
				cam.transform.position = new Vector3 (cam.transform.position.x, 
				                                      transform.position.y + deadZone,
				                                      cam.transform.position.z);
			}
			if (cam.transform.position.y <= (transform.position.y - deadZone)) {
				cam.transform.position = new Vector3 (cam.transform.position.x, 
				                                      transform.position.y - deadZone,
				                                      cam.transform.position.z);
			}
		}
	}
}
