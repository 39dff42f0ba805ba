using UnityEngine;

[System.Serializable]
public class Walls : MonoBehaviour
{
    //for destroying walls once they go past the initial shot location
    public Transform maincamera;
    public float cameraDistance;

    // Use this for initialization
    void Start()
    {
        maincamera = GameObject.FindGameObjectWithTag("MainCamera").transform;
    }

    // Update is called once per frame
    void Update()
    {
        // Becomes negative once the wall is behind the camera.
        cameraDistance = transform.position.z - maincamera.transform.position.z;

        //if distance to camera is less than x, destroy
        if (cameraDistance < -50)
            DestroyCrystal();
    }

    //destroy walls
    public void DestroyCrystal() => Destroy(gameObject);
}
