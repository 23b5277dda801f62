/*
 * Moves the crosshair toward a target point clamped to a rectangle. In the editor and on desktop,
 * web and Windows Store players, the target is the mouse position divided by the screen size,
 * giving fractions of the screen. On Android, BlackBerry, iOS and Windows Phone, the joystick
 * position is added to the target each frame, scaled by screen size and crossHairMoveSpeed, so the
 * joystick acts as a velocity. The target is clamped to minX..maxX and minY..maxY before the
 * transform is smoothed toward it.
 */
using UnityEngine;

public class CrossHairMovement : MonoBehaviour {
	public Joystick joystick;
	
	public Vector3 tempPos;
	
	public float minX ;
	public float maxX;

	public float minY;
	public float maxY;

	Vector3 smoothVelocity = new Vector3(1,1,0);

	private float crossHairMoveSpeed;
	// Use this for initialization
	void Start () {
		tempPos = transform.position;
		crossHairMoveSpeed = 3f;
	}
	
	// Update is called once per frame
	void Update () {
		if (Application.isEditor	|| Application.platform == RuntimePlatform.WSAPlayerX64 ||	Application.platform == RuntimePlatform.WSAPlayerX86 || 
		    Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.OSXPlayer	|| Application.platform == RuntimePlatform.WindowsEditor	|| Application.platform == RuntimePlatform.WindowsPlayer	|| Application.platform == RuntimePlatform.LinuxPlayer || Application.platform == RuntimePlatform.WindowsWebPlayer || Application.platform == RuntimePlatform.OSXWebPlayer) 
		{
			tempPos.x = Input.mousePosition.x /Screen.width ;
			tempPos.y = Input.mousePosition.y / Screen.height ;
		}
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.BlackBerryPlayer || Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.WP8Player) 
		{
			// For example, a joystick x of 100 on a 1000-pixel-wide screen adds 100/1000*3 = 0.3
			// per frame, so the rate follows the frame rate.
			tempPos.x += joystick.position.x / Screen.width * crossHairMoveSpeed;
			tempPos.y += joystick.position.y / Screen.height * crossHairMoveSpeed;
		}

		if(tempPos.x >maxX)
			tempPos.x = maxX;
		else if(tempPos.x < minX)
			tempPos.x = minX;
		
		if(tempPos.y >maxY)
			tempPos.y = maxY;
		else if(tempPos.y <minY)
			tempPos.y = minY;
		
		// smoothVelocity is SmoothDamp's velocity state and must persist between frames. 0.01 s
		// smoothing makes the follow nearly instant.
		transform.position = Vector3.SmoothDamp (transform.position, tempPos, ref smoothVelocity, 0.01f);
	}
}
