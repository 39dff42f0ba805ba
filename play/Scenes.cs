// The two scenes, built in code in place of scene files, with the inspector values of their objects,
// and the host's report of a contact. Used by the start and by the tests.
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Clearing first lets every test constructor call this again without doubling the list. The
    /// order gives the build indices, Splash 0 and MainGame 1, that Load(0) and Load(1) rely on.
    /// </summary>
    public static void Register()
    {
        Engine.Scenes.Clear();
        Engine.Scenes.Add(("Splash", BuildSplash));
        Engine.Scenes.Add(("MainGame", BuildMainGame));
    }

    // The host's physics reporting a contact: each side gets the message with the other.
    public static void Contact(string message, GameObject a, GameObject b)
    {
        // Both sides share one contact point halfway between them: objects at z 100 and z 120 meet
        // at z 110. a is told first, then b.
        var point = new ContactPoint((a.transform.position + b.transform.position) * 0.5f);
        a.SendMessage(message, new Collision(b, point));
        b.SendMessage(message, new Collision(a, point));
    }

    static void BuildSplash()
    {
        new GameObject("Splash").AddComponent<Splash>();
        Music();
    }

    static void BuildMainGame()
    {
        // Explosion, Flash and the weapons are prefabs: kept out of the scene, they get no
        // messages and are only copied when instantiated.
        var explosion = Engine.Prefab("Explosion");
        var blast = explosion.AddComponent<Explode>();
        (blast.explodePower, blast.explodeRadius, blast.upModifier) = (1000, 20, 2);
        var flash = Engine.Prefab("Flash");
        flash.AddComponent<lightScript>();
        // As a child of the explosion prefab, the flash is copied with every explosion, because
        // Engine.Copy copies children too.
        flash.transform.parent = explosion.transform;
        var ball = Weapon("Ball");
        var star = Weapon("Star");

        // Tagged MainCamera so Camera.main finds it. It sits at y 10, the height every Track
        // object gets.
        var camera = new GameObject("Camera") { tag = "MainCamera" };
        camera.transform.position = new Vector3(0, 10, 0);
        camera.AddComponent<Camera>();
        var scoring = camera.AddComponent<Scoring>();
        (scoring.cameraStandard, scoring.cameraSlow, scoring.ballSpeed, scoring.metres) = (30, 5, 60, 10);
        (scoring.ballPrefab, scoring.starPrefab) = (ball, star);
        scoring.distanceText = Label("Distance", "");
        scoring.moreSoonText = Label("MoreSoon", "More soon").gameObject;
        // The more-soon label starts inactive; the tests expect it to appear only near the end of
        // the track.
        scoring.moreSoonText.SetActive(false);
        // Kinematic, so Move leaves it in place. As the camera's child, it is removed with the
        // camera, since Kill removes children recursively.
        var body = Place<Rigidbody>("CameraBody", 10, 0);
        body.isKinematic = true;
        body.transform.parent = camera.transform;
        // The crash script uses the same ball and star prefabs as Scoring.
        var crash = body.gameObject.AddComponent<CamerBody>();
        (crash.hitText, crash.ballFall, crash.ballPrefab, crash.starPrefab) = (Label("HitText", ""), 1, ball, star);

        var gui = new GameObject("GUI").AddComponent<GUIScript2D>();
        gui.scoreImage = Sprite("ScoreImage");
        gui.scoreText = Label("Score", "");
        gui.TapText = Label("Tap", "Tap to start");
        gui.gameOverText = Label("GameOver", "");
        gui.bestScoreText = Label("Best", "");
        var count = Sprite("BallCount");
        // Each streak script is given the sprite on its own object.
        count.gameObject.AddComponent<BallCount>().spriteCount = count;
        var size = Sprite("BallNumCount");
        size.gameObject.AddComponent<BallNumCount>().spriteCount = size;
        // The title floats above the start of the track with gravity off; the tests expect the
        // first tap to turn gravity back on.
        var title = Place<Rigidbody>("Title", 12, 20);
        title.useGravity = false;
        var lift = title.gameObject.AddComponent<StartTitle>();
        (lift.explodePower, lift.explodeRadius, lift.upModifier) = (15, 10, 1);
        Music();
        new GameObject("Restart").AddComponent<Restart>();

        // Along the track, each clean-up point farther than the one before.
        var crystal = Track<Crystal>("Crystal2", 100);
        (crystal.explodePower, crystal.explodeRadius, crystal.upModifier) = (500, 10, 2);
        var diamond = Track<Diamond>("Diamond1", 120);
        (diamond.explodePower, diamond.explodeRadius, diamond.upModifier) = (500, 10, 2);
        var bird = Track<Bird>("CrystalBird", 140);
        bird.explodePrefab = explosion.transform;
        Place<Renderer>("BirdCrystal", 11, 140).transform.parent = bird.transform;
        var disc = Track<Disc>("Disc", 160);
        (disc.explodePower, disc.explodeRadius, disc.upModifier) = (500, 10, 2);
        Track<Beams>("Beam2", 180);
        Track<SlidingBeamsHorizontal>("Beam1", 200).slideSpeed = 10;
        Track<SlidingBeams>("SlidingBeam", 220).slideSpeed = 10;
        Track<SlidingDoors>("SlidingDoor", 240).slideSpeed = 20;
        // A second sliding door just past the first, keeping the script's own default slide speed.
        Track<SlidingDoors>("Door1", 245);
        Track<Walls>("Wall", 260);
        // Turned 90 degrees about y.
        Track<Movetruckright>("Truck", 280).transform.rotation = Quaternion.Euler(0, 90, 0);
        // The target point is 10 above the mover, which starts at y 10.
        Track<NewBehaviourScript>("Mover", 300).pointB = new Vector3(0, 20, 300);
        Track<RotateX>("Spinner", 320);
        Track<HitShip>("Ship", 340).Explode = explosion;
        Track<AudioSource>("SmashSound", 360).gameObject.AddComponent<SmashSOunds>();
        // The tag is all that marks the obstacle; it carries no script of its own.
        Track<Renderer>("Obstacle", 380).gameObject.tag = "HitObject";
        Track<Sweeper>("Sweeper", 400).gameObject.tag = "Sweeper";
    }

    static void Music()
    {
        // Both scenes build a music object; the tests expect only one object tagged Music once
        // MainGame has loaded.
        var music = new GameObject("Music") { tag = "Music" };
        music.AddComponent<AudioSource>();
        music.AddComponent<MusicLooper>();
    }

    /// <summary>
    /// Ball and star prefabs are built the same way and both tagged Ball; only the name differs.
    /// </summary>
    static GameObject Weapon(string name)
    {
        var go = Engine.Prefab(name);
        go.tag = "Ball";
        go.AddComponent<Rigidbody>().mass = 100;
        var ball = go.AddComponent<Ball>();
        // Each call makes a new prefab, so the ball and the star each own separate sound and popup
        // prefabs.
        ball.ballSoundPrefab = Sound("BallSound");
        ball.diamondSoundPrefab = Sound("DiamondSound");
        ball.doorSoundPrefab = Sound("DoorSound");
        ball.blankSoundPrefab = Sound("BeamSound");
        ball.numPrefab = Popup("+3");
        ball.numPrefab5 = Popup("+5");
        return go;
    }

    static Transform Sound(string name)
    {
        var go = Engine.Prefab(name);
        go.AddComponent<AudioSource>();
        go.AddComponent<DiamondSound>();
        return go.transform;
    }

    static Transform Popup(string name)
    {
        var go = Engine.Prefab(name);
        // The popup's text is its name, "+3" or "+5", so its clones are found as "+3(Clone)" or
        // "+5(Clone)".
        go.AddComponent<Text>().text = name;
        go.AddComponent<numberScript>();
        return go.transform;
    }

    /// <summary>
    /// A live scene object, not a prefab, so the component's Awake runs as it is added and its
    /// Start waits for the next frame.
    /// </summary>
    static T Place<T>(string name, float y, float z) where T : Component, new()
    {
        var go = new GameObject(name);
        go.transform.position = new Vector3(0, y, z);
        return go.AddComponent<T>();
    }

    // A track object waits in place on a kinematic body until something frees it.
    static T Track<T>(string name, float z) where T : Component, new()
    {
        // Every track object sits at x 0 and y 10, with only z differing; the script is added to
        // the same object as the body.
        var body = Place<Rigidbody>(name, 10, z);
        body.isKinematic = true;
        return body.gameObject.AddComponent<T>();
    }

    static Text Label(string name, string text)
    {
        var label = new GameObject(name).AddComponent<Text>();
        label.text = text;
        return label;
    }

    static tk2dSprite Sprite(string name)
    {
        var go = new GameObject(name);
        // The Renderer goes on before the sprite, so the screen listing always finds one.
        go.AddComponent<Renderer>();
        return go.AddComponent<tk2dSprite>();
    }
}
