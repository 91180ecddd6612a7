// Stand-in for the car-controller asset's gear button (RCC_UIDashboardButton): 0 drive, 1 neutral.
using UnityEngine;

public class RCC_UIDashboardButton : MonoBehaviour
{
    public int gearDirection;
}
