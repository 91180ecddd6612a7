using UnityEngine;

/// <summary>
/// Turns the garage camera around the shown car while enabled.
/// </summary>
public class CameraRotation : MonoBehaviour
{
    public float speed = 10f;

    void Update()
    {
        transform.Rotate(0, speed * Time.deltaTime, 0);
    }
}
