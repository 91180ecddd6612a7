// Stand-in for the car-controller asset's dashboard (RCC_DashboardInputs): KMH is the speed the host drives at.
using UnityEngine;

public class RCC_DashboardInputs : MonoBehaviour
{
    public float KMH;
}
