using UnityEngine;

/// <summary>
/// Rewards go to the "Cash" pref, as every other rule does.
/// </summary>
public class trafficlightscollected : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }


    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag== "Player")
        {
            NotificationController.notification_instance.showNotification("correctblinker");
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 20);
            // Disabling its own collider makes the reward fire only once.
            gameObject.GetComponent<BoxCollider>().enabled = false;
            Gameplay.count++;
        }

    }
}
