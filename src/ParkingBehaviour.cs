/*
 * Decides whether a parking attempt clears or fails a level. OnTriggerEnter arms FL when the
 * player enters. Update then waits for the player to sit in a small x/z window around this object,
 * freezes the player's rigidbody, shows the gear-change hint, and schedules CallClear once the
 * scrollbar is at 0.5 with gear direction 1. CallClear reads LevelID from PlayerPrefs and the
 * shared PlayerController.CounterValueInPlayerController to pick Gameplay's clear or fail routine.
 * A cleared level is recorded under a "locked" key.
 */
using UnityEngine.UI;
using UnityEngine;

public class ParkingBehaviour : MonoBehaviour
{
    /// <summary>
    /// The armed flag. OnTriggerEnter sets it, and Update clears it once CallClear has been
    /// scheduled, so each entry produces at most one outcome.
    /// </summary>
    bool FL;
    bool FR;
    bool RL;
    bool callFail;
    float xAxis;
    float zAxis;
    GameObject Player;

    /// <summary>
    /// A UI hint shown while the car is parked until the required gear and scrollbar state is
    /// reached.
    /// </summary>
    public GameObject GearChangerIndication;

    /// <summary>
    /// Its Scrollbar value must equal 0.5 exactly before the attempt is scored.
    /// </summary>
    public GameObject scroll_bar;
    /// <summary>
    /// Its RCC_UIDashboardButton must report gearDirection 1 before the attempt is scored.
    /// </summary>
    public GameObject gear_Box;

    void Start()
    {
        callFail = true;

        // The scene needs an object tagged Player before Start runs. Update dereferences this on
        // every frame, including before the trigger is entered.
        Player = GameObject.FindGameObjectWithTag("Player");
        FL = false;


    }



    void Update()
    {

        xAxis = this.gameObject.transform.position.x - Player.transform.position.x;
        zAxis = this.gameObject.transform.position.z - Player.transform.position.z;

        // The window is x and z both strictly between -1 and 0.1, measured as this object minus
        // the player. For example, this object at x=10 and the player at x=10.5 gives -0.5, which
        // is inside, and the player at x=9.8 gives 0.2, which is outside.
        if (FL && (xAxis < 0.1 & xAxis > -1) && (zAxis < 0.1 && zAxis > -1))
        {


            // This is reapplied every frame while the car is in the window, holding it in place
            // while the player operates the gear controls.
            Player.GetComponent<Rigidbody>().isKinematic = true;

            // Level 0 scores after 1.5 seconds and keeps re-showing the hint until the condition
            // is met. Every other level waits 3 seconds.
            if (PlayerPrefs.GetInt("LevelID") == 0)
            {

                GearChangerIndication.SetActive(true);

                // The check is an exact float comparison, so a scrollbar resting near 0.5 but not
                // on it keeps the attempt pending.
                if (scroll_bar.GetComponent<Scrollbar>().value == 0.5 && gear_Box.GetComponent<RCC_UIDashboardButton>().gearDirection == 1)
                {
                    Invoke("CallClear", 1.5f);
                    // Clearing FL here is what stops Update from queuing another CallClear on each
                    // frame while the condition still holds.
                    FL = false;

                    GearChangerIndication.SetActive(false);
                }
                else
                {
                    GearChangerIndication.SetActive(true);
                }

            }
            else
            {
                GearChangerIndication.SetActive(true);

                if (scroll_bar.GetComponent<Scrollbar>().value == 0.5 && gear_Box.GetComponent<RCC_UIDashboardButton>().gearDirection == 1)
                {
                    Invoke("CallClear", 3);
                    // Same disarm as in the level 0 branch. Without it, CallClear would be queued
                    // on every frame spent in the window.
                    FL = false;

                    GearChangerIndication.SetActive(false);
                }
                else
                {

                }
            }
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {

            FL = true;
            print("Player Entered");
        }

    }

    /// <summary>
    /// Runs after the Invoke delay, so the counter and LevelID are read at that moment, not at the
    /// time of parking. Branches are tested in order and at most one runs.
    /// </summary>
    void CallClear()
    {

        print("Cleared/Failed");

        // The listed levels clear with no counter check. Each clear stores 2 under "locked" plus
        // the level number, so LevelID 13 writes "locked13".
        if (PlayerPrefs.GetInt("LevelID") == 13 || PlayerPrefs.GetInt("LevelID") == 15 || PlayerPrefs.GetInt("LevelID") == 16 || PlayerPrefs.GetInt("LevelID") == 18 || PlayerPrefs.GetInt("LevelID") == 19 || PlayerPrefs.GetInt("LevelID") == 0 || PlayerPrefs.GetInt("LevelID") == 24 || PlayerPrefs.GetInt("LevelID") == 25 || PlayerPrefs.GetInt("LevelID") == 26)
        {

            // Here the lock key is written before clear_Function runs, which is the reverse of the
            // order in the branches that follow.
            PlayerPrefs.SetInt("locked" + PlayerPrefs.GetInt("LevelID").ToString(), 2);
            FindObjectOfType<Gameplay>().clear_Function();
            print("Clear 1");
        }

        else if (PlayerPrefs.GetInt("LevelID") == 1 && PlayerController.CounterValueInPlayerController <= 3)
        {

            // Each level has its own counter limit, and the comparisons mix <= and <. Level 1
            // clears with a counter up to 3, while level 2 (< 3) allows at most 2, so a counter of
            // 3 clears level 1 but fails level 2.
            GameObject.Find("Gameplay").GetComponent<Gameplay>().clear_Function();
            PlayerPrefs.SetInt("locked" + PlayerPrefs.GetInt("LevelID").ToString(), 2);
            callFail = false;
            print("Clear 2");

        }
        else if (PlayerPrefs.GetInt("LevelID") == 2 && PlayerController.CounterValueInPlayerController < 3)
        {

            GameObject.Find("Gameplay").GetComponent<Gameplay>().clear_Function();
            PlayerPrefs.SetInt("locked" + PlayerPrefs.GetInt("LevelID").ToString(), 2);
            callFail = false;
            print("Clear 3");

        }
        else if (PlayerPrefs.GetInt("LevelID") == 3 && PlayerController.CounterValueInPlayerController < 4)
        {
            // Levels 3, 4 and 9 allow a counter up to 3. Levels 14, 17 and 21 allow at most 1, and
            // levels 22, 23 and 27 through 34 allow at most 1 through < 2.
            GameObject.Find("Gameplay").GetComponent<Gameplay>().clear_Function();
            PlayerPrefs.SetInt("locked" + PlayerPrefs.GetInt("LevelID").ToString(), 2);
            callFail = false;
            print("Clear 4");


        }
        else if (PlayerPrefs.GetInt("LevelID") == 4 && PlayerController.CounterValueInPlayerController < 4)
        {

            GameObject.Find("Gameplay").GetComponent<Gameplay>().clear_Function();
            PlayerPrefs.SetInt("locked" + PlayerPrefs.GetInt("LevelID").ToString(), 2);
            callFail = false;
            print("Clear 5");
        }
        else if (PlayerPrefs.GetInt("LevelID") == 5 && PlayerController.CounterValueInPlayerController <= 3)
        {

            GameObject.Find("Gameplay").GetComponent<Gameplay>().clear_Function();
            PlayerPrefs.SetInt("locked" + PlayerPrefs.GetInt("LevelID").ToString(), 2);
            callFail = false;
            print("Clear 6");
        }
        else if (PlayerPrefs.GetInt("LevelID") == 6 && PlayerController.CounterValueInPlayerController <= 3)
        {


            GameObject.Find("Gameplay").GetComponent<Gameplay>().clear_Function();
            PlayerPrefs.SetInt("locked" + PlayerPrefs.GetInt("LevelID").ToString(), 2);
            callFail = false;
            print("Clear 7");
        }
        else if (PlayerPrefs.GetInt("LevelID") == 7 && PlayerController.CounterValueInPlayerController <= 3)
        {

            GameObject.Find("Gameplay").GetComponent<Gameplay>().clear_Function();
            PlayerPrefs.SetInt("locked" + PlayerPrefs.GetInt("LevelID").ToString(), 2);

            callFail = false;
            print("Clear 8");
        }

        else if (PlayerPrefs.GetInt("LevelID") == 9 && PlayerController.CounterValueInPlayerController < 4)
        {

            GameObject.Find("Gameplay").GetComponent<Gameplay>().clear_Function();
            PlayerPrefs.SetInt("locked" + PlayerPrefs.GetInt("LevelID").ToString(), 2);

            callFail = false;
            print("Clear 9");

        }

        else if (PlayerPrefs.GetInt("LevelID") == 14 && PlayerController.CounterValueInPlayerController <= 1)
        {

            GameObject.Find("Gameplay").GetComponent<Gameplay>().clear_Function();
            PlayerPrefs.SetInt("locked" + PlayerPrefs.GetInt("LevelID").ToString(), 2);
            callFail = false;
            print("Clear 10");
        }

        else if (PlayerPrefs.GetInt("LevelID") == 17 && PlayerController.CounterValueInPlayerController <= 1)
        {

            GameObject.Find("Gameplay").GetComponent<Gameplay>().clear_Function();
            PlayerPrefs.SetInt("locked" + PlayerPrefs.GetInt("LevelID").ToString(), 2);
            callFail = false;
            print("Clear 11");
        }

        else if (PlayerPrefs.GetInt("LevelID") == 20 && PlayerController.CounterValueInPlayerController < 3)
        {

            GameObject.Find("Gameplay").GetComponent<Gameplay>().clear_Function();
            PlayerPrefs.SetInt("locked" + PlayerPrefs.GetInt("LevelID").ToString(), 2);
            callFail = false;
            print("Clear 12");

        }

        else if (PlayerPrefs.GetInt("LevelID") == 21 && PlayerController.CounterValueInPlayerController <= 1)
        {

            GameObject.Find("Gameplay").GetComponent<Gameplay>().clear_Function();
            // Every clearing branch sets callFail to false. The failing branch leaves it
            // unchanged.
            PlayerPrefs.SetInt("locked" + PlayerPrefs.GetInt("LevelID").ToString(), 2);
            callFail = false;
            print("Clear 13");
        }

        else if (PlayerPrefs.GetInt("LevelID") == 22 && PlayerController.CounterValueInPlayerController < 2)
        {

            GameObject.Find("Gameplay").GetComponent<Gameplay>().clear_Function();
            PlayerPrefs.SetInt("locked" + PlayerPrefs.GetInt("LevelID").ToString(), 2);
            callFail = false;
            print("Clear 14");
        }

        else if (PlayerPrefs.GetInt("LevelID") == 23 && PlayerController.CounterValueInPlayerController < 2)
        {
            print("clear");
            GameObject.Find("Gameplay").GetComponent<Gameplay>().clear_Function();
            PlayerPrefs.SetInt("locked" + PlayerPrefs.GetInt("LevelID").ToString(), 2);
            callFail = false;
            print("Clear 15");
        }
        else if (PlayerPrefs.GetInt("LevelID") == 27 && PlayerController.CounterValueInPlayerController < 2)
        {
            print("clear");
            GameObject.Find("Gameplay").GetComponent<Gameplay>().clear_Function();
            PlayerPrefs.SetInt("locked" + PlayerPrefs.GetInt("LevelID").ToString(), 2);
            callFail = false;
            print("Clear 16");
        }

        else if (PlayerPrefs.GetInt("LevelID") == 28 && PlayerController.CounterValueInPlayerController < 2)
        {
            print("clear");
            GameObject.Find("Gameplay").GetComponent<Gameplay>().clear_Function();
            PlayerPrefs.SetInt("locked" + PlayerPrefs.GetInt("LevelID").ToString(), 2);
            callFail = false;
            print("Clear 17");
        }

        else if (PlayerPrefs.GetInt("LevelID") == 29 && PlayerController.CounterValueInPlayerController < 2)
        {
            print("clear");
            GameObject.Find("Gameplay").GetComponent<Gameplay>().clear_Function();
            PlayerPrefs.SetInt("locked" + PlayerPrefs.GetInt("LevelID").ToString(), 2);
            callFail = false;
            print("Clear 18");
        }
        else if (PlayerPrefs.GetInt("LevelID") == 30 && PlayerController.CounterValueInPlayerController < 2)
        {
            print("clear");
            GameObject.Find("Gameplay").GetComponent<Gameplay>().clear_Function();
            PlayerPrefs.SetInt("locked" + PlayerPrefs.GetInt("LevelID").ToString(), 2);
            callFail = false;
            print("Clear 19");
        }
        else if (PlayerPrefs.GetInt("LevelID") == 31 && PlayerController.CounterValueInPlayerController < 2)
        {
            print("clear");
            GameObject.Find("Gameplay").GetComponent<Gameplay>().clear_Function();
            PlayerPrefs.SetInt("locked" + PlayerPrefs.GetInt("LevelID").ToString(), 2);
            callFail = false;
            print("Clear 20");
        }
        else if (PlayerPrefs.GetInt("LevelID") == 32 && PlayerController.CounterValueInPlayerController < 2)
        {
            print("clear");
            GameObject.Find("Gameplay").GetComponent<Gameplay>().clear_Function();
            PlayerPrefs.SetInt("locked" + PlayerPrefs.GetInt("LevelID").ToString(), 2);
            callFail = false;
            print("Clear 21");
        }

        else if (PlayerPrefs.GetInt("LevelID") == 33 && PlayerController.CounterValueInPlayerController < 2)
        {

            print("clear");
            GameObject.Find("Gameplay").GetComponent<Gameplay>().clear_Function();
            callFail = false;
            PlayerPrefs.SetInt("locked" + PlayerPrefs.GetInt("LevelID").ToString(), 2);
            print("Clear 22");
        }

        else if (PlayerPrefs.GetInt("LevelID") == 34 && PlayerController.CounterValueInPlayerController < 2)
        {
            print("clear");
            GameObject.Find("Gameplay").GetComponent<Gameplay>().clear_Function();
            PlayerPrefs.SetInt("locked" + PlayerPrefs.GetInt("LevelID").ToString(), 2);
            callFail = false;
            print("Clear 23");
        }
        else
        {



            // Reached when the level's counter exceeds its limit or when LevelID matches no
            // branch, such as 8, 10, 11 or 12. Those levels fail whatever the counter is.
            GameObject.Find("Gameplay").GetComponent<Gameplay>().fail_Function();
            print("Failed 1");
        }

    }

}
