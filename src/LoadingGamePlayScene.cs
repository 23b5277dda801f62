using UnityEngine;

public class LoadingGamePlayScene : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
		}
	
	/// <summary>
	/// Desktop, web and Metro players advance on any held left mouse button, so the load starts on
	/// the first frame the button is down.
	/// </summary>
	void  Update (){
if(Application.platform == RuntimePlatform.MetroPlayerX64 || Application.platform == RuntimePlatform.MetroPlayerX86 || Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.LinuxPlayer || Application.platform == RuntimePlatform.WindowsWebPlayer || Application.platform == RuntimePlatform.OSXWebPlayer)
		{
			if(Input.GetMouseButton(0))
			{
				Application.LoadLevel("gamePlay");
			}
		}
		
		// Touch devices wait for the first touch to end, so a finger already down when the scene
		// opens does not skip it.
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.BB10Player || Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.WP8Player)
		{
			if(Input.touchCount > 0)
			{
				if(Input.GetTouch(0).phase == TouchPhase.Ended)
				{
						Application.LoadLevel("gamePlay");
				}
			}
		}
}
}
