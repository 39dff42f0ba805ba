using UnityEngine;

[System.Serializable]
public class SlidingDoors : MonoBehaviour
{
    //for destroying crystals once they go past the initial shot location

    public bool hit;
    public Transform maincamera;
    public float cameraDistance;

    public bool slideRight;

    public float slideSpeed;
    public bool attached;

    // Use this for initialization
    void Start()
    {
        hit = false;
        maincamera = GameObject.FindGameObjectWithTag("MainCamera").transform;

        // Only the object named SlidingDoor slides; other pieces start at rest and ignore
        // collisions until then.
        if (gameObject.name != "SlidingDoor")
            GetComponent<Rigidbody>().velocity = Vector3.zero;

        slideRight = true;
        attached = false;


    }

    // Update is called once per frame
    void Update()
    {
        cameraDistance = transform.position.z - maincamera.transform.position.z;
        //on contact, object is not kinematic and rigidbody made to drop down into crevasse
        //if distance to camera is less than x, destroy
        if (cameraDistance < -50)
            DestroyCrystal();

        if (gameObject.name == "SlidingDoor")
        {
            if (slideRight == true)
            {
                var position = transform.position;
                position.x += slideSpeed * Time.deltaTime;
                transform.position = position;
            }

            if (!slideRight)
            {
                var position = transform.position;
                position.x -= slideSpeed * Time.deltaTime;
                transform.position = position;
            }


            // The door slides between x -100 and 100, always starting rightward.
            if (transform.position.x > 100)
                slideRight = false;

            if (gameObject.transform.position.x < -100)
                slideRight = true;
        }



    }

    void OnCollisionEnter(Collision info)
    {
        // The SlidingDoor itself is never freed by a collision. A "Ball" match here is on the
        // name, not the tag, so both branches make the piece non-kinematic and only the second
        // sets hit.
        if (gameObject.name != "SlidingDoor")
            if (info.gameObject.name == "Ball")
            {
                GetComponent<Rigidbody>().isKinematic = false;
                attached = false;


            }
            else
            {
                GetComponent<Rigidbody>().isKinematic = false;
                hit = true;
                attached = false;
            }

    }

    public void DestroyCrystal() => Destroy(gameObject);
}
