using UnityEngine;
using System.Collections;

[System.Serializable]
public class Splash : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

        StartCoroutine(Timer());

    }

    // Update is called once per frame
    void Update()
    {

    }

    public IEnumerator Timer()
    {
        // Shows the splash for 4 seconds, then loads scene index 1.
        yield return new WaitForSeconds(4);
        Application.LoadLevel(1);
    }
}
