/*
 * Parks a car and scores the result from trigger contacts. OnTriggerEnter arms FL for the player
 * and calls Gameplay's clear routine at once when an object tagged "1" through "4" enters.
 * CallClear applies per-level limits on the static Gameplay.count to choose clear or fail. Update
 * only refreshes the x/z offsets from this object to the player.
 */
using UnityEngine.UI;
using UnityEngine;

public class ParkingBehaviour1 : MonoBehaviour
{
    bool FL;
    bool FR;

    bool RL;

    bool RR;
    float xAxis;
    float zAxis;

    GameObject Player;

    public GameObject GearChangerIndication;

    public GameObject scroll_bar;
    public GameObject gear_Box;
    void Start()
    {
        // The scene needs an object tagged Player before Start runs, because Update reads its
        // position on every frame.
        Player = GameObject.FindGameObjectWithTag("Player");
        FL = false;
    }

    void Update()
    {

        // The offsets are this object's position minus the player's. Both are overwritten on each
        // frame.
        xAxis = this.gameObject.transform.position.x - Player.transform.position.x;
        zAxis = this.gameObject.transform.position.z - Player.transform.position.z;



    }

    void OnTriggerEnter(Collider other)
    {
        // A GameObject has a single tag, so a collider can match at most one of the two checks in
        // this method.
        if (other.gameObject.tag == "Player")
        {

            FL = true;
            print("Player Entered");
        }

        if (other.gameObject.tag == "1" || other.gameObject.tag == "2" || other.gameObject.tag == "3" || other.gameObject.tag == "4")

        {
            print("Ho jaaaaaaaaaaaaaa");
            // The clear happens on contact with no delay and no counter check. It uses the first
            // Gameplay that FindObjectOfType returns.
            FindObjectOfType<Gameplay>().clear_Function();
        }

    }

    void OnTriggerStay(Collider col)
    {


    }

    /// <summary>
    /// Unlike ParkingBehaviour, each level is a separate if with its own fail else. No level ID
    /// appears in more than one test, so at most one of clear or fail runs per call. IDs in no
    /// test, such as 8 or 17, do nothing.
    /// </summary>
    void CallClear()
    {

        print("Cleared/Failed");

        // These levels clear with no count check. They are not tested again by the pairs below.
        if (PlayerPrefs.GetInt("LevelID") == 13 || PlayerPrefs.GetInt("LevelID") == 15 || PlayerPrefs.GetInt("LevelID") == 16 || PlayerPrefs.GetInt("LevelID") == 18 || PlayerPrefs.GetInt("LevelID") == 19 || PlayerPrefs.GetInt("LevelID") == 0)
        {

            FindObjectOfType<Gameplay>().clear_Function();
        }

        // A pair clears when count is within the limit and fails otherwise. For example, level 1
        // with count 3 clears, and with count 4 it fails.
        if (PlayerPrefs.GetInt("LevelID") == 1 && Gameplay.count <= 3)
        {

            GameObject.Find("Gameplay").GetComponent<Gameplay>().clear_Function();
        }
        else if (PlayerPrefs.GetInt("LevelID") == 1)
        {



            GameObject.Find("Gameplay").GetComponent<Gameplay>().fail_Function();
        }
        if (PlayerPrefs.GetInt("LevelID") == 2 && Gameplay.count < 3)
        {

            GameObject.Find("Gameplay").GetComponent<Gameplay>().clear_Function();
        }
        else if (PlayerPrefs.GetInt("LevelID") == 2)
        {
            GameObject.Find("Gameplay").GetComponent<Gameplay>().fail_Function();
        }
        if (PlayerPrefs.GetInt("LevelID") == 3 && Gameplay.count < 4)
        {
            GameObject.Find("Gameplay").GetComponent<Gameplay>().clear_Function();


        }
        else if (PlayerPrefs.GetInt("LevelID") == 3)
        {
            GameObject.Find("Gameplay").GetComponent<Gameplay>().fail_Function();
        }
        if (PlayerPrefs.GetInt("LevelID") == 4 && Gameplay.count < 4)
        {

            GameObject.Find("Gameplay").GetComponent<Gameplay>().clear_Function();
        }
        else if (PlayerPrefs.GetInt("LevelID") == 4)
        {
            GameObject.Find("Gameplay").GetComponent<Gameplay>().fail_Function();
        }
        // The limits here are stricter than in ParkingBehaviour. Level 5 needs count < 3 here but
        // <= 3 there, and level 7 needs <= 1 here but <= 3 there.
        if (PlayerPrefs.GetInt("LevelID") == 5 && Gameplay.count < 3)
        {

            GameObject.Find("Gameplay").GetComponent<Gameplay>().clear_Function();
        }
        else if (PlayerPrefs.GetInt("LevelID") == 5)
        {
            GameObject.Find("Gameplay").GetComponent<Gameplay>().fail_Function();
        }
        if (PlayerPrefs.GetInt("LevelID") == 6 && Gameplay.count < 3)
        {


            GameObject.Find("Gameplay").GetComponent<Gameplay>().clear_Function();
        }
        else if (PlayerPrefs.GetInt("LevelID") == 6)
        {
            GameObject.Find("Gameplay").GetComponent<Gameplay>().fail_Function();

        }
        if (PlayerPrefs.GetInt("LevelID") == 7 && Gameplay.count <= 1)
        {

            GameObject.Find("Gameplay").GetComponent<Gameplay>().clear_Function();
        }
        else if (PlayerPrefs.GetInt("LevelID") == 7)
        {
            GameObject.Find("Gameplay").GetComponent<Gameplay>().fail_Function();
        }

        if (PlayerPrefs.GetInt("LevelID") == 9 && Gameplay.count < 4)
        {

            GameObject.Find("Gameplay").GetComponent<Gameplay>().clear_Function();
        }
        else if (PlayerPrefs.GetInt("LevelID") == 9)
        {
            GameObject.Find("Gameplay").GetComponent<Gameplay>().fail_Function();
        }
        if (PlayerPrefs.GetInt("LevelID") == 14 && Gameplay.count <= 1)
        {

            GameObject.Find("Gameplay").GetComponent<Gameplay>().clear_Function();
        }
        else if (PlayerPrefs.GetInt("LevelID") == 14)
        {
            GameObject.Find("Gameplay").GetComponent<Gameplay>().fail_Function();
        }
        if (PlayerPrefs.GetInt("LevelID") == 20 && Gameplay.count < 3)
        {

            GameObject.Find("Gameplay").GetComponent<Gameplay>().clear_Function();
        }
        else if (PlayerPrefs.GetInt("LevelID") == 20)
        {
            GameObject.Find("Gameplay").GetComponent<Gameplay>().fail_Function();
        }
        // Levels 14 and 21 allow a count of at most 1. Levels 22 and 23 reach the same limit
        // through < 2.
        if (PlayerPrefs.GetInt("LevelID") == 21 && Gameplay.count <= 1)
        {

            GameObject.Find("Gameplay").GetComponent<Gameplay>().clear_Function();
        }
        else if (PlayerPrefs.GetInt("LevelID") == 21)
        {
            GameObject.Find("Gameplay").GetComponent<Gameplay>().fail_Function();
        }
        if (PlayerPrefs.GetInt("LevelID") == 22 && Gameplay.count < 2)
        {

            GameObject.Find("Gameplay").GetComponent<Gameplay>().clear_Function();
        }
        else if (PlayerPrefs.GetInt("LevelID") == 22)
        {
            GameObject.Find("Gameplay").GetComponent<Gameplay>().fail_Function();
        }
        if (PlayerPrefs.GetInt("LevelID") == 23 && Gameplay.count < 2)
        {

            GameObject.Find("Gameplay").GetComponent<Gameplay>().clear_Function();
        }
        else if (PlayerPrefs.GetInt("LevelID") == 23)
        {
            GameObject.Find("Gameplay").GetComponent<Gameplay>().fail_Function();
        }

    }
}
