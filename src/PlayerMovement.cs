/*
 * First-person movement on a CharacterController added at runtime. Each frame it picks walk or run
 * speed, resets the downward velocity when grounded, applies horizontal input, then adds gravity
 * to velocity and moves by it.
 */
using UnityEngine;

public class PlayerMovement : MonoBehaviour
{
    private CharacterController controller;
    private Vector3 velocity;

    private float normalSpeed = 11f;
    private float runningSpeed = 15f;
    private float gravityValue = -9.81f;
    private float speed;


    void Start()
    {
        controller = gameObject.AddComponent<CharacterController>();

    }

    void Update()
    {
        // Order matters: the grounded reset runs before gravity is added, so a grounded player
        // keeps a small downward push.
        checkExtraKeys();
        fallDown();
        basicMovement();
        applyGravity();
    }



    void checkExtraKeys()
    {
        if (Input.GetKey(KeyCode.LeftShift))
        {
            speed = runningSpeed;
        }
        else
        {
            speed = normalSpeed;
        }
    }

    void fallDown()
    {
        if (controller.isGrounded  && velocity.y < 0)    // moves the player down, otherwise the player will be floating
        {                                                   // if we don't check if velocity is negative the player will move down and shake
            // -2 rather than 0 keeps pressing the controller into the ground, so isGrounded can
            // stay true on the next Move.
            velocity.y = -2f;
        }
    }


    void basicMovement()
    {
        float x = Input.GetAxis("Horizontal");
        float z = Input.GetAxis("Vertical");

        // Movement is relative to the player's facing; diagonal input (1,1) gives a vector of
        // length about 1.41.
        Vector3 move = transform.right * x + transform.forward * z;

        controller.Move(move * Time.deltaTime * speed);
    }



    void applyGravity()
    {
        // Velocity grows by gravity times deltaTime and is then applied times deltaTime again; at
        // 60 fps it drops about 0.16 per frame.
        velocity.y += gravityValue * Time.deltaTime;
        controller.Move(velocity * Time.deltaTime);
    }
}
