using UnityEngine;
using System.Collections;

[System.Serializable]
public class numberScript : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        StartCoroutine(DestroyLight());
    }

    // Update is called once per frame
    void Update()
    {

    }


    public IEnumerator DestroyLight()
    {
        // The number lasts 1 second, then its object is removed.
        yield return new WaitForSeconds(1);
        Destroy(gameObject);
    }
}
