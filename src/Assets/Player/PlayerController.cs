/*
 * Pushes the attached Rigidbody from the keyboard on each physics step, with sideways force that
 * grows with CameraMover's shared multiplier.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour
{
    Rigidbody rb;
    public float multiplayer = 10f;

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        // The else-if chain lets only one of W, S, D or A act per step, in that order of priority.
        // Torque is half of multiplayer, which is 5 by default.
        if (Input.GetKey(KeyCode.W))
        {
            rb.AddForce(Vector3.forward * multiplayer * CameraMover.multiplier);
            rb.AddTorque(Vector3.forward * (multiplayer / 2));
        }
        else if (Input.GetKey(KeyCode.S))
        {
            rb.AddForce(-Vector3.forward * multiplayer * CameraMover.multiplier);
            rb.AddTorque(-Vector3.forward * (multiplayer / 2));
        }
        else if (Input.GetKey(KeyCode.D))
        {
            rb.AddForce(Vector3.right * multiplayer * CameraMover.multiplier);
            rb.AddTorque(Vector3.right* (multiplayer / 2));

        }
        else if (Input.GetKey(KeyCode.A))
        {
            rb.AddForce(-Vector3.right * multiplayer * CameraMover.multiplier);
            rb.AddTorque(-Vector3.right * (multiplayer / 2));
        }

            // This check sits outside the chain, so jumping combines with movement. The force
            // repeats on every step that Space is held.
            if (Input.GetKey(KeyCode.Space))
        {
            rb.AddForce(Vector3.up* multiplayer );
        }
    }
}
