/*
 * Fails the level when the player car, after entering this trigger, stops in a narrow spot beside
 * it. OnTriggerEnter arms FL, Update tests the offsets, and a hit freezes the player's rigidbody
 * and fails the level three seconds later.
 */
using UnityEngine;

public class NoParkingBehaviour : MonoBehaviour
{


    bool FL;
    float xAxis;
    float zAxis;

    GameObject Player;

    void Start()
    {
        Player = GameObject.FindGameObjectWithTag("Player");
    }

    void Update()
    {
        xAxis = this.gameObject.transform.position.x - Player.transform.position.x;
        zAxis = this.gameObject.transform.position.z - Player.transform.position.z;

        // Offsets are this object's position minus the player's, and every bound is strict. For
        // example, x 0.3 with z 0.005 passes, while z 0 or x 0.5 does not.
        if (FL && (xAxis < 0.5 & xAxis > 0) && (zAxis < 0.01 && zAxis > 0))
        {

            print(xAxis);
            print(zAxis);
            print("Axis Worked");
            Player.GetComponent<Rigidbody>().isKinematic = true;
            Invoke("CallClear", 3);
            // Disarming here stops the failure from being scheduled again on every following
            // frame.
            FL = false;
        }

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            FL = true;
        }
    }

    void CallClear()
    {

        FindObjectOfType<Gameplay>().fail_Function();
    }
}
