/*
 * Fades fontFace's material in from transparent and back out, then destroys this object.
 */
using UnityEngine;

public class FadingText : MonoBehaviour {
	
	public Font fontFace;
	
	float counter;

	// Use this for initialization
	void Start () {
		Color color = fontFace.material.color;
		color.a = 0;
		fontFace.material.color = color;
	}
	
	// Update is called once per frame
	void Update () {
		
		counter += Time.deltaTime;
		
		// Between 0.5 and 2.5 seconds alpha rises by half the frame time, which takes two seconds
		// to reach 1.
		if(counter > 0.5f && counter < 2.5f)
			if(fontFace.material.color.a < 1) {
				Color fadeIn = fontFace.material.color;
				fadeIn.a += (Time.deltaTime / 2);
				fontFace.material.color = fadeIn;
			}
				
		// After 2.5 seconds alpha falls at the same rate, reaching 0 about two seconds later.
		if (counter > 2.5f) {
			Color fadeOut = fontFace.material.color;
			fadeOut.a -= (Time.deltaTime / 2);
			fontFace.material.color = fadeOut;
			if (fontFace.material.color.a <= 0.0f) {
				Destroy(this.gameObject);
			}
		}		
	}
}
