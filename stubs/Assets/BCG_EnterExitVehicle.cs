// Stand-in for the enter/exit asset's vehicle (BCG_EnterExitVehicle): the player getting into the car starts its engine.
using UnityEngine;

public class BCG_EnterExitVehicle : MonoBehaviour
{
    public void Interact()
    {
        Debug.Log("Player entered " + gameObject.name);
        GetComponent<RCC_CarControllerV3>().engineRunning = true;
        Gameplay.enteredInVehicle = true;
    }
}
