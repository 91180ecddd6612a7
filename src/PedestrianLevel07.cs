using UnityEngine;

public class PedestrianLevel07 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }


    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name.Equals("pedestrian_triger"))
        {

            GameObject.Find("pedestrian_followed").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("pedestrian_not_followed").GetComponent<BoxCollider>().enabled = false;
            Invoke("Turn_Sophia_Off", 3);
        }


    }

    void Turn_Sophia_Off()
    {
        gameObject.SetActive(false);
    }


}
