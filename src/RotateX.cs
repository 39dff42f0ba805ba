using UnityEngine;

[System.Serializable]
public class RotateX : MonoBehaviour
{
    //settings for crystal rotate type of effect on x axis
    public float speed = 3f;

    // Update is called once per frame
    void Update()
    {
        // Rotates by speed degrees per frame, not per second, so spin rate follows frame rate.
        transform.Rotate(Vector3.right * speed);
    }
}
