/*
 * Runs one round of the shooter from the camera object. Start resets the round state and picks the
 * weapon prefab from the saved "Weapon" preference. Update moves the camera forward, shows the
 * distance, fires volleys on mouse clicks and counts the shots down. Round state lives in static
 * fields, and StartTitle reads gameStart from them. The first click or touch starts the round.
 * When the shots run out, the GameOver coroutine slows the camera, saves the best distance and
 * reloads the scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Scoring : MonoBehaviour
{
    //wall speed
    public int cameraSpeed;
    //wall speed sclowing down
    public int cameraSlow;
    //test, ignore
    public int cameraTestSpeed;

    //main wall speed
    public int cameraStandard;

    public int cameraReverse;

    /// <summary>
    /// Multiplies the cursor ray's direction to give launch velocity. In three-ball volleys, two
    /// balls use ballSpeed-5 and ballSpeed-10.
    /// </summary>
    public int ballSpeed;
    //used to show number of shots
    [System.NonSerialized]
    public static int ballCounter;
    /// <summary>
    /// Balls per click, 1 to 3, recomputed every frame from crystalCount.
    /// </summary>
    public int numBalls;
    //used to reset distance counter
    public int metres;

    //distance UI in game
    public Text distanceText;

    //more soon text
    public GameObject moreSoonText;

    //used to store the number of crystals
    [System.NonSerialized]
    public static int crystalCount;
    /// <summary>
    /// Copy of the static crystalCount that shows in the inspector, refreshed every frame, because
    /// static fields are not serialized.
    /// </summary>
    public int crystalCountDisp;

    //stores distance score
    [System.NonSerialized]
    public static int distance;



    //need camera and wall height for some purpose
    public GameObject camera;
    /// <summary>
    /// The camera's z position at Start, which distance is measured from.
    /// </summary>
    public float cameraZStart;

    //swaps between weapons in gameplay
    public GameObject ballPrefab;
    public GameObject starPrefab;
    public GameObject weaponPrefab;



    //for checking if the game has started and if game is over
    [System.NonSerialized]
    public static bool gameStart;
    [System.NonSerialized]
    public static bool gameOver;
    [System.NonSerialized]
    public static bool gameOverText;
    /// <summary>
    /// Guard so that only one GameOver sequence runs, even though Update starts the coroutine on
    /// every frame while gameOver is true.
    /// </summary>
    public bool gamingOver;

    /// <summary>
    /// Keeps Advert to one call per round once the camera passes z 8140. Only Start clears it.
    /// </summary>
    public bool adRunning;
    [System.NonSerialized]
    public static int adcall;

    // Use this for initialization
    void Start()
    {

        cameraSpeed = 0;
        // Each round starts with 30 shots.
        ballCounter = 30;
        distance = 0;
        gameStart = false;
        gameOver = false;
        gameOverText = false;


        // Needs a Camera component on this object.
        cameraZStart = gameObject.GetComponent<Camera>().transform.position.z;
        numBalls = 1;
        crystalCount = 0;
        adcall = 0;
        adRunning = false;

        //sets weapons
        if (PlayerPrefs.GetString("Weapon") == "Ball")
        {
            // Both "Ball" and any missing or unrecognised value give ballPrefab. Only "Star"
            // selects starPrefab.
            weaponPrefab = ballPrefab;
        }
        else if (PlayerPrefs.GetString("Weapon") == "Star")
        {
            weaponPrefab = starPrefab;
        }
        else
            weaponPrefab = ballPrefab;



    }

    void Update()
    {


        //this controls the visible distance on screen.
        if (!gameOver)
        {
            // Whole units of `metres` travelled, truncated by the cast. For example, with metres =
            // 10 and the camera 123 units past cameraZStart, distance is 12. Updates stop while
            // gameOver is true, which freezes the score shown.
            distance = (int)((gameObject.GetComponent<Camera>().transform.position.z - cameraZStart) / metres);
            distanceText.text = "" + distance;
        }

        //about to reach end of game? Spawn in "More soon" text.
        if (gameObject.transform.position.z > 8140)
        {
            // The camera stops advancing at z 8150, so once past 8140 this block runs every frame.
            moreSoonText.SetActive(true);
            if (!adRunning)
                Advert();
        }

        crystalCountDisp = crystalCount;
        // 0–7 crystals give one ball, 8–15 give two, and 16 or more give three. For example,
        // crystalCount 12 gives numBalls 2.
        if (crystalCount > 7 && crystalCount < 16)
            numBalls = 2;
        else if (crystalCount >= 16)
            numBalls = 3;
        else
            numBalls = 1;



        //can only shoot after game has started
        if (gameStart == true)
        {
            //move camera forward constantly on z axis
            if (gameObject.transform.position.z < 8150)
                gameObject.transform.Translate(Vector3.forward * cameraSpeed * Time.deltaTime);

            //shoot with left mouse button
            if (Input.GetMouseButtonDown(0) && gameStart == true && ballCounter > 0)
            {
                Ray mouseRay = Camera.main.ScreenPointToRay(Input.mousePosition);
                // The spawn point is the near-plane point under the cursor, moved 4 units forward
                // in z and 2 down. The direction stays the cursor ray's direction.
                mouseRay.origin = new Vector3(mouseRay.origin.x, mouseRay.origin.y, mouseRay.origin.z + 4);
                mouseRay.origin = new Vector3(mouseRay.origin.x,
                                              mouseRay.origin.y - 2,
                                              mouseRay.origin.z);
                if (numBalls == 1)
                {
                    GameObject ball = Instantiate(
                                                            weaponPrefab,
                                                            mouseRay.origin,
                                                            Quaternion.identity);
                    // Velocity is set only when the prefab has a Rigidbody.
                    if (ball.GetComponent<Rigidbody>() != null)
                        ball.GetComponent<Rigidbody>().velocity = mouseRay.direction * ballSpeed;
                }
                else if (numBalls == 2)
                {
                    // Each origin change builds on the last one, so this pair spawns at base x+4
                    // and then back at base x.
                    mouseRay.origin = new Vector3(mouseRay.origin.x + 4,
                                              mouseRay.origin.y,
                                              mouseRay.origin.z);

                    GameObject ball = Instantiate(
                                                            weaponPrefab,
                                                            mouseRay.origin,
                                                            Quaternion.identity);
                    if (ball.GetComponent<Rigidbody>() != null)
                        ball.GetComponent<Rigidbody>().velocity = mouseRay.direction * ballSpeed;
                    // Subtracting 4 undoes the earlier +4, so the second ball sits 4 units left of
                    // the first, at base x.
                    mouseRay.origin = new Vector3(mouseRay.origin.x - 4,
                                              mouseRay.origin.y,
                                              mouseRay.origin.z);

                    GameObject ball2 = Instantiate(
                                                            weaponPrefab,
                                                            mouseRay.origin,
                                                            Quaternion.identity);
                    if (ball2.GetComponent<Rigidbody>() != null)
                        ball2.GetComponent<Rigidbody>().velocity = mouseRay.direction * ballSpeed;
                }
                else if (numBalls == 3)
                {
                    // Three-ball offsets from the base point: (+4, 0) at ballSpeed-5, (0, 0) at
                    // ballSpeed-10, then (+2, +2) at full ballSpeed.
                    mouseRay.origin = new Vector3(mouseRay.origin.x + 4,
                                             mouseRay.origin.y,
                                             mouseRay.origin.z);
                    GameObject ball = Instantiate(
                                                            weaponPrefab,
                                                            mouseRay.origin,
                                                            Quaternion.identity);
                    if (ball.GetComponent<Rigidbody>() != null)
                        ball.GetComponent<Rigidbody>().velocity = mouseRay.direction * (ballSpeed-5);
                   mouseRay.origin = new Vector3(mouseRay.origin.x -4,
                                             mouseRay.origin.y,
                                             mouseRay.origin.z);
                    GameObject ball2 = Instantiate(
                                                            weaponPrefab,
                                                            mouseRay.origin,
                                                            Quaternion.identity);
                    if (ball2.GetComponent<Rigidbody>() != null)
                        ball2.GetComponent<Rigidbody>().velocity = mouseRay.direction * (ballSpeed - 10);

                    mouseRay.origin = new Vector3(mouseRay.origin.x + 2,
                                              mouseRay.origin.y + 2,
                                              mouseRay.origin.z);
                    GameObject ball3 = Instantiate(
                                                            weaponPrefab,
                                                            mouseRay.origin,
                                                            Quaternion.identity);
                    if (ball3.GetComponent<Rigidbody>() != null)
                        ball3.GetComponent<Rigidbody>().velocity = mouseRay.direction * ballSpeed;

                }

                // A click uses one shot, however many balls it spawned.
                ballCounter--;
            }
        }



        //start the game, this how to go from one scene to another
        if ((Input.GetMouseButtonDown(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)) && gameStart == false)
        {
            // This check comes after the shooting block, so the click that starts the round does
            // not also fire a shot.
            gameStart = true;
            cameraSpeed = cameraStandard;
        }
        //restart the game, this how to go from once scene to another
        if (ballCounter <= 0)
        {
            // Once this is set, Update starts GameOver on every frame. The gamingOver guard stops
            // the repeats.
            gameOver = true;
            ballCounter = 0;
        }

        if (gameOver == true)
            StartCoroutine(GameOver());

        //DEBUG STUFF BELOW
        if (Input.GetKeyDown(KeyCode.Escape))
            Application.LoadLevel(0);
    }
    public IEnumerator GameOver()
    {
        // Calls made while a sequence is already running end here at once.
        if (!(gamingOver))
        {
            gamingOver = true;





            // After two seconds, ballCounter is checked again. If it is above zero, the else
            // branch resumes the round.
            yield return new WaitForSeconds(2);
            if (ballCounter <= 0)
            {



                // The camera slows to cameraSlow. The distance shown stays frozen because gameOver
                // is still true.
                cameraSpeed = cameraSlow;
                gameOverText = true;
                yield return new WaitForSeconds(5);
                gameOverText = false;



                // Best distance is stored under "PlayerScore". GetInt returns 0 when the key is
                // missing, so the first positive distance is always saved.
                if (distance > PlayerPrefs.GetInt("PlayerScore"))
                    PlayerPrefs.SetInt("PlayerScore", distance);


                AdmobAd.Instance().LoadInterstitialAd();

                yield return new WaitForSeconds(4);

                // Reloading the scene runs Start again, which reassigns every static round field.
                Application.LoadLevel("MainGame");
            }
            else
            {
                // Clearing both flags lets a later run-out start a fresh GameOver sequence.
                gamingOver = false;
                gameOver = false;
                cameraSpeed = cameraStandard;
            }
        }
    }
    public void Advert()
    {
        // Set before the request, so later frames past z 8140 skip calling Advert again.
        adRunning = true;
        AdmobAd.Instance().LoadInterstitialAd();


    }

}
