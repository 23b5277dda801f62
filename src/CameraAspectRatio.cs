using UnityEngine;

public class CameraAspectRatio : MonoBehaviour
{
    void Awake()
    {
        // Forces a 4:3 aspect, whatever the screen's shape.
        Camera.main.aspect = 4f / 3f;
    }
}
