using UnityEngine;

[System.Serializable]
public class SlidingBeamsHorizontal : MonoBehaviour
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

        // Only the object named Beam1 moves; any other copy has its velocity cleared and stays put
        // until hit.
        if (gameObject.name != "Beam1")
            GetComponent<Rigidbody>().velocity = Vector3.zero;

    }

    // Update is called once per frame
    void Update()
    {
        cameraDistance = transform.position.z - maincamera.transform.position.z;

        if (gameObject.name == "Beam1")
        {
            if (slideUp == true)
            {
                var position = transform.position;
                position.x += slideSpeed * Time.deltaTime;
                transform.position = position;
            }
            //on contact, object is not kinematic and rigidbody made to drop down into crevasse



            if (!slideUp)
            {
                var position = transform.position;
                position.x -= slideSpeed * Time.deltaTime;
                transform.position = position;
            }


            // Beam1 swings sideways between x -22 and 24, reversing at each edge.
            if (transform.position.x > 24)
                slideUp = false;

            if (gameObject.transform.position.x < -22)
                slideUp = true;
        }


        //if distance to camera is less than x, destroy
        if (cameraDistance < -50)
            DestroyCrystal();

    }

    void OnCollisionEnter(Collision info)
    {
        // Both tags free the beam to physics; hit is set the same way for each.
        if (info.gameObject.tag == "Ball")
        {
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
