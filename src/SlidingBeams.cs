using UnityEngine;

[System.Serializable]
public class SlidingBeams : MonoBehaviour
{
    //for destroying crystals once they go past the initial shot location

    public bool hit;
    public Transform maincamera;
    public float cameraDistance;

    public bool slideUp;

    public float slideSpeed;

    // Use this for initialization
    void Start()
    {
        hit = false;
        maincamera = GameObject.FindGameObjectWithTag("MainCamera").transform;

    }

    // Update is called once per frame
    void Update()
    {
        // Negative once the beam is behind the camera.
        cameraDistance = transform.position.z - maincamera.transform.position.z;

        if (slideUp == true)
        {
            var position = transform.position;
            position.y += slideSpeed * Time.deltaTime;
            transform.position = position;
        }
        //on contact, object is not kinematic and rigidbody made to drop down into crevasse



        if (!slideUp)
        {
            var position = transform.position;
            position.y -= slideSpeed * Time.deltaTime;
            transform.position = position;
        }


        // The beam travels up and down between y -2 and 38, reversing at each edge; a beam
        // starting outside that band is pulled back in.
        if (transform.position.y > 38)
            slideUp = false;

        if (transform.position.y < -2)
            slideUp = true;


        //if distance to camera is less than x, destroy
        if (cameraDistance < -50)
            DestroyCrystal();

    }

    void OnCollisionEnter(Collision info)
    {
        if (info.gameObject.tag == "Ball")
        {
            // Either a ball or a sweeper hit hands the beam to physics, so it can fall.
            GetComponent<Rigidbody>().isKinematic = false;
            hit = true;

        }
        if (info.gameObject.tag == "Sweeper")
        {
            GetComponent<Rigidbody>().isKinematic = false;
            hit = true;

        }

    }
    // destroying crystals
    public void DestroyCrystal() => Destroy(gameObject);
}
