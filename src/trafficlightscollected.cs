using UnityEngine;

/// <summary>
/// Rewards go to "CoinsText", not to the "Cash" pref used by PlayerController.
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
            PlayerPrefs.SetInt("CoinsText", PlayerPrefs.GetInt("CoinsText") + 20);
            // Disabling its own collider makes the reward fire only once.
            gameObject.GetComponent<BoxCollider>().enabled = false;
            Gameplay.count++;
        }

    }
}
