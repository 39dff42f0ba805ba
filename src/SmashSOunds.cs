/*
 * Plays this object's AudioSource each time a collider tagged "Ball" enters its trigger.
 */
using UnityEngine;

[System.Serializable]
public class SmashSOunds : MonoBehaviour
{




    void OnTriggerEnter(Collider thing)
    {


        if (thing.tag == "Ball")
        {
            GetComponent<AudioSource>().Play();
        }
    }

}
