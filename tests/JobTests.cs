// One short test for each job of the game, through the scenes that play/ builds, then the rules the
// jobs rest on. The scripts share static state, so the tests run one at a time from a fresh scene.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    /// <summary>
    /// xUnit builds a new instance for every test, so this runs before each one: scenes are
    /// registered again, every object, coroutine, input and pending load is forgotten, and
    /// preferences are emptied.
    /// </summary>
    public JobTests()
    {
        Scenes.Register();
        Engine.Reset();
        PlayerPrefs.DeleteAll();
    }

    // MainGame loaded and started, the run not yet.
    static void Game()
    {
        // Load only builds; the Step runs every Start, leaving the game waiting for its first tap.
        Engine.Load(1);
        Engine.Step();
    }

    /// <summary>
    /// The centre of the stub camera's 800 by 600 screen.
    /// </summary>
    static void Click() => Engine.Click(400, 300);

    static void SpendAllShots()
    {
        // Thirty clicks, as many as the 30 shots a run starts with; callers click once first to
        // start the run.
        for (var i = 0; i < 30; i++)
        {
            Click();
        }
    }

    static GameObject Find(string name) => Engine.Find(name);

    static Vector3 At(string name) => Find(name).transform.position;

    static Rigidbody Body(string name) => Find(name).GetComponent<Rigidbody>();

    static string Text(string name) => Find(name).GetComponent<Text>().text;

    static string Sprite(string name) => Find(name).GetComponent<tk2dSprite>().spriteName;

    /// <summary>
    /// Stars also carry the Ball tag, so this counts both.
    /// </summary>
    static int Balls => GameObject.FindGameObjectsWithTag("Ball").Length;

    /// <summary>
    /// The ad counter belongs to one static instance that outlives each test, so tests compare
    /// against the count read at their start.
    /// </summary>
    static int Ads => AdmobAd.Instance().interstitialRequests;

    /// <summary>
    /// Both objects receive the message, and no frame runs afterwards.
    /// </summary>
    static void Hit(string a, string b) => Scenes.Contact("OnCollisionEnter", Find(a), Find(b));

    /// <summary>
    /// Only z changes; the camera stays at x 0 and y 10.
    /// </summary>
    static void MoveCamera(float z) => Find("Camera").transform.position = new Vector3(0, 10, z);

    [Fact]
    public void SplashGivesWayToMainGameAfterFourSeconds()
    {
        // At 0.02 s a frame, 3.9 s is 195 frames and the scene is still Splash. Another 0.2 s
        // reaches 205 frames, past four seconds, and the load takes effect at the end of that
        // frame.
        Engine.Load(0);
        Engine.Run(3.9f);
        Assert.Equal("Splash", Application.loadedLevelName);
        Engine.Run(0.2f);
        Assert.Equal("MainGame", Application.loadedLevelName);
    }

    [Fact]
    public void MusicLivesOnAcrossScenesAndFollowsItsPreference()
    {
        Engine.Load(0);
        var music = Find("Music");
        Engine.Run(4.1f);
        Assert.Equal("MainGame", Application.loadedLevelName);
        // The same music object survives the scene change, and no second one carries the Music
        // tag.
        Assert.Equal(new[] { music }, GameObject.FindGameObjectsWithTag("Music"));
        var sound = music.GetComponent<AudioSource>();
        // "Loud" gives 0.6, the same as "On"; each new preference takes effect within one frame.
        foreach (var (value, volume) in new[] { ("Off", 0f), ("On", 0.6f), ("Loud", 0.6f) })
        {
            PlayerPrefs.SetString("Music", value);
            Engine.Step();
            Assert.Equal(volume, sound.volume);
        }
    }

    [Fact]
    public void RaceSceneRemovesTheMusic()
    {
        // An empty scene is appended at index 2. A load asked for during the first frame happens
        // at that frame's end, so two frames are enough.
        Engine.Scenes.Add(("Race", () => { }));
        Engine.Load(0);
        Application.LoadLevel("Race");
        Engine.Run(0.04f);
        Assert.Empty(GameObject.FindGameObjectsWithTag("Music"));
    }

    [Fact]
    public void FirstClickStartsTheRunAndThrowsNothing()
    {
        Game();
        // With preferences emptied, no best score is saved, so it reads 0.
        Assert.Equal("Best: 0 m", Text("Best"));
        Assert.False(Find("ScoreImage").GetComponent<Renderer>().enabled);
        Click();
        Engine.Run(0.5f);
        // Half a second after the tap the camera is near z 15, about 30 units a second.
        Assert.InRange(At("Camera").z, 14.5, 15.5);
        Assert.Equal("", Text("Tap"));
        Assert.True(Find("ScoreImage").GetComponent<Renderer>().enabled);
        // The starting tap spends no shot and throws nothing.
        Assert.Equal("30", Text("Score"));
        Assert.True(Body("Title").useGravity);
        Assert.True(Body("Title").velocity.y > 0);
        Assert.Equal(0, Balls);
    }

    [Fact]
    public void TouchStartsTheRunToo()
    {
        Game();
        Engine.Touch(400, 300);
        Assert.Equal("", Text("Tap"));
        Assert.Equal(0, Balls);
    }

    [Fact]
    public void ClickThrowsFromTheTapPointAlongTheRay()
    {
        // Any weapon preference other than "Star" throws balls.
        PlayerPrefs.SetString("Weapon", "Laser");
        Game();
        Click();
        // The tap is 200 pixels right of centre. With a 60 degree field of view and 600 pixels of
        // height, the ray leans sideways tan 30° × 200 / 300 ≈ 0.385 per unit forward, hence the
        // positive x velocity.
        Engine.Click(600, 300);
        var ball = Find("Ball(Clone)");
        var camera = At("Camera");
        // The ball appears 2 below and 4 ahead of the camera.
        Assert.Equal(camera.x, ball.transform.position.x, 3);
        Assert.Equal(camera.y - 2, ball.transform.position.y, 3);
        Assert.Equal(camera.z + 4, ball.transform.position.z, 3);
        Assert.True(ball.GetComponent<Rigidbody>().velocity.x > 0);
        // One throw spends one shot: 30 becomes 29.
        Assert.Equal(29, Scoring.ballCounter);
        Engine.Step();
        Assert.True(ball.GetComponent<Rigidbody>().velocity.y > 5);
        Assert.NotNull(Find("BallSound(Clone)"));
    }

    [Fact]
    public void ThrowSizeFollowsTheStreakEdgesAndNeedsShots()
    {
        Game();
        Click();
        // Streaks below 8 throw one ball, 8 to 15 throw two, and 16 and up throw three. Each click
        // spends one shot however many balls it throws, so four throws leave 26.
        foreach (var (streak, thrown) in new[] { (7, 1), (8, 2), (15, 2), (16, 3) })
        {
            var before = Balls;
            Scoring.crystalCount = streak;
            Click();
            Assert.Equal(before + thrown, Balls);
        }
        Assert.Equal(26, Scoring.ballCounter);
        // With no shots left, a click throws nothing.
        Scoring.ballCounter = 0;
        var left = Balls;
        Click();
        Assert.Equal(left, Balls);
    }

    [Fact]
    public void StarPreferenceThrowsAndSpillsStars()
    {
        PlayerPrefs.SetString("Weapon", "Star");
        Game();
        Click();
        Click();
        Assert.NotNull(Find("Star(Clone)"));
        Assert.Null(Find("Ball(Clone)"));
        // Under the Star preference, a crash spills no Ball clones.
        Hit("CameraBody", "Obstacle");
        Assert.Null(Find("Ball(Clone)"));
        Assert.Equal(2, Balls);
    }

    [Fact]
    public void HittingCrystalsAndBirdsWinsShots()
    {
        Game();
        Click();
        Click();
        // 29 after the throw plus 3 for a crystal gives 32, and the streak rises to 1; the crystal
        // also loses its kinematic hold.
        Hit("Ball(Clone)", "Crystal2");
        Assert.Equal(32, Scoring.ballCounter);
        Assert.Equal(1, Scoring.crystalCount);
        Assert.NotNull(Find("DiamondSound(Clone)"));
        Assert.NotNull(Find("+3(Clone)"));
        Assert.False(Body("Crystal2").isKinematic);
        Click();
        // The third click spends one shot (31) and a bird adds 5, giving 36. After a frame the
        // bird is gone and an explosion appears, while BirdCrystal is still found.
        Hit("Ball(Clone)", "CrystalBird");
        Engine.Step();
        Assert.Equal(36, Scoring.ballCounter);
        Assert.NotNull(Find("+5(Clone)"));
        Assert.Null(Find("CrystalBird"));
        Assert.NotNull(Find("BirdCrystal"));
        Assert.NotNull(Find("Explosion(Clone)"));
    }

    [Fact]
    public void BallScoresOnceAndPlaysBeamAndDoorSoundsUntilThen()
    {
        Game();
        Click();
        Click();
        Hit("Ball(Clone)", "Beam1");
        Hit("Ball(Clone)", "Door1");
        Assert.NotNull(Find("BeamSound(Clone)"));
        Assert.NotNull(Find("DoorSound(Clone)"));
        Hit("Ball(Clone)", "Diamond1");
        Hit("Ball(Clone)", "CrystalBird");
        // Only the diamond scored: 29 + 3 = 32. The bird hit after it adds nothing and shows no
        // +5.
        Assert.Equal(32, Scoring.ballCounter);
        Assert.Null(Find("+5(Clone)"));
        // By 1.1 s later the earlier door sound is gone, and a door hit after scoring plays none.
        Engine.Run(1.1f);
        Hit("Ball(Clone)", "SlidingDoor");
        Assert.Null(Find("DoorSound(Clone)"));
    }

    [Fact]
    public void StreakSpritesFollowTheStreak()
    {
        Game();
        // Each row gives the streak, the count sprite and the size sprite; streaks of 17 and 18
        // share the last count sprite.
        foreach (var (streak, count, size) in new[] { (0, "BallCountEmpty", "Balls1"), (10, "BallCount1", "Balls2"), (16, "BallCount7", "Balls3"), (17, "BallCount8", "Balls3"), (18, "BallCount8", "Balls3") })
        {
            Scoring.crystalCount = streak;
            Engine.Step();
            Assert.Equal(count, Sprite("BallCount"));
            Assert.Equal(size, Sprite("BallNumCount"));
        }
    }

    [Fact]
    public void MissedSceneCrystalResetsTheStreakButACloneDoesNot()
    {
        Game();
        // A copy placed 20 units behind the camera, which is at z 0.
        var clone = UnityEngine.Object.Instantiate(Find("Diamond1"), new Vector3(0, 10, -20), Quaternion.identity);
        Scoring.crystalCount = 5;
        Engine.Step();
        // An object converts to false once destroyed: the copy is removed within the frame, yet
        // the streak stays at 5.
        Assert.False(clone);
        Assert.Equal(5, Scoring.crystalCount);
        // A camera at z 111 is more than 10 past Crystal2 at z 100, so the original crystal is
        // removed and, being missed, resets the streak.
        MoveCamera(111);
        Engine.Step();
        Assert.Null(Find("Crystal2"));
        Assert.Equal(0, Scoring.crystalCount);
    }

    [Fact]
    public void CrashSpillsTenShotsAndShowsItsText()
    {
        // The fog is grey before the run; the red set after the crash has gone back to grey 1.1 s
        // later.
        RenderSettings.fogColor = new Color(0.5f, 0.5f, 0.5f, 1);
        Game();
        Click();
        Hit("CameraBody", "Obstacle");
        RenderSettings.fogColor = new Color(1, 0, 0, 1);
        Engine.Run(0.6f);
        // Losing 10 of 30 leaves 20, and the newest spilled ball lies more than 20 units ahead of
        // the camera.
        Assert.Equal(20, Scoring.ballCounter);
        Assert.Equal(10, Balls);
        Assert.True(At("Ball(Clone)").z > At("Camera").z + 20);
        Assert.Equal("Hit object! Lose 10", Text("HitText"));
        Engine.Run(0.5f);
        Assert.Equal(new Color(0.5f, 0.5f, 0.5f, 1), RenderSettings.fogColor);
        // The crash text clears within about 3 s of the crash.
        Engine.Run(2);
        Assert.Equal("", Text("HitText"));
    }

    [Fact]
    public void CrashLosesOnceWhileItsTextShowsAndNeverBelowZero()
    {
        Game();
        Click();
        // 15 throws take the shots from 30 to 15. The first crash leaves 5, and a second crash
        // while its text still shows loses nothing.
        for (var i = 0; i < 15; i++)
        {
            Click();
        }
        Hit("CameraBody", "Obstacle");
        Engine.Run(1);
        Hit("CameraBody", "Obstacle");
        Engine.Run(1);
        Assert.Equal(5, Scoring.ballCounter);
        Engine.Run(3);
        var before = Balls;
        // With the text gone, a crash with only 5 shots left spills just those 5 and stops at 0.
        Hit("CameraBody", "Obstacle");
        Engine.Run(1);
        Assert.Equal(0, Scoring.ballCounter);
        Assert.Equal(before + 5, Balls);
    }

    [Fact]
    public void DistanceShowsWholeMetresTravelled()
    {
        Game();
        Click();
        Engine.Run(2.1f);
        // The distance is shown as a whole number with no unit.
        Assert.Equal("6", Text("Distance"));
    }

    [Fact]
    public void OutOfShotsEndsTheRunSavesTheBestAndReloads()
    {
        var ads = Ads;
        Game();
        Click();
        Engine.Run(2);
        SpendAllShots();
        var distance = Text("Distance");
        // The run ends two seconds after the last shot: no message at 1.9 s, the message by 2.1 s.
        Engine.Run(1.9f);
        Assert.Equal("", Text("GameOver"));
        Engine.Run(0.2f);
        Assert.Equal("All out! You travelled " + distance + " metres", Text("GameOver"));
        var z = At("Camera").z;
        Engine.Run(1);
        // After game over the camera crawls at about 5 units a second and the distance stops
        // counting.
        Assert.InRange(At("Camera").z - z, 4.5, 5.5);
        Assert.Equal(distance, Text("Distance"));
        Engine.Run(3.8f);
        Assert.NotEqual("", Text("GameOver"));
        // The message lasts four seconds. As it clears, the distance is saved as the best score
        // and one ad is requested; the reload then shows the new best with shots back at 30.
        Engine.Run(0.2f);
        Assert.Equal("", Text("GameOver"));
        Assert.Equal(int.Parse(distance), PlayerPrefs.GetInt("PlayerScore"));
        Assert.Equal(ads + 1, Ads);
        Engine.Run(4);
        Assert.Equal("Best: " + distance + " m", Text("Best"));
        Assert.Equal(30, Scoring.ballCounter);
    }

    [Fact]
    public void ShotsWonBackBeforeGameOverKeepTheRunGoing()
    {
        Game();
        Click();
        SpendAllShots();
        // Hitting the crystal wins 3 shots before the run ends, so 2.5 s later the camera still
        // moves about 30 units a second and no game over appears.
        Hit("Ball(Clone)", "Crystal2");
        Engine.Run(2.5f);
        var z = At("Camera").z;
        Engine.Run(1);
        Assert.InRange(At("Camera").z - z, 29.5, 30.5);
        Assert.Equal("", Text("GameOver"));
        Assert.Equal(3, Scoring.ballCounter);
    }

    [Fact]
    public void BestIsKeptOnlyWhenBeaten()
    {
        PlayerPrefs.SetInt("PlayerScore", 999);
        Game();
        Click();
        SpendAllShots();
        // 7.1 s covers game over, the message and the reload; a shorter run leaves 999 in place.
        Engine.Run(7.1f);
        Assert.Equal(999, PlayerPrefs.GetInt("PlayerScore"));
    }

    [Fact]
    public void EndOfTrackShowsMoreSoonRequestsOneAdAndStops()
    {
        var ads = Ads;
        Game();
        Click();
        Assert.False(Find("MoreSoon").activeSelf);
        MoveCamera(8130);
        Engine.Run(0.4f);
        Assert.True(Find("MoreSoon").activeSelf);
        Engine.Run(1);
        var z = At("Camera").z;
        // The camera stops between 8150 and 8151 and stays there, and only one ad is requested.
        Assert.InRange(z, 8150, 8151);
        Engine.Run(1);
        Assert.Equal(z, At("Camera").z);
        Assert.Equal(ads + 1, Ads);
    }

    [Fact]
    public void ObstaclesMoveAsTheirScriptsSay()
    {
        Game();
        // A copy of Beam1 placed at x 5.
        var copy = UnityEngine.Object.Instantiate(Find("Beam1"), new Vector3(5, 10, 200), Quaternion.identity);
        Engine.Step();
        Assert.True(At("SlidingDoor").x > 0);
        float low = 0, high = 0, left = 0, right = 0, doorLeft = 0, doorRight = 0;
        // 799 more frames; every low and high starts at 0, so each range includes 0.
        for (var i = 1; i < 800; i++)
        {
            Engine.Step();
            if (i == 73)
            {
                Assert.InRange(At("Mover").y, 14.8, 15.2);
            }
            (low, high) = (Math.Min(low, At("SlidingBeam").y), Math.Max(high, At("SlidingBeam").y));
            (left, right) = (Math.Min(left, At("Beam1").x), Math.Max(right, At("Beam1").x));
            (doorLeft, doorRight) = (Math.Min(doorLeft, At("SlidingDoor").x), Math.Max(doorRight, At("SlidingDoor").x));
        }
        // The sliding beam swings between y -2 and 38, the horizontal beam between x -22 and 24,
        // and the sliding door between x -100 and 100.
        Assert.InRange(low, -2.21, -2);
        Assert.InRange(high, 38, 38.21);
        Assert.InRange(left, -22.21, -22);
        Assert.InRange(right, 24, 24.21);
        Assert.InRange(doorLeft, -100.41, -100);
        Assert.InRange(doorRight, 100, 100.41);
        // The copy does not slide, unlike the original Beam1.
        Assert.Equal(5, copy.transform.position.x);
        // The truck, turned 90 degrees, ends at x 32 with z unchanged, and the mover ends at
        // pointB's y of 20.
        Assert.InRange(At("Truck").x, 31.9, 32.1);
        Assert.Equal(280, At("Truck").z, 2);
        Assert.Equal(20, At("Mover").y);
        // 801 frames in all, 3 degrees each.
        var up = Find("Spinner").transform.rotation * new Vector3(0, 1, 0);
        Assert.Equal(Math.Cos(2403 * Math.PI / 180), up.y, 2);
        Assert.Equal(Math.Sin(2403 * Math.PI / 180), up.z, 2);
    }

    [Fact]
    public void HitsHandObstaclesToPhysicsAndTheSweeperClearsThem()
    {
        Game();
        Click();
        Click();
        var beams = new[] { "Beam2", "SlidingBeam", "Beam1" };
        var loose = new[] { "Crystal2", "Diamond1", "Disc" };
        foreach (var name in beams.Concat(loose))
        {
            UnityEngine.Object.Instantiate(Find(name), At(name), Quaternion.identity);
        }
        Engine.Step();
        foreach (var name in loose)
        {
            // One frame after they start, the loose clones are freed and pushed upwards; the beam
            // clones stay held until the sweeper touches them.
            Assert.False(Body(name + "(Clone)").isKinematic);
            Assert.True(Body(name + "(Clone)").velocity.y > 0);
        }
        foreach (var name in beams)
        {
            Hit("Sweeper", name + "(Clone)");
        }
        foreach (var name in beams.Concat(new[] { "Disc", "Diamond1", "Door1", "SlidingDoor" }))
        {
            // Ball hits free the original beams, Disc, Diamond1 and Door1, but SlidingDoor stays
            // kinematic.
            Hit("Ball(Clone)", name);
        }
        foreach (var name in beams.Concat(beams.Select(b => b + "(Clone)")).Concat(new[] { "Disc", "Diamond1", "Door1" }))
        {
            Assert.False(Body(name).isKinematic, name);
        }
        Assert.True(Body("SlidingDoor").isKinematic);
        Click();
        var ball = Find("Ball(Clone)");
        foreach (var name in loose.Append("Ball(Clone)"))
        {
            // The sweeper removes the loose originals and the ball by the end of the next frame.
            Hit("Sweeper", name);
        }
        Engine.Step();
        Assert.False(ball);
        Assert.All(loose, name => Assert.Null(Find(name)));
    }

    [Fact]
    public void ObjectsAreRemovedBehindTheCamera()
    {
        Game();
        Click();
        // Each name comes with how far behind the camera it may fall: one unit short it stays, one
        // unit past it is removed.
        foreach (var (name, behind) in new[] { ("Title", 5), ("Crystal2", 10), ("Diamond1", 10), ("CrystalBird", 10), ("Disc", 10), ("Beam2", 50), ("Beam1", 50), ("SlidingBeam", 50), ("SlidingDoor", 50), ("Wall", 50) })
        {
            var go = Find(name);
            MoveCamera(go.transform.position.z + behind - 1);
            Engine.Step();
            Assert.True(go, name);
            MoveCamera(go.transform.position.z + behind + 1);
            Engine.Step();
            Assert.False(go, name);
        }
        Click();
        var ball = Find("Ball(Clone)");
        // A thrown ball 20 units behind the camera is removed.
        MoveCamera(ball.transform.position.z + 20);
        Engine.Step();
        Assert.False(ball);
    }

    [Fact]
    public void ExplosionsPushAndEffectsRemoveThemselves()
    {
        Game();
        Click();
        Click();
        var ball = Find("Ball(Clone)");
        // A ball entering the ship's trigger removes the ship and leaves an explosion clone.
        Find("Ship").SendMessage("OnTriggerEnter", new Collider(ball));
        Engine.Step();
        Assert.Null(Find("Ship"));
        var explosion = Find("Explosion(Clone)");
        Engine.Run(0.3f);
        // Copy keeps each child's plain name, so the flash clone is found as "Flash". It is gone
        // within 0.3 s, while the explosion remains.
        Assert.Null(Find("Flash"));
        Assert.True(explosion);
        ball.transform.position = explosion.transform.position + new Vector3(0, 0, 4);
        var speed = ball.GetComponent<Rigidbody>().velocity;
        // The ball, 4 units from the explosion, keeps its velocity; the freed SmashSound body is
        // pushed away along z.
        Scenes.Contact("OnCollisionStay", explosion, ball);
        Assert.Equal(speed, ball.GetComponent<Rigidbody>().velocity);
        Body("SmashSound").isKinematic = false;
        Scenes.Contact("OnCollisionStay", explosion, Find("SmashSound"));
        Assert.True(Body("SmashSound").velocity.z > 0);
        Engine.Run(0.25f);
        // The explosion is gone by 0.55 s.
        Assert.False(explosion);
        Find("SmashSound").SendMessage("OnTriggerEnter", new Collider(ball));
        Assert.True(Find("SmashSound").GetComponent<AudioSource>().isPlaying);
        Hit("Ball(Clone)", "Crystal2");
        Engine.Run(0.9f);
        // The +3 popup lasts between 1 and 1.1 s, and the diamond sound clone is gone by then.
        Assert.NotNull(Find("+3(Clone)"));
        Engine.Run(0.2f);
        Assert.Null(Find("+3(Clone)"));
        Assert.Null(Find("DiamondSound(Clone)"));
    }

    [Fact]
    public void EscapeTouchAndButtonsReloadOrQuit()
    {
        // Three ways to reload the main scene: Escape, touching Restart, and the Retry button.
        Action[] reloads =
        {
            () => Engine.Key(KeyCode.Escape),
            () => Find("Restart").SendMessage("OnTouchBegin"),
            () => Find("GUI").GetComponent<GUIScript2D>().Retry(),
        };
        foreach (var reload in reloads)
        {
            Game();
            Click();
            reload();
            // Two frames: a load asked for during the first takes effect at its end.
            Engine.Run(0.04f);
            Assert.Equal("MainGame", Application.loadedLevelName);
            Assert.Equal("Tap to start", Text("Tap"));
        }
        // Quit loads scene 0 at the end of the next frame.
        Find("GUI").GetComponent<GUIScript2D>().Quit();
        Engine.Step();
        Assert.Equal(0, Application.loadedLevel);
        Game();
        UnityEngine.Object.Destroy(Find("Restart"));
        Engine.Step();
        // With the Restart object destroyed, Escape loads scene 0 instead of reloading.
        Engine.Key(KeyCode.Escape);
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void SweeperDebugLogsCrystalsOnlyWhenCalledDirectly()
    {
        Game();
        var crystal = new GameObject("Shard") { tag = "Crystal" };
        var output = Console.Out;
        var log = new StringWriter();
        // Standard output is captured here and restored after the calls, so the log can be read.
        Console.SetOut(log);
        Find("Sweeper").SendMessage("OnTriggerEnter", new Collider(crystal));
        Find("Sweeper").GetComponent<Sweeper>().OnCTriggerEnter(new Collider(crystal));
        Console.SetOut(output);
        // Only the direct call logs; the OnTriggerEnter message logs nothing, so exactly one
        // "Hit!" is written.
        Assert.Equal("Hit!", log.ToString().Trim());
    }
}
