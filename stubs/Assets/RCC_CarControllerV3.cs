// Stand-in for the car-controller asset's car (RCC_CarControllerV3): only the members the scripts call.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
    public bool engineRunning;
    public bool NGear;
}
