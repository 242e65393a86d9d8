using UnityEngine;

public class PlayerCamera : MonoBehaviour
{
    private float mouseSensitivity = 500f;      // strength of the mouse sensitivity

    private Transform playerBody;   // player which is a cuboid
    private Transform playerCamera; // camera attached to player

    private float verticalRotation;


    void Start()
    {
        Cursor.lockState = CursorLockMode.Locked;

        playerCamera = GetComponentInChildren<Camera>().transform;
        playerBody = GetComponent<Transform>();

    }

    void Update()
    {
        if (Cursor.lockState != CursorLockMode.Locked)      // only while the cursor is locked, the player camera can move
        {
            return;
        }

        // Scaling by deltaTime keeps turning speed the same at any frame rate; at 60 fps a raw
        // input of 0.1 turns 500 × 0.1 / 60 ≈ 0.83 degrees.
        float mouseX = Input.GetAxis("Mouse X") * mouseSensitivity * Time.deltaTime;    // how much the user has been moving the mouse horizontaly during one frame
        float mouseY = Input.GetAxis("Mouse Y") * mouseSensitivity * Time.deltaTime;    // how much the user has been moving the mouse vertically during one frame

        verticalRotation -= mouseY;     // how much mouse moved in vertical the view has to move in vertical

        // Pitch is held between 70 degrees up and 70 degrees down, so the view cannot flip over
        // the top or bottom.
        verticalRotation = Mathf.Clamp(verticalRotation, -70f, 70f);    // rotation angle is clamped in one vertex
                                                                        // we do not want the rotation angle globally increasing or decreasing
                                                                        // we want it to have only one vertex and start decreasing or increasing back when we reach that vertex

                                                                      // define new position of the camera
        playerCamera.localRotation = Quaternion.Euler(verticalRotation, 0f, 0f);      // we rotate the camera vertically according to the verticalRotation variable
        // Yaw turns the whole body, so the movement directions in PlayerMovement follow where the
        // player looks.
        playerBody.Rotate(Vector3.up * mouseX);        // we rotate the whole player's body horizontaly, which then rotates the camera accordingly

    }
}
