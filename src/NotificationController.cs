/*
 * Shows a timed traffic-rule popup. showNotification maps a rule key to the followed or
 * not-followed sign sprite, shows the image and schedules infoff to hide it four seconds later.
 * Two keys also change the Cash value saved in PlayerPrefs. The static notification_instance gives
 * callers this component and stays null until an instance's Awake runs.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class NotificationController : MonoBehaviour
{
    /// <summary>
    /// The single UI image that every notification reuses. Its GameObject's active state is what
    /// makes the popup visible or hidden.
    /// </summary>
    public Image notification_information;

    public Sprite speedLimit_sprite;
    public Sprite carDamage_sprite;
    public Sprite seatBelt_sprite;
    public Sprite noseatBelt_sprite;
    public Sprite wrongBlinker_sprite;
    public Sprite correctBlinker_sprite;
    public Sprite U_turn_Followed_sprite;
    public Sprite lane_breached_sprite;
    public Sprite parking_for_disabled_sprite;
    public Sprite trafficSignFollowed;
    public Sprite trafficSignNotFollowed;

    /// <summary>
    /// Set to 5 by every matched rule before the image is shown.
    /// </summary>
    public float timer;

    static Dictionary<string, int> bx;

    /// <summary>
    /// Awake assigns this on each instance, so if several controllers exist, the one that woke last
    /// is the one returned.
    /// </summary>
    public static NotificationController notification_instance
    {
        get; set;
    }
    public void Awake()
    {
        // Logs the owning object's name so the instance that claimed the static property can be
        // told apart.
        print(" " + this.gameObject.name);
        notification_instance = this;
    }

    void OnEnable()
    {

    }


    /// <summary>
    /// Matching is exact and case-sensitive on the whole string. "speedlimit" and "speed_limit" are
    /// separate cases, and a key with no case changes nothing: no sprite is set, nothing is shown
    /// and no hide is scheduled. Each matched case chooses only between trafficSignFollowed and
    /// trafficSignNotFollowed for the image.
    /// </summary>
    public void showNotification(string rule)
    {
        switch (rule)
        {

            case "noseatbelt":
                timer = 5;

                notification_information.sprite = trafficSignNotFollowed;

                notification_information.gameObject.SetActive(true);
                // Every call queues its own infoff with no cancel. If a notification arrives at
                // t=0 and another at t=3, the first pending infoff hides the second one at t=4,
                // one second after it appeared.
                Invoke("infoff", 4);

                break;

            case "seatbelt":
                timer = 5;

                notification_information.sprite = trafficSignFollowed;

                notification_information.gameObject.SetActive(true);
                Invoke("infoff", 4);

                break;

            case "speedlimit":
                timer = 5;

                notification_information.sprite = trafficSignNotFollowed;

                notification_information.gameObject.SetActive(true);
                Invoke("infoff", 4);

                break;

            case "wrongblinker":
                timer = 5;

                notification_information.sprite = trafficSignNotFollowed;

                notification_information.gameObject.SetActive(true);
                Invoke("infoff", 4);

                break;

            case "cardamage":
                timer = 5;

                notification_information.sprite = trafficSignNotFollowed;

                notification_information.gameObject.SetActive(true);
                // This is a read-modify-write on the saved Cash. A missing key reads as 0, so the
                // first damage saves -10, and nothing keeps the value from going negative.
                PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") - 10);
                Invoke("infoff", 4);

                break;

            case "correctblinker":
                timer = 5;

                notification_information.sprite = trafficSignFollowed;

                notification_information.gameObject.SetActive(true);
                Invoke("infoff", 4);

                break;

            case "yieldNotFollowed":

                timer = 5;

                notification_information.sprite = trafficSignNotFollowed;

                notification_information.gameObject.SetActive(true);
                Invoke("infoff", 4);
                break;

            case "yieldFollowed":

                timer = 5;

                notification_information.sprite = trafficSignFollowed;

                notification_information.gameObject.SetActive(true);
                Invoke("infoff", 4);
                break;

            case "wrong_way":
                timer = 5;

                notification_information.sprite = trafficSignNotFollowed;

                notification_information.gameObject.SetActive(true);
                Invoke("infoff", 4);

                break;


            case "u_turn_follow":
                timer = 5;

                notification_information.sprite = trafficSignFollowed;

                notification_information.gameObject.SetActive(true);
                Invoke("infoff", 4);

                break;


            case "lane_breached":
                timer = 5;

                notification_information.sprite = trafficSignNotFollowed;

                notification_information.gameObject.SetActive(true);
                Invoke("infoff", 4);

                break;


            case "disabled_park":
                timer = 5;

                notification_information.sprite = trafficSignNotFollowed;

                notification_information.gameObject.SetActive(true);
                Invoke("infoff", 4);

                break;


            case "u_not_followed":
                timer = 5;

                notification_information.sprite = trafficSignNotFollowed;

                notification_information.gameObject.SetActive(true);
                Invoke("infoff", 4);

                break;


            case "signal_Breach":
                timer = 5;

                notification_information.sprite = trafficSignNotFollowed;

                notification_information.gameObject.SetActive(true);
                Invoke("infoff", 4);

                break;

            case "signal_Follwed":
                timer = 5;

                notification_information.sprite = trafficSignFollowed;

                notification_information.gameObject.SetActive(true);
                Invoke("infoff", 4);

                break;

            case "pedestrian_crossed":
                timer = 5;

                notification_information.sprite = trafficSignFollowed;

                notification_information.gameObject.SetActive(true);
                Invoke("infoff", 4);

                break;


            case "pedestrian_not_crossed":
                timer = 5;

                notification_information.sprite = trafficSignFollowed;

                notification_information.gameObject.SetActive(true);
                Invoke("infoff", 4);

                break;

            case "round_about":
                timer = 5;

                notification_information.sprite = trafficSignFollowed;

                notification_information.gameObject.SetActive(true);
                // A round-about rule followed adds 20 to the saved Cash in the same
                // read-then-write way as the damage penalty.
                PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 20);
                Invoke("infoff", 4);

                break;

            case "round_about_not":
                timer = 5;

                notification_information.sprite = trafficSignNotFollowed;

                notification_information.gameObject.SetActive(true);
                Invoke("infoff", 4);

                break;

            case "speed_limit":
                // Logs to the console in addition to the popup that this case shares with the
                // other speed cases.
                print("Speed Limit exceeded");
                timer = 5;

                notification_information.sprite = trafficSignNotFollowed;

                notification_information.gameObject.SetActive(true);
                Invoke("infoff", 4);

                break;
            case "speed_limit_for_school":
                print("Speed Limit exceeded at school site");
                timer = 5;

                notification_information.sprite = trafficSignNotFollowed;

                notification_information.gameObject.SetActive(true);
                Invoke("infoff", 4);

                break;
            case "speed_limit_followed_for_school":
                // This case prints the same text as the exceeded case but shows the followed
                // sprite.
                print("Speed Limit exceeded at school site");
                timer = 5;

                notification_information.sprite = trafficSignFollowed;

                notification_information.gameObject.SetActive(true);
                Invoke("infoff", 4);

                break;

        }
    }

    /// <summary>
    /// Called only by name through Invoke, so renaming it breaks every scheduled hide without a
    /// compile error. Calling it while the image is already hidden has no visible effect.
    /// </summary>
    public void infoff()
    {
        notification_information.gameObject.SetActive(false);
    }
}
