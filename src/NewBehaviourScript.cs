/*
 * Slides its object in a straight line from its starting position to pointB over three seconds,
 * using a coroutine started once in Start.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class NewBehaviourScript : MonoBehaviour
{

    public Vector3 pointB;

    // Use this for initialization
    void Start()
    {

        Vector3 pointA = transform.position;
        StartCoroutine(MoveObject(transform, pointA, pointB, 3.0f));
    }
    public IEnumerator MoveObject(Transform thisTransform, Vector3 startPos, Vector3 endPos, float time)
    {
        float i = 0.0f;
        float rate = 1.0f / time;
        while (i < 1.0f)
        {
            // i reaches 1 after `time` seconds. The last step can overshoot 1, and Lerp clamps it,
            // so the object lands exactly on endPos.
            i += Time.deltaTime * rate;
            thisTransform.position = Vector3.Lerp(startPos, endPos, i);
            yield return null;
        }
    }
}
