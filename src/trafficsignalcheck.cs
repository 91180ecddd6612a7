using UnityEngine;

/// <summary>
/// Penalises "Cash" by 10 on the first player entry only.
/// </summary>
public class trafficsignalcheck : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }


    void OnTriggerEnter(Collider other)
    {

        if (other.gameObject.tag == "Player")
        {
            print(gameObject.name);
            Debug.Log("signal breached");
            NotificationController.notification_instance.showNotification("wrongblinker");

            PlayerPrefs.SetInt("Cash",PlayerPrefs.GetInt("Cash") - 10);
            // Turning the collider off prevents repeated deductions while the player passes
            // through.
            gameObject.GetComponent<BoxCollider>().enabled = false;
        }
    }
}
