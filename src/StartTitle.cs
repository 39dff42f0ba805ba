/*
 * Makes its object fall and burst apart once the round starts, then removes it when the camera
 * passes. On every frame while Scoring.gameStart is true, gravity is on and an explosion force
 * centred on the object's own position is applied again.
 */
using UnityEngine;

[System.Serializable]
public class StartTitle : MonoBehaviour
{

    public Transform maincamera;
    public float cameraDistance;

    //used for explosions from balls
    public float explodeRadius;
    public float explodePower;
    //upwards explosion
    public float upModifier;


    // Use this for initialization
    void Start()
    {
        maincamera = GameObject.FindGameObjectWithTag("MainCamera").transform;
    }

    // Update is called once per frame
    void Update()
    {
        if (Scoring.gameStart == true)
        {
            GetComponent<Rigidbody>().useGravity = true;
            gameObject.GetComponent<Rigidbody>().AddExplosionForce(explodePower, transform.position, explodeRadius, upModifier);
        }
        cameraDistance = transform.position.z - maincamera.transform.position.z;

        // The object is destroyed once it is 5 units behind the camera.
        if (cameraDistance < -5)
            DestroyCrystal();
    }

    public void DestroyCrystal() => Destroy(gameObject);
}
