// Stand-in for the car-controller asset's car (RCC_CarControllerV3): only the members the scripts call; its engine runs once the car comes alive.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
    public bool engineRunning;
    public bool NGear;

    void Awake()
    {
        engineRunning = true;
    }
}
