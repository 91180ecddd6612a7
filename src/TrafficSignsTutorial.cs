/*
 * Shows a sign tutorial: when this car enters a trigger tagged for a sign type, it shows that
 * sign's panel (and, for most signs, a close-up camera), freezes the car by making its Rigidbody
 * kinematic, and schedules a method seven seconds later that hides them and frees the car. Start
 * looks up every panel and camera by scene name and hides them, so the inspector values are
 * overwritten. Each sign has its own panel and camera fields, and the Invoke targets are chosen by
 * method-name strings, so renaming a close method requires updating its string too.
 */
using UnityEngine;

public class TrafficSignsTutorial : MonoBehaviour
{

    public GameObject TwoWayPanel;
    public GameObject StopPanel;
    public GameObject YieldPanel;
    public GameObject U_TurnPanel;
    public GameObject SignalsAheadPanel;
    public GameObject BreakerPanel;
    public GameObject TurnRightPanel;
    public GameObject cam2way;
    public GameObject breakerCam;
    public GameObject rightCam;
    public GameObject camU_turn;
    public GameObject camforStopSign;

    // Start is called before the first frame update
    void Start()
    {
        // GameObject.Find only finds active objects, so every named panel and camera must be
        // active in the scene when Start runs, or the SetActive calls below throw on a null
        // reference.
        TwoWayPanel = GameObject.Find("2WayPanel");
        StopPanel = GameObject.Find("StopPanel");
        YieldPanel = GameObject.Find("YieldPanel");
        U_TurnPanel = GameObject.Find("U_TurnPanel");
        SignalsAheadPanel = GameObject.Find("SignalsPanel");
        BreakerPanel = GameObject.Find("SpeedBreakerPanel");
        TurnRightPanel = GameObject.Find("RightTurnPanel");
        cam2way = GameObject.Find("CameraForTwoWay");
        breakerCam = GameObject.Find("CameraForBreaker");
        rightCam = GameObject.Find("CameraForRightTurn");
        camU_turn = GameObject.Find("CameraForUTurn");
        camforStopSign = GameObject.Find("CameraForStop");

        // Everything is hidden right away, so panels appear only when their trigger is entered.
        TwoWayPanel.SetActive(false);
        StopPanel.SetActive(false);
        YieldPanel.SetActive(false);
        U_TurnPanel.SetActive(false);
        SignalsAheadPanel.SetActive(false);
        BreakerPanel.SetActive(false);
        TurnRightPanel.SetActive(false);
        cam2way.SetActive(false);
        breakerCam.SetActive(false);
        rightCam.SetActive(false);
        camU_turn.SetActive(false);
        camforStopSign.SetActive(false);
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag== "TwoWay")
        {
            print("Traffic two way on this road, be carefull");
            TwoWayPanel.SetActive(true);
            cam2way.SetActive(true);
            // Making the Rigidbody kinematic stops physics from moving the car while the panel is
            // shown; the matching close method sets it back after 7 seconds.
            gameObject.GetComponent<Rigidbody>().isKinematic = true;
            Invoke("TwoWayPanelClose", 7f);
        }

        else if (other.gameObject.tag == "Breaker")
        {
            print("Breaker Ahead");
            BreakerPanel.SetActive(true);
            breakerCam.SetActive(true);
            gameObject.GetComponent<Rigidbody>().isKinematic = true;
            Invoke("BreakerSpeedPanel", 7f);
        }
        else if (other.gameObject.tag == "TurnRight")
        {
            print("Right turn Ahead");
            TurnRightPanel.SetActive(true);
            rightCam.SetActive(true);
            gameObject.GetComponent<Rigidbody>().isKinematic = true;
            Invoke("Right", 7f);
        }
        else if (other.gameObject.tag == "Yielding")
        {
            // The yield sign has no camera of its own, so only its panel is toggled.
            print("Yield Here");
            YieldPanel.SetActive(true);
            gameObject.GetComponent<Rigidbody>().isKinematic = true;
            Invoke("YieldSign", 7f);
        }
        else if (other.gameObject.tag == "UTurn")
        {
            print("U turn sign");
            U_TurnPanel.SetActive(true);
            camU_turn.SetActive(true);
            gameObject.GetComponent<Rigidbody>().isKinematic = true;
            Invoke("U_TurnSign", 7f);
        }

        else if (other.gameObject.tag == "Stop")
        {
            print("Stop sign");
            StopPanel.SetActive(true);
            camforStopSign.SetActive(true);
            gameObject.GetComponent<Rigidbody>().isKinematic = true;
            Invoke("StopSign", 7f);
        }
        else if (other.gameObject.tag == "Final")
        {
          
            // The final panel neither freezes the car nor switches cameras, but FinalInstructions
            // still sets isKinematic to false when it closes the panel.
            SignalsAheadPanel.SetActive(true);
            Invoke("FinalInstructions", 7f);
        }

    }

    /// <summary>
    /// Every close method undoes exactly what its trigger branch turned on, and always ends by
    /// setting isKinematic back to false so the car can move again.
    /// </summary>
    void TwoWayPanelClose()
    {
        TwoWayPanel.SetActive(false);
        cam2way.SetActive(false);
        gameObject.GetComponent<Rigidbody>().isKinematic = false;
    }
    void BreakerSpeedPanel ()
    {
        BreakerPanel.SetActive(false);
        breakerCam.SetActive(false);
        gameObject.GetComponent<Rigidbody>().isKinematic = false;
    }
    void Right()
    {
        TurnRightPanel.SetActive(false);
        rightCam.SetActive(false);
        gameObject.GetComponent<Rigidbody>().isKinematic = false;
    }

    void YieldSign()
    {
        YieldPanel.SetActive(false);
        gameObject.GetComponent<Rigidbody>().isKinematic = false;
    }

    void U_TurnSign()
    {
        U_TurnPanel.SetActive(false);
        camU_turn.SetActive(false);
        gameObject.GetComponent<Rigidbody>().isKinematic = false;
    }

    void StopSign()
    {
        // Closes the stop-sign panel and camera before giving physics back to the car.
        StopPanel.SetActive(false);
        camforStopSign.SetActive(false);
        gameObject.GetComponent<Rigidbody>().isKinematic = false;
        gameObject.GetComponent<Rigidbody>().isKinematic = false;
    }

    void FinalInstructions()
    {
        // Hides the final panel seven seconds after the "Final" trigger.
        SignalsAheadPanel.SetActive(false);
        gameObject.GetComponent<Rigidbody>().isKinematic = false;
    }
}
