using UnityEngine;

public class CameraAspectRatio : MonoBehaviour
{
    void Awake()
    {
        // Forces a 4:3 aspect, because 1.3333334 is 4/3, whatever the screen's shape.
        Camera.main.aspect = 1.3333334f;
    }
}
