/*
 * Sizes this object's GUITexture to a width tier, then moves its viewport position into the pixel
 * inset so the texture is placed by pixel offset alone.
 */
using UnityEngine;

public class AdjustingTigerHealthGui : MonoBehaviour
{
     Rect tempRect;
     void Awake() {
         if(Screen.width <= 480) {
             guiTexture.pixelInset = new Rect(-50f,-20f,100f,40f);
         } else if(Screen.width <= 800) {
             guiTexture.pixelInset = new Rect(-75f,-30f,150f,60f);
         } else if(Screen.width <= 1280) {
             guiTexture.pixelInset = new Rect(-160f,-40f,250f,80f);
         }  else {
             guiTexture.pixelInset = new Rect(-195f,-40f,250f,80f);
         }
         tempRect = guiTexture.pixelInset;
         // Viewport fractions become pixels, e.g. width 800 and x 0.5 turn inset x -75 into 325,
         // after which the transform is zeroed.
         tempRect.x += transform.position.x * Screen.width;
         tempRect.y += transform.position.y * Screen.height;
         transform.position = new Vector3(0f,0f,transform.position.z);
         guiTexture.pixelInset = tempRect;
     }
}
