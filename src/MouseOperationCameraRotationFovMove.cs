/*
 * Turns the object from mouse movement in LateUpdate, which runs after the Update calls of other
 * scripts, and stops turning while the pause flag is set. The horizontal angle accumulates without
 * limit, while the vertical angle is clamped.
 */
using UnityEngine;

public class MouseOperationCameraRotationFovMove : MonoBehaviour {
    public int yRotationMinLimit = -20;
    public int yRotationMaxLimit = 80;

    public float xRotationSpeed = 250.0f;
    public float yRotationSpeed = 120.0f;


    public int fovMinLimit = 25;
    public int fovMaxLimit = 75;

    public float fovSpeed = 50.0f;

    public float moveSpeed = 1.0f;
    

    public enum MouseState
    {
        None,
        MidMouseBtn,
        LeftMouseBtn
    };

    private MouseState mMouseState = MouseState.None;
    private Camera mCamera;

    float xRotation = 0.0f;
    float yRotation = 0.0f;
    float fov;

    /// <summary>
    /// Hides and locks the cursor for mouse-look; AAPause.Pause releases it again.
    /// </summary>
    void Start () {
        Cursor.visible = false;
        Cursor.lockState = CursorLockMode.Locked;
    }


    void LateUpdate ()
    {

        if (AAPause.GameIsPaused == false)
        {
            CameraRotate();
        }

    }

    void CameraRotate ()
    {
        if (mMouseState == MouseState.None)
        {
            // Example: a Mouse Y reading of 1 with speed 120 changes yRotation by 1 × -120 × 0.02
            // = -2.4 degrees for that frame.
            xRotation -= Input.GetAxis("Mouse X") * xRotationSpeed * 0.02f;
            yRotation += Input.GetAxis("Mouse Y") * -yRotationSpeed * 0.02f;

            
            // Keeps yRotation between -20 and 80, so the pitch set below, which is its negative,
            // stays between -80 and 20.
            yRotation = ClampValue(yRotation, yRotationMinLimit, yRotationMaxLimit);

            var rotation = Quaternion.Euler(-yRotation, -xRotation, 0);
            transform.rotation = rotation;
        }
    }

    void GetDefaultFov ()
    {
        fov = mCamera.fieldOfView;
    }

    /// <summary>
    /// Wraps the value once by 360 and then clamps it, so 400 becomes 40; a value past 720 is
    /// wrapped only once.
    /// </summary>
    float ClampValue(float value, float min, float max)
    {
        if (value < -360.0f)
        {
            value += 360.0f;
        }
        if (value > 360.0f)
        {
            value -= 360.0f;
        }
        return Mathf.Clamp(value,min,max);
    }

}
