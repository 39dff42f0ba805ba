using UnityEngine;
using System.Collections;

[System.Serializable]
public class lightScript : MonoBehaviour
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
        // The light lasts 0.2 seconds, then its object is removed.
        yield return new WaitForSeconds(0.2f);
        Destroy(gameObject);
    }
}
