/*
 * Sets this object's GUITexture inset once in Awake, picking a square size from the screen width.
 */
using UnityEngine;

public class AdjustingWidthAndHeight : MonoBehaviour {


	// Use this for initialization
	void Awake () {

			
				
		// The width bands break at 800, 900 and 1480 pixels, so a 1024-pixel-wide screen gets a
		// 100 by 100 inset.
		if(Screen.width < 800) {
			guiTexture.pixelInset = new Rect(10.0f,10.0f,50.0f,50.0f);				
		}
		
		else if(Screen.width <=900) {
			guiTexture.pixelInset = new Rect(10.0f,10.0f,75.0f,75.0f);
		}
		
		else if(Screen.width<=1480){
			guiTexture.pixelInset = new Rect(10.0f,10.0f,100.0f,100.0f);
		}
		
		else  {
			guiTexture.pixelInset = new Rect(10.0f,10.0f,150.0f,150.0f);
		}
	}
}
