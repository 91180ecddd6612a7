/*
 * Each frame, rotates this object so its forward axis faces the object tagged Player.
 */
using UnityEngine;

public class LookAtCar : MonoBehaviour
{
    public LookAtCar()
    {
    }

    void Start()
    {

    }

    void Update()
    {
        transform.LookAt(GameObject.FindGameObjectWithTag("Player").transform);
    }
}
