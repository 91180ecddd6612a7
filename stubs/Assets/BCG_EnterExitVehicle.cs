// Stand-in for the enter/exit asset's vehicle (BCG_EnterExitVehicle): the player getting into the car.
using UnityEngine;

public class BCG_EnterExitVehicle : MonoBehaviour
{
    public void Interact()
    {
        Debug.Log("Player entered " + gameObject.name);
        Gameplay.enteredInVehicle = true;
    }
}
