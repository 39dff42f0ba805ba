using UnityEngine;

[System.Serializable]
public class Sweeper : MonoBehaviour
{
    //JUST DEBUG TO KNOW WHAT THIS DOES

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Named OnCTriggerEnter, so Unity does not call it as a trigger message; it runs only if
    /// called directly.
    /// </summary>
    public void OnCTriggerEnter(Collider collision)
    {
        if (collision.gameObject.tag == "Crystal")
        {
            Debug.Log("Hit!");

        }
    }
}
