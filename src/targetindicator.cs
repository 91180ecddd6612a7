using UnityEngine;

public class targetindicator : MonoBehaviour
{
    public GameObject[] tracking;
    // Start is called before the first frame update
    void Start()
    {

        tracking = GameObject.FindGameObjectsWithTag("ColliderPosition");
    }

    // Update is called once per frame
    void Update()
    {
        // Re-queried every frame, so newly tagged or reactivated targets are picked up.
        tracking = GameObject.FindGameObjectsWithTag("ColliderPosition");

        // Each active target overrides the previous LookAt, so the last active one in the array
        // wins.
        for (int i = 0; i < tracking.Length; i++)
        {
            if (tracking[i].activeSelf)
            {
                transform.LookAt(tracking[i].gameObject.transform.position);
        
            }
        }
    }
}
