/*
 * Reacts to triggers by the entered collider's name, split on underscores into a prefix and an id.
 * Collider_N shows checkpoint N-1 of _Checkpoints and EndCollider_N hides it, for N from 1 to 4.
 * ChangeTorque_1 to _3 toggle the BoxCollider on child 6, and leaving ChangeTorque_2 turns its
 * trigger off so it becomes solid.
 */
using UnityEngine;

public class Checkpoint : MonoBehaviour
{
    public GameObject[] _Checkpoints;
    public GameObject changeTorque;

    private void OnTriggerEnter(Collider other)
    {
        string[] colliderName = other.name.Split(char.Parse("_"));

        // The id part is parsed as an integer, so names with these prefixes need a numeric suffix;
        // ids outside 1 to 4 match no case and change nothing.
        if (colliderName[0] == "Collider")
        {
            int idCollider = int.Parse(colliderName[1]);

            switch (idCollider) {
                case 1: _Checkpoints[0].SetActive(true); break;
                case 2: _Checkpoints[1].SetActive(true); break;
                case 3: _Checkpoints[2].SetActive(true); break;
                case 4: _Checkpoints[3].SetActive(true); break;
            }
        }


        if (colliderName[0] == "EndCollider")
        {
            int idCollider = int.Parse(colliderName[1]);

            switch (idCollider)
            {
                case 1: _Checkpoints[0].SetActive(false); break;
                case 2: _Checkpoints[1].SetActive(false); break;
                case 3: _Checkpoints[2].SetActive(false); break;
                case 4: _Checkpoints[3].SetActive(false); break;
            }
        }


        if (colliderName[0] == "ChangeTorque")
        {
            if (colliderName[1] == "1")
            {
                // The torque is printed before and after the collider toggle; the toggle itself
                // does not change _maxTorque.
                print("Torque" + GameObject.Find("car").GetComponent<CarController>()._maxTorque);
                transform.GetChild(6).gameObject.GetComponent<BoxCollider>().enabled = false;
                print("Torque"+GameObject.Find("car").GetComponent<CarController>()._maxTorque);
                // Making changeTorque a trigger lets objects pass through it instead of colliding.
                changeTorque.GetComponent<BoxCollider>().isTrigger = true;
                
            }

            if (colliderName[1] == "2") {
                print("Torque" + GameObject.Find("car").GetComponent<CarController>()._maxTorque);
                transform.GetChild(6).gameObject.GetComponent<BoxCollider>().enabled = true;
                print("Torque" + GameObject.Find("car").GetComponent<CarController>()._maxTorque);
            }

            if (colliderName[1] == "3")
            {
                print("Torque" + GameObject.Find("car").GetComponent<CarController>()._maxTorque);
                transform.GetChild(6).gameObject.GetComponent<BoxCollider>().enabled = false;
                print("Torque" + GameObject.Find("car").GetComponent<CarController>()._maxTorque);
            }

        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.name == "ChangeTorque_2") { 
            other.gameObject.GetComponent<BoxCollider>().isTrigger = false;
        }
    }

}
