// Stand-in for the car-controller asset's mobile controls (RCC_MobileButtons): keeps and prints the chosen controller.
using UnityEngine;

public class RCC_MobileButtons : MonoBehaviour
{
    public static int mobileController;

    public static void SetMobileController(int index)
    {
        mobileController = index;
        Debug.Log("Mobile controller set to " + index);
    }
}
