/*
 * Scores a player car against road rules, reading its speed each frame from a dashboard-inputs
 * object found at Start and reacting to collisions and triggers that the level marks by name or
 * tag. Each rule event changes the "Cash" int in PlayerPrefs, shows a notification through
 * NotificationController and usually plays the AudioSource on the object tagged "sound"; most
 * violations also add one to the shared static CounterValueInPlayerController. The static flags
 * seatBelt, leftIndicator and rightIndicator are only read here and reset in Start, so anything
 * that sets them must do so after this Start has run. Failure goes through Gameplay.fail_Function:
 * on hitting a cone, two seconds after the damage slider empties, or once three delayed speed
 * warnings have run on level 11.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;

public class PlayerController : MonoBehaviour
{

    /// <summary>
    /// Static, so one value is shared by every instance and survives scene loads; Start clears it,
    /// so the belt must be fastened again after each load.
    /// </summary>
    public static bool seatBelt;
    /// <summary>
    /// One-shot gate: the first seat-belt verdict in Update clears it, and nothing shown sets it
    /// back, so only one verdict is given per run of Start.
    /// </summary>
    public bool seatBeltCheck;
    private RCC_CarControllerV3 controller;
    private RCC_DashboardInputs dashboardInputs;
    public static bool leftIndicator;
    public static bool rightIndicator;
    /// <summary>
    /// Seconds of countdown, decremented only while the car stays inside the "parking spot"
    /// trigger.
    /// </summary>
    public float complete_time = 3f;
    /// <summary>
    /// Latch that keeps one over-limit episode on level 11 from scheduling more than one warning;
    /// it is released when speed drops back to 45 km/h or below.
    /// </summary>
    bool speed_exceeded;
    /// <summary>
    /// Counts Speed_Exceeded calls that have already run, not episodes still waiting on their
    /// one-second delay.
    /// </summary>
    int speedCount;
    /// <summary>
    /// Static violation tally that other classes can read; each penalised trigger adds one, and
    /// Start sets it back to 0.
    /// </summary>
    public static int CounterValueInPlayerController;
    /// <summary>
    /// Seconds spent inside "E-LaneTrig"; it grows in OnTriggerStay and OnTriggerExit sets it back
    /// to 0.
    /// </summary>
    float emergencyLaneTime;


    void Start()
    {


        print("Player Controller Script is on " + gameObject.name);
        // Static fields keep their values across scene loads, so they are cleared here for each
        // new run.
        CounterValueInPlayerController = 0;
        seatBelt = false;
        seatBeltCheck = true;
        speed_exceeded = false;
        leftIndicator = false;
        rightIndicator = false;
        controller = GetComponent<RCC_CarControllerV3>();
        // Update reads KMH from this object every frame with no null check, so the scene must
        // contain an RCC_DashboardInputs when Start runs.
        dashboardInputs = FindObjectOfType<RCC_DashboardInputs>();
        speedCount = 0;

    }
    void Update()
    {
        if (seatBeltCheck)
        {
            // Thresholds differ: at 7 km/h with no belt nothing happens yet; at 12 km/h with no
            // belt the penalty fires; with the belt on, 5 km/h is enough to show the "seatbelt"
            // notification.
            if (dashboardInputs.KMH > 10f && !seatBelt)
            {
                Debug.Log("deduct points... seatbelts not on");
                NotificationController.notification_instance.showNotification("noseatbelt");
                // PlayerPrefs.GetInt returns 0 for a missing key, so on a fresh profile this
                // stores -10.
                PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") - 10);

                seatBeltCheck = false;
                GameObject.Find("sound").GetComponent<AudioSource>().Play();
                GameObject.FindGameObjectWithTag("sound").GetComponent<AudioSource>().Play();
            }
            else if (dashboardInputs.KMH > 4f && seatBelt)
            {
                NotificationController.notification_instance.showNotification("seatbelt");
                seatBeltCheck = false;
            }
        }

        // Level 11 only. Each time the speed goes above 45 km/h, one Speed_Exceeded call is
        // scheduled a second later and Gameplay.count is bumped. So speedCount reaches 3 one second
        // after the third time.
        if (PlayerPrefs.GetInt("LevelID") == 11)
        {
            // Speeds between the level-11 limit and the branch below keep the latch set, so
            // staying at 50 km/h for a long time still counts as a single episode.
            if (dashboardInputs.KMH > 45f)
            {
                if (!speed_exceeded)
                {
                    Invoke("Speed_Exceeded", 1f);
                    speed_exceeded = true;
                    Gameplay.count++;
                }
            }
            else
            {
                speed_exceeded = false;
            }
        }

        // speedCount is never lowered here, so once it reaches 3 this calls fail_Function again on
        // every later frame.
        if(speedCount>=3)
        {
            print("Speed Limit Exceeded 3 or more than 3 times");
            FindObjectOfType<Gameplay>().fail_Function();

        }
        
        // Debug output only; when both flags are set, only the left one is logged.
        if (leftIndicator)
        {
            Debug.Log("Left Indicator ON");
        }

        else if (rightIndicator)
        {
            Debug.Log("Right Indicator ON");
        }

    }



    void OnCollisionEnter(Collision collision)
    {

        // Applies only to objects tagged "NoCollision", and never to the object named
        // BCG_TPSController; it shows a notification without changing Cash.
        if (collision.gameObject.name != "BCG_TPSController" && collision.gameObject.tag == "NoCollision")
        {
            Debug.Log("OnCollisionEnter --> " + collision.gameObject.name);
            print("Name is " + gameObject.name);
            NotificationController.notification_instance.showNotification("cardamage");
        }

        // Either cone tag fails the level at once, with no cash change and no slider damage.
        if (collision.gameObject.tag == "cone" || collision.gameObject.tag == "ConeCollider")
        {
            FindObjectOfType<Gameplay>().fail_Function();

        }

        if (collision.gameObject.tag == "Collide")
        {

            print("Count From player Controller Script at collision enter" + CounterValueInPlayerController);
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") - 10);
            GameObject.Find("sound").GetComponent<AudioSource>().Play();
            // Each "Collide" hit takes 0.031 off the damage slider; starting from 1 it reads about
            // 0.318 after 22 hits and about 0.287 after 23, which turns the fill red.
            GameObject.Find("Slider").GetComponent<Slider>().value = GameObject.Find("Slider").GetComponent<Slider>().value - 0.031f;
            if (GameObject.Find("Slider").GetComponent<Slider>().value < 0.3f)
            {
                GameObject.Find("Fill").GetComponent<Image>().color = Color.red;
            }

            // Repeated subtraction of 0.031 from 1 never gives exactly 0, so this test passes only
            // when Slider clamps the value to a minimum of 0 after it would go negative (33 hits
            // from 1). Later hits that are also clamped to 0 schedule CallFailed again.
            if (GameObject.Find("Slider").GetComponent<Slider>().value == 0)
            {
                print("Damage Too much");
                // The two-second delay leaves time for the damage sound and the red fill to show
                // before failure.
                Invoke("CallFailed", 2f);
                

            }

        }
    }

    /// <summary>
    /// Reached only through Invoke from the damage check; it looks up Gameplay when it runs, not
    /// when it is scheduled.
    /// </summary>
    private void CallFailed()
    {
        FindObjectOfType<Gameplay>().fail_Function();
    }

    /// <summary>
    /// Triggers are matched by exact GameObject name in one else-if chain, so only the first
    /// matching branch runs; names outside the chain are just logged.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {

        Debug.Log("OnTriggerEnter --> " + other.gameObject.name);

        if (other.gameObject.name.Equals("right_indicator"))
        {
            // Entering the "right_indicator" zone with rightIndicator on earns 20; any other
            // state, including only the left indicator on, costs 10 and counts as a violation.
            if (rightIndicator)
            {
                // Deactivating the zone makes it a single-use check, so the reward or penalty is
                // applied at most once per zone.
                other.gameObject.SetActive(false);
                PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 20);
                Debug.Log("Correct Blinker Usage");
                NotificationController.notification_instance.showNotification("correctblinker");
                Debug.Log("correctblinkercounr");
                GameObject.FindGameObjectWithTag("sound").GetComponent<AudioSource>().Play();
               
            }
            else
            {
                other.gameObject.SetActive(false);
                CounterValueInPlayerController++;

                print("Count For Left Indi " + CounterValueInPlayerController);
                Debug.Log("Wrong blinker usage");
                PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") - 10);
                NotificationController.notification_instance.showNotification("wrongblinker");
                GameObject.FindGameObjectWithTag("sound").GetComponent<AudioSource>().Play();
               
            }
        }


        else if (other.gameObject.name.Equals("left_indicator"))
        {
            if (leftIndicator)
            {
                other.gameObject.SetActive(false);
                // The left zone also has its BoxCollider disabled, and it keeps the same +20 / -10
                // split as the right zone.
                other.gameObject.GetComponent<BoxCollider>().enabled = false;
                Debug.Log("Correct Blinker Usage ");
                PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 20);
                NotificationController.notification_instance.showNotification("correctblinker");
                Debug.Log("correctblinkercounr");
                GameObject.FindGameObjectWithTag("sound").GetComponent<AudioSource>().Play();
               
            }
            else
            {
                other.gameObject.SetActive(false);
                other.gameObject.GetComponent<BoxCollider>().enabled = false;
                CounterValueInPlayerController++;

                print("Count For Right Indi " + CounterValueInPlayerController);
                Debug.Log("Wrong blinker usage");
                PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") - 10);
                NotificationController.notification_instance.showNotification("wrongblinker");
                GameObject.FindGameObjectWithTag("sound").GetComponent<AudioSource>().Play();
               
            }

        }




        else if (other.gameObject.name.Equals("YieldCheck"))
        {
            // A yield penalty fires when the car passes through this check zone.
            other.gameObject.SetActive(false);
            CounterValueInPlayerController++;
            print("Count For Yirld Indi " + CounterValueInPlayerController);
            Debug.Log("Yield Not Followed");
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") - 10);
            NotificationController.notification_instance.showNotification("yieldNotFollowed");
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            // Hiding the matching "YieldFollowed" zone keeps the car from also earning the yield
            // reward after it has been penalised.
            GameObject.Find("YieldFollowed").SetActive(false);
            GameObject.FindGameObjectWithTag("sound").GetComponent<AudioSource>().Play();
            
        }


        else if (other.gameObject.name.Equals("YieldFollowed"))
        {
            other.gameObject.SetActive(false);
            Debug.Log("Yield Followed");
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 20);
            NotificationController.notification_instance.showNotification("yieldFollowed");
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            GameObject.FindGameObjectWithTag("sound").GetComponent<AudioSource>().Play();
            
        }


        else if (other.gameObject.name.Equals("wrongway"))
        {
            other.gameObject.SetActive(false);
            Debug.Log("Going on Wrong Way");
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") - 10);
            NotificationController.notification_instance.showNotification("wrong_way");
            other.gameObject.GetComponent<BoxCollider>().enabled = false;

            GameObject.FindGameObjectWithTag("sound").GetComponent<AudioSource>().Play();
            
        }


        else if (other.gameObject.name.Equals("u_turn_followed"))
        {
            other.gameObject.SetActive(false);
            Debug.Log("u turn signed followed & Counter is " + CounterValueInPlayerController);
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 20);
            NotificationController.notification_instance.showNotification("u_turn_follow");

            other.gameObject.GetComponent<BoxCollider>().enabled = false;

            GameObject.FindGameObjectWithTag("sound").GetComponent<AudioSource>().Play();
         
        }


        else if (other.gameObject.name.Equals("Stay_in_Line"))
        {
            other.gameObject.SetActive(false);
            CounterValueInPlayerController++;
            print("Count For lane breached Indi " + CounterValueInPlayerController);
            Debug.Log("Lane Breached");
            // Lane breaches cost 15, more than the usual 10.
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") - 15);
            NotificationController.notification_instance.showNotification("lane_breached");

            GameObject.FindGameObjectWithTag("sound").GetComponent<AudioSource>().Play();
            
        }


        else if (other.gameObject.name.Equals("disabled_parking"))
        {
            other.gameObject.SetActive(false);
            CounterValueInPlayerController++;

            print("Count For disabled park Indi " + CounterValueInPlayerController);
            Debug.Log("This is disabled Parking");
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") - 10);
            NotificationController.notification_instance.showNotification("disabled_park");
            other.gameObject.GetComponent<BoxCollider>().enabled = false;

            GameObject.FindGameObjectWithTag("sound").GetComponent<AudioSource>().Play();
            
        }


        else if (other.gameObject.name.Equals("u_turn_Not_followed"))
        {
            other.gameObject.SetActive(false);
            CounterValueInPlayerController++;

            print("Count For u turn not Indi " + CounterValueInPlayerController);
            Debug.Log("This is disabled Parking");
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") - 10);
            NotificationController.notification_instance.showNotification("u_not_followed");
            other.gameObject.GetComponent<BoxCollider>().enabled = false;

            GameObject.FindGameObjectWithTag("sound").GetComponent<AudioSource>().Play();
          
        }


        else if (other.gameObject.name.Equals("signal_breached"))
        {
            other.gameObject.SetActive(false);
            CounterValueInPlayerController++;
            print("Count For Signal Breached " + CounterValueInPlayerController);
            Debug.Log("Signal Breached");
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") - 10);
            NotificationController.notification_instance.showNotification("signal_Breach");
            other.gameObject.GetComponent<BoxCollider>().enabled = false;

            // Only on level 26 does a red-light breach also set Gameplay.policeSiren.
            if (PlayerPrefs.GetInt("LevelID") == 26)
            {
                Gameplay.policeSiren = true;
            }
            GameObject.FindGameObjectWithTag("sound").GetComponent<AudioSource>().Play();
        
        }


        else if (other.gameObject.name.Equals("signal_followed"))
        {
            other.gameObject.SetActive(false);
            Debug.Log("Signal Followed");
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 15);
            NotificationController.notification_instance.showNotification("signal_Follwed");
            other.gameObject.GetComponent<BoxCollider>().enabled = false;

            GameObject.FindGameObjectWithTag("sound").GetComponent<AudioSource>().Play();
           
        }

        else if (other.gameObject.name.Equals("pedestrian_followed"))
        {
            // The pedestrian reward path plays no sound, unlike the penalty path for the same
            // crossing.
            other.gameObject.SetActive(false);
            Debug.Log("Pedestrians Crossed");
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 15);
            NotificationController.notification_instance.showNotification("pedestrian_crossed");
            other.gameObject.GetComponent<BoxCollider>().enabled = false;

        }


        else if (other.gameObject.name.Equals("pedestrian_not_followed"))
        {
            other.gameObject.SetActive(false);
            CounterValueInPlayerController++;
            print("Count For padestrian Indi " + CounterValueInPlayerController);
            Debug.Log("Pedestrians Crossed");
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") - 10);
            NotificationController.notification_instance.showNotification("pedestrian_not_crossed");
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            GameObject.FindGameObjectWithTag("sound").GetComponent<AudioSource>().Play();
            
        }


        else if (other.gameObject.name.Equals("round_about_followed"))
        {
            other.gameObject.SetActive(false);
            Debug.Log("Round about rule followed");
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 10);
            NotificationController.notification_instance.showNotification("round_about");
            other.gameObject.GetComponent<BoxCollider>().enabled = false;

            GameObject.FindGameObjectWithTag("sound").GetComponent<AudioSource>().Play();
            
        }


        else if (other.gameObject.name.Equals("round_about_not_followed"))
        {
            other.gameObject.SetActive(false);
            CounterValueInPlayerController++;
            print("Count For round about Indi " + CounterValueInPlayerController);
            Debug.Log("Round About is not followed");
            PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") - 10);
            NotificationController.notification_instance.showNotification("round_about_not");
            other.gameObject.GetComponent<BoxCollider>().enabled = false;

            GameObject.FindGameObjectWithTag("sound").GetComponent<AudioSource>().Play();
           
        }
            


        else if (other.gameObject.name.Equals("check_speed"))
        {
            // Below 41 km/h the zone stays active and can fire again, but the sound at the end of
            // this branch plays on every entry, whatever the speed.
            if (dashboardInputs.KMH > 40f)
            {
                other.gameObject.SetActive(false);
                CounterValueInPlayerController++;
                print("Count For speed check Indi " + CounterValueInPlayerController);
                Debug.Log("Speed Exceeded");
                PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") - 10);
                NotificationController.notification_instance.showNotification("speed_limit");
                other.gameObject.GetComponent<BoxCollider>().enabled = false;
            }

            GameObject.FindGameObjectWithTag("sound").GetComponent<AudioSource>().Play();
            
        }

        else if (other.gameObject.name.Equals("speed_check_point"))
        {
            // School zone limit is 25 km/h: at 30 km/h the car loses 15 and the zone is
            // deactivated; at 20 km/h it gains 15, and only its collider is disabled.
            if (dashboardInputs.KMH > 25f)
            {
                other.gameObject.SetActive(false);
                CounterValueInPlayerController++;
                print("Count For speed check Indi " + CounterValueInPlayerController);

                Debug.Log("Speed Limit for School Site Exceeded");
                PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") - 15);
                NotificationController.notification_instance.showNotification("speed_limit_for_school");
                other.gameObject.GetComponent<BoxCollider>().enabled = false;
            }
            else
            {
                
                Debug.Log("Speed Limit for School Site is Followed");
                PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 15);
                NotificationController.notification_instance.showNotification("speed_limit_followed_for_school");
                other.gameObject.GetComponent<BoxCollider>().enabled = false;
            }
            GameObject.FindGameObjectWithTag("sound").GetComponent<AudioSource>().Play();

        }

        else if (other.gameObject.name.Equals("forArrowOn"))
        {
            // Shows the 3D arrow by enabling its MeshRenderer; nothing in this class hides it
            // again.
            GameObject.Find("Arrow3D").GetComponent<MeshRenderer>().enabled = true;
        }

    }


    void OnTriggerStay(Collider other)
    {
        Debug.Log("OnTriggerStay --> " + other.gameObject.name);

        if (other.gameObject.name.Equals("parking spot"))
        {
            // Time.deltaTime read in a physics callback gives the fixed timestep, so this falls by
            // about one fixed step per stay call.
            complete_time -= Time.deltaTime;

            if (complete_time < 0)
            {
            }
        }

        if(other.gameObject.name.Equals("E-LaneTrig"))
        {
            print("in stay ");
            // Builds up the time spent in the lane across stay calls; OnTriggerExit clears it, so
            // leaving and coming back starts again from 0.
            emergencyLaneTime += Time.deltaTime;
            print("start time is " + emergencyLaneTime);
            // The isPlaying check stops the siren from restarting on every stay call while it is
            // already sounding.
            if (!GameObject.Find("AmbulanceSiren").GetComponent<AudioSource>().isPlaying)
            {
                GameObject.Find("AmbulanceSiren").GetComponent<AudioSource>().Play();
            }
            if (emergencyLaneTime >= 11f)
            {
                print("time more than 15s ");
            }
             
        }
    }


    void OnTriggerExit(Collider other)
    {
        // Leaving the lane resets the timer and silences the siren that OnTriggerStay started.
        if (other.gameObject.name.Equals("E-LaneTrig"))
        {
            emergencyLaneTime = 0;
            GameObject.Find("AmbulanceSiren").GetComponent<AudioSource>().Stop();
        }

    }

    public void moveToNextLevel()
    {
        // Restores normal time before loading "Game", so the new scene does not start paused or
        // slowed; the new scene's Start then resets the static flags and counters.
        Time.timeScale = 1f;
        SceneManager.LoadScene("Game");

    }

    /// <summary>
    /// Called by Invoke from Update, one second after each time over the limit.
    /// </summary>
    void Speed_Exceeded()
    {
        NotificationController.notification_instance.showNotification("speedlimit");
        // Update reads this count, and the third completed call leads to the level failing on the
        // next frame.
        speedCount++;
    }


}
