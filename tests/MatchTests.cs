// The player's side of a single-player match, through the match scene's scripts.
using System;
using EngineHost;
using UnityEngine;
using Xunit;

/// <summary>
/// xUnit makes a new instance for each test, and Game's constructor restores the statics and resets
/// the host first. So statics a test sets before calling Match, such as Onar.te, Onas.tf or
/// Cameramotion.stopfilm, are in place when the scene's scripts start.
/// </summary>
public class MatchTests : Game
{
    /// <summary>
    /// These are filled in by Match and Intro. Tests that skip Intro leave fly, controls, movie and
    /// crowd null.
    /// </summary>
    GameObject player, male, ball, button, stick, target, eye, stopIcon, transition, fly, controls;
    AudioSource movie, crowd;
    Charge1 charge;

    /// <summary>
    /// Turns fractions of the screen into pixels on a 960 × 640 screen. For example, At(0.85f,
    /// 0.2f) gives (816, 128).
    /// </summary>
    static Vector2 At(float x, float y) => new Vector2(x * 960, y * 640);
    /// <summary>
    /// Button and Stick are the same fractions Match gives the power button and the joystick, so
    /// touches at these points land on those controls.
    /// </summary>
    static readonly Vector2 Button = At(0.85f, 0.2f), Stick = At(0.15f, 0.2f),
        StopIcon = At(0.95f, 0.9f), PauseIcon = At(0.85f, 0.9f), BackIcon = At(0.4f, 0.8f), SwipeIcon = At(0.6f, 0.8f);

    // A screen icon (GUITexture) with its script, at a point of the screen.
    static GameObject Icon(string tag, Vector2 at, Type script, bool on = true)
    {
        // The tag doubles as the name, so tests can find each icon with
        // GameObject.FindWithTag("Pause"), "Back" and so on.
        var icon = Make(tag, tag, typeof(GUITexture), script);
        // Dividing by 960 and 640 undoes At, so the icon sits at the same fraction of the screen
        // the test taps.
        icon.transform.position = new Vector3(at.x / 960, at.y / 640, 0);
        // The icon's size as a fraction of the screen: 0.08 × 960 ≈ 77 pixels wide and 0.1 × 640 =
        // 64 pixels high.
        icon.transform.localScale = new Vector3(0.08f, 0.1f, 1);
        ((MonoBehaviour)icon.GetComponent(script)).enabled = on;
        return icon;
    }

    // The player's half of a match scene: the rig (Player1) that runs, charges and serves, its model,
    // the ball, the joystick, the power button and bar, the swipe area, the net and the aim points.
    // The player stands on the near baseline (z 10) facing the far court (-z).
    void Match(string scene, bool serving)
    {
        // Every object is made inside the callback handed to Host.Start with the scene name. The
        // serve scene (Serve1p) is paired with serving true and Serve0p with false.
        Host.Start(scene, () =>
        {
            // The objects that only carry a tag are there for scripts that look them up by that
            // tag.
            Make("Power bar", "Powerbar", typeof(EnergyBar));
            Make("EasyTouch", "easytouch", typeof(EasyTouch), typeof(Swipe));
            stick = Make("Joystick", "joysticksingle", typeof(JoystickCircle));
            stick.transform.position = new Vector3(0.15f, 0.2f, 0);
            Make("Thumb a", "joysinglethumba");
            Make("Thumb b", "joysinglethumbb");
            button = Make("Power button", "joystickbutton", typeof(GUITexture), typeof(Joystick1));
            button.transform.position = new Vector3(0.85f, 0.2f, 0);
            // The ball needs a Rigidbody because tests set and read its velocity. The serve test
            // relies on Effetto1 placing it at the server's spot.
            ball = Make("Ball", "Ball", typeof(SphereCollider), typeof(Rigidbody), typeof(Effetto1));
            // Look1 turns the model toward its target. The first test checks the model's forward
            // vector against the ball's direction.
            male = Make("Model", "Male00", typeof(Animation), typeof(Look1));
            male.GetComponent<Look1>().target = ball;
            male.transform.position = new Vector3(0, 1, 10);
            player = Make("Player1", "Player1", typeof(CharacterController), typeof(FirstPersonControl), typeof(Servizio), typeof(Charge1));
            player.transform.position = new Vector3(0, 1, 10);
            // A 180° turn about y makes the rig's forward −z, toward the far court.
            player.transform.rotation = Quaternion.Euler(0, 180, 0);
            var servizio = player.GetComponent<Servizio>();
            servizio.ball = ball;
            servizio.bar = Make("Serve bar");
            // With serving false, the player's Servizio does nothing. The serve test expects it to
            // switch itself off once the serve is hit.
            servizio.enabled = serving;
            charge = player.GetComponent<Charge1>();
            charge.ball = ball;
            charge.netcollider = Make("Net");
            // Charge1 reads the on-screen stick to steer the player and to aim.
            charge.moveTouchPad = stick.GetComponent<JoystickCircle>();
            charge.hitsound = Make<AudioSource>("Hit");
            charge.grunt = Make<AudioSource>("Grunt");
            charge.gruntfem = Make<AudioSource>("Grunt fem");
            charge.spawnTarget = ball.transform;
            // The assignment inside the call also keeps the aim in the target field, so tests can
            // move it before a shot.
            charge.obiettivotiro = (target = Make("Aim")).transform;
            // The serve tests put this aim 18 m ahead of the server and 1 m lower.
            charge.obiettivoservizio = Make("Service aim").transform;
            // The camera rig's view (Look, switched on by Pause) and the model's body and racquet.
            player.AddComponent<Look>().enabled = false;
            // Tests read the camera's localPosition to tell which pause view is active.
            eye = Make("Camera", "MainCamera");
            // The name matters: the intro test checks that Look.target.name is "Service box".
            Make("Service box", "InS");
            // The tag "male" is how the view test finds the body and checks that its layer becomes
            // 1 in the close view.
            Make("Body", "male", typeof(MeshRenderer));
            Make("Racquet", "polysurface");
            // The pause screen: the stop icon and what it shows (scoreboard, buttons, panels), the
            // camera-view icon, Back with its transition, and the joystick/swipe switch.
            stopIcon = Icon("Stop", StopIcon, typeof(Stop));
            var stop = stopIcon.GetComponent<Stop>();
            stop.bar = Make("Power bar sprite");
            stop.musicapausa = Make<AudioSource>("Pause music");
            // sprite1 to sprite11 start hidden. The pause test expects sprite11 to be shown on
            // pause.
            for (int i = 1; i <= 11; i++) Make<UISprite>("Sprite", "sprite" + i).enabled = false;
            // All scoreboard labels start disabled. Stop enables and fills them, and the second
            // tap disables them again.
            foreach (var tag in new[] { "scorelabel", "1setplayer", "2setplayer", "3setplayer", "1setcpu", "2setcpu", "3setcpu", "punticpu", "puntiplayer", "nomeplayer", "nomecpu", "pause" })
                Make<UILabel>(tag, tag).enabled = false;
            foreach (var tag in new[] { "play", "backpannello", "swipepannello", "videopannello" })
                Make<UISprite>(tag, tag).enabled = false;
            // Pause gets a new Material for materialecorpo.
            Icon("Pause", PauseIcon, typeof(Pause), false).GetComponent<Pause>().materialecorpo = new Material();
            // The chained assignment also keeps the transition object in the test's transition
            // field.
            Icon("Back", BackIcon, typeof(Back), false).GetComponent<Back>().EMTransition = transition = Make("EMTransition");
            // It stays inactive until Back is used while paused, which the Back test checks
            // through activeSelf.
            transition.SetActive(false);
            Icon("swipe", SwipeIcon, typeof(Swipeicon), false);
        });
    }

    // The intro's camera with its music, the crowd, and the controls it hides while it plays.
    void Intro()
    {
        // The intro test expects the Animation to play "camera2" first and then "camera1".
        fly = Make("Intro camera", "Untagged", typeof(Animation), typeof(Cameramotion));
        var intro = fly.GetComponent<Cameramotion>();
        intro.intromovie = movie = Make<AudioSource>("Intro music");
        intro.crowd = crowd = Make<AudioSource>("Crowd");
        intro.gamecontroller = controls = Make("Controls");
        // stopIcon is set by Match, so Intro has to be called after Match.
        intro.iconastop = stopIcon;
    }

    // The computer's shot as its AI hands it on: from its baseline over the net in an arc, to cross
    // the player's baseline two seconds later at x 1.25 (the line through the bounce it predicts).
    void Incoming()
    {
        // colpita0 is the flag for the computer's hit. Position and bounce point are the two
        // values the AI hands on to Charge1.
        Interact.colpita0 = true;
        Charge1.posizionepl0 = new Vector3(0, 1, -10);
        Charge1.posizionerimbalzo = new Vector3(1, 0, 6);
        ball.transform.position = new Vector3(0, 1, -10);
        // With gravity 9.81, height is 1 + 9.81t − 4.905t². That gives 5.905 at t = 1, over the
        // net at z 0, and 1 again at t = 2. By then z = −10 + 10·2 = 10 and x = 0.625·2 = 1.25.
        ball.rigidbody.velocity = new Vector3(0.625f, 9.81f, 10);
    }

    // Where the ball comes down on the court (at the height of its aim), between the two physics
    // steps either side.
    Vector3 Landing(float court = 0)
    {
        // The ball must start above the court height. If it does not, no step runs and before
        // equals after.
        var before = ball.transform.position;
        // This steps one frame at a time, for at most 600 frames, keeping the last position that
        // was still above the court.
        for (int i = 0; i < 600 && ball.transform.position.y > court; i++) { before = ball.transform.position; Host.Frame(); }
        var after = ball.transform.position;
        // Linear interpolation between the two steps. With before.y 0.3, after.y −0.1 and court 0,
        // the fraction is 0.3 / 0.4 = 0.75 of the step.
        return before + (after - before) * ((before.y - court) / (before.y - after.y));
    }

    [Fact]
    public void ATouchOnTheJoystickRunsThePlayerAtItsSavedSpeedAndTheModelFacesTheBall()
    {
        PlayerPrefs.SetFloat("Speed", 100);
        Match("Tennis Single Serve0p", false);
        // With gravity off, the ball stays put as a fixed point for the model to face.
        ball.transform.position = new Vector3(-5, 1, 0);
        ball.rigidbody.useGravity = false;
        // A Began touch with no Ended stays down for the whole Host.Run. It is 64 px above the
        // stick's centre, so it is a full push forward.
        Host.Touch(Stick + new Vector2(0, 64), TouchPhase.Began);
        Host.Run(1);
        // At speed 100 the rig is expected to cover 6.5 m toward −z in one second, from z 10 to
        // 3.5.
        Assert.Equal(10 - 6.5f, player.transform.position.z, 0.05f);
        // The model at (0, 1, 10) looking at the ball at (−5, 1, 0) gives the direction (−5, 0,
        // −10). Its normalized x is −5/√125 ≈ −0.447.
        Assert.Equal(new Vector3(-5, 0, -10).normalized.x, male.transform.forward.x, 0.02f);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void APressRunsToTheBallFillsTheBarAndTheJoystickAimsTheHit()
    {
        PlayerPrefs.SetFloat("Strength", 50);
        PlayerPrefs.SetFloat("Accuracy", 100);
        PlayerPrefs.SetFloat("Racpow", 80);
        PlayerPrefs.SetFloat("Racacc", 70);
        Match("Tennis Single Serve0p", false);
        target.transform.position = new Vector3(0, 0, -8);
        Incoming();
        // One tap on the power button starts the charge and the run toward the ball.
        Host.Tap(Button);
        // A touch 64 px left of the stick's centre holds the stick at full left while the ball
        // flies.
        Host.Touch(Stick - new Vector2(64, 0), TouchPhase.Began);
        Host.Run(1.5f);
        // After 1.5 s the bar is full but the ball has not arrived. Incoming's ball crosses the
        // baseline at 2 s, so no hit sound yet.
        Assert.Equal(100, EnergyBar.valuer);
        Assert.False(charge.hitsound.isPlaying);
        Host.Run(0.5f);
        Assert.True(charge.hitsound.isPlaying);
        Assert.True(charge.grunt.isPlaying);
        // The player has run across to the ball's line at x 1.25.
        Assert.InRange(player.transform.position.x, 0.9f, 1.3f);
        Assert.True(Interact.colpita1);
        var landing = Landing();
        // Screen left is the far court's +x: 3 m, give or take the 0.63 m that accuracy 100 and the
        // racquet's 70 leave. Full power carries 2 m past the aim, strength 50 and the racquet's
        // power 80 another 0.5 and 0.4.
        Assert.InRange(landing.x, 2.3f, 3.7f);
        // −8 − 2 − 0.5 − 0.4 = −10.9. The tight 0.05 tolerance on z, against the wide range on x,
        // means only the sideways aim is expected to vary.
        Assert.Equal(-8 - 2 - 0.5f - 0.4f, landing.z, 0.05f);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void InSwipeModeTheSwipesDirectionAimsTheShot()
    {
        // Onar.te set before Match starts the match in swipe mode.
        Onar.te = true;
        Match("Tennis Single Serve0p", false);
        Incoming();
        var at = At(0.6f, 0.3f);
        // A 100 px swipe to the left over three frames. Joystick1.swipeangle is expected to be the
        // unit vector of its direction.
        Host.Touch(at, TouchPhase.Began); Host.Frame();
        Host.Touch(at + new Vector2(-50, 0), TouchPhase.Moved); Host.Frame();
        Host.Touch(at + new Vector2(-100, 0), TouchPhase.Ended); Host.Frame();
        Assert.Equal(new Vector2(-1, 0), Joystick1.swipeangle);
        Host.Run(2);
        Assert.True(charge.hitsound.isPlaying);
        // In swipe mode the power bar is expected to stay at 0 through the hit.
        Assert.Equal(0, EnergyBar.valuer);
        // A left swipe aims at the far court's +x, so the shot is expected to land past the
        // incoming line at 1.25.
        Assert.True(Landing().x > 1.3f);
        Assert.Empty(Host.Errors);
    }

    // A finger held down in swipe mode keeps the player from running, but the swing still starts
    // by the line the ball comes on (x 1.25 at the player), and the player steps across to hit it.
    [Fact]
    public void InSwipeModeAHeldFingerStillSwingsAtTheBallsLine()
    {
        Onar.te = true;
        Match("Tennis Single Serve0p", false);
        // The player starts 1.75 m to the right of the ball's line at x 1.25.
        player.transform.position = new Vector3(3, 1, 10);
        Incoming();
        // The touch is never ended, so the finger is held for the whole run.
        Host.Touch(At(0.6f, 0.3f), TouchPhase.Began);
        Host.Run(2);
        Assert.True(Joystick1.pressed);
        Assert.True(charge.hitsound.isPlaying);
        Assert.True(Interact.colpita1);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void TheServeMeterSweepsAfterTheTossAPressStopsItAndTheServeGoesToTheBox()
    {
        // Setting stopfilm before the match starts it without the intro.
        Cameramotion.stopfilm = true;
        Match("Tennis Single Serve1p", true);
        var crowd = Make("Crowd", "Untagged", typeof(AudioSource), typeof(Crowdoff));
        crowd.GetComponent<Crowdoff>().crowd = crowd.audio;
        // Effetto1 puts the ball where this serve scene's server stands.
        var spot = new Vector3(1943.704f, 74.84f, 2175.459f);
        player.transform.position = male.transform.position = spot;
        charge.obiettivoservizio.position = spot + new Vector3(-3, -1, -18);
        var bar = player.GetComponent<Servizio>().bar;
        // After one frame Effetto1 has moved the ball to the spot, and the meter bar is still
        // hidden.
        Host.Frame();
        Assert.Equal(spot, ball.transform.position);
        Assert.False(bar.activeSelf);

        // The tap starts the toss. lancio reads 2, the bar shows and time slows to 0.6.
        Host.Tap(Button);
        Assert.Equal(2, Servizio.lancio);
        Assert.True(bar.activeSelf);
        Assert.Equal(0.6f, Time.timeScale);
        Assert.True(male.animation.IsPlaying("serve"));
        // 0.3 s into the toss the ball is still rising and the meter is sweeping, somewhere
        // between 10 and 99.
        Host.Run(0.3f);
        Assert.True(ball.rigidbody.velocity.y > 0);
        Assert.InRange(EnergyBar.valuer, 10, 99);
        // The meter is read one frame after the press. Released, it must keep that value 0.2 s
        // later, so the press froze it.
        Host.Touch(Button, TouchPhase.Began); Host.Frame();
        int meter = EnergyBar.valuer;
        Host.Touch(Button, TouchPhase.Ended); Host.Run(0.2f);
        Assert.Equal(meter, EnergyBar.valuer);
        Assert.True(crowd.audio.volume < 1);
        // By 1.2 s later the serve is hit and time is back to normal speed.
        Host.Run(1.2f);
        Assert.True(charge.hitsound.isPlaying);
        Assert.Equal(1, Time.timeScale);
        Assert.True(Interact.colpita1);
        // Landing is measured at the aim's height, spot.y − 1. The expected spot is 3 m left
        // (within ±1.05) and 18 + 1.5 = 19.5 m ahead of the server.
        var landing = Landing(spot.y - 1);
        Assert.InRange(landing.x, spot.x - 4.05f, spot.x - 1.95f);
        Assert.Equal(spot.z - 18 - 1.5f, landing.z, 0.05f);
        Assert.False(player.GetComponent<Servizio>().enabled);
        Assert.Empty(Host.Errors);
    }

    // Without the meter (Offas) the toss goes up once, and the serve flies where Charge1 sends it.
    [Fact]
    public void WithoutTheMeterTheServeGoesToTheBox()
    {
        Cameramotion.stopfilm = true;
        // Onas.tf false means no meter. The serve is hit within 0.5 s of the tap and lands 15 to
        // 21 m ahead.
        Onas.tf = false;
        Match("Tennis Single Serve1p", true);
        var spot = new Vector3(1943.704f, 74.84f, 2175.459f);
        player.transform.position = male.transform.position = spot;
        charge.obiettivoservizio.position = spot + new Vector3(-3, -1, -18);
        Host.Frame();
        Host.Tap(Button);
        Host.Run(0.5f);
        Assert.True(Interact.colpita1);
        Assert.InRange(Landing(spot.y - 1).z, spot.z - 21, spot.z - 15);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void TheComputerTossesItsServeUpAndTheCrowdQuietens()
    {
        Match("Tennis Single Serve0p", false);
        // The computer's server needs a SphereCollider, because its radius and enabled state are
        // what this test reads.
        var cpu = Make("Player0", "Player0", typeof(SphereCollider), typeof(Servizio0));
        cpu.GetComponent<Servizio0>().ball = ball;
        var model = Make("Model 0", "Male01", typeof(Animation));
        var crowd = Make("Crowd", "Untagged", typeof(AudioSource), typeof(Crowdoff0));
        crowd.GetComponent<Crowdoff0>().crowd = crowd.audio;
        // After one frame the computer has tossed, its model plays "serve" and its collider is
        // off.
        Host.Frame();
        Assert.True(Servizio0.lancio);
        Assert.True(model.animation.IsPlaying("serve"));
        Assert.False(cpu.collider.enabled);
        Host.Run(0.3f);
        // At 0.3 s the toss is still rising at about 8.5 m/s, and the collider radius is 2.
        Assert.Equal(8.5f, ball.rigidbody.velocity.y, 0.5f);
        Assert.Equal(2, ((SphereCollider)cpu.collider).radius);
        Host.Run(0.3f);
        // By 0.6 s the collider is back on and the crowd is quieter. After 2.7 s the radius is
        // back to 1.
        Assert.True(cpu.collider.enabled);
        Assert.True(crowd.audio.volume < 1);
        Host.Run(2.1f);
        Assert.Equal(1, ((SphereCollider)cpu.collider).radius);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void TheIntroFliesRoundTheCourtThenHandsOverToThePlayer()
    {
        Match("Tennis Single Serve1p", true);
        Intro();
        // While the intro plays, the controls and the stop icon are hidden and the intro music
        // runs.
        Host.Frame();
        Assert.False(controls.activeSelf);
        Assert.False(stopIcon.activeSelf);
        Assert.True(movie.isPlaying);
        Assert.True(fly.animation.IsPlaying("camera2"));
        Host.Run(1);
        Assert.True(fly.animation.IsPlaying("camera1"));
        Assert.False(GameObject.FindWithTag("Pause").GetComponent<Pause>().enabled);
        // Five seconds in, the intro is over. stopfilm is set, the controls and stop icon return,
        // the music gives way to the crowd, and Cameramotion removes itself.
        Host.Run(4);
        Assert.True(Cameramotion.stopfilm);
        Assert.True(controls.activeSelf);
        Assert.True(stopIcon.activeSelf);
        Assert.False(movie.isPlaying);
        Assert.True(crowd.isPlaying);
        Assert.Null(fly.GetComponent<Cameramotion>());
        // Pause starts in the first view, the camera rig looking at the service box.
        Assert.True(player.GetComponent<Look>().enabled);
        Assert.Equal("Service box", Look.target.name);
        Assert.Equal(new Vector3(0, 1.2f, -2), eye.transform.localPosition);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void ATapSkipsTheIntroAndOnlyThenAPressStartsTheServe()
    {
        Match("Tennis Single Serve1p", true);
        Intro();
        Host.Run(1);
        // A tap away from every control, at (0.7, 0.5) of the screen, ends the intro at once.
        Host.Tap(At(0.7f, 0.5f));
        Assert.False(fly.animation.isPlaying);
        Assert.True(controls.activeSelf);
        Host.Tap(Button);
        // A press right after the skip only reaches lancio 1. One second later, a press reaches 2,
        // as in the serve test.
        Assert.Equal(1, Servizio.lancio);
        Host.Run(1);
        Assert.True(Cameramotion.stopfilm);
        Assert.True(crowd.isPlaying);
        Host.Tap(Button);
        Assert.Equal(2, Servizio.lancio);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void TheStopIconPausesOnTheScoreboardAndResumesTheBall()
    {
        PlayerPrefs.SetString("Name", "Ann");
        // game11 is expected on the 1setplayer label and game20 on 2setcpu. punto1 and punto0 are
        // the player's and the computer's points.
        Score.game11 = 3; Score.game20 = 2; Score.punto1 = "30"; Score.punto0 = "15";
        Cameramotion.stopfilm = true;
        Match("Tennis Single Serve0p", false);
        var music = stopIcon.GetComponent<Stop>().musicapausa;
        // With gravity off and velocity zeroed, the ball can only move if Stop fails to hold it.
        // Its position is compared after a second of play.
        ball.rigidbody.useGravity = false;
        ball.rigidbody.velocity = new Vector3(1, 2, -3);
        Host.Tap(StopIcon);
        // Stop sets timeScale to 0 and zeroes the ball's velocity.
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(Vector3.zero, ball.rigidbody.velocity);
        // The points labels carry a markup prefix before the score. The player's name comes from
        // the "Name" PlayerPrefs string.
        Label("1setplayer", "3"); Label("2setcpu", "2"); Label("puntiplayer", "[99ff00]30"); Label("punticpu", "[99ff00]15"); Label("nomeplayer", "Ann");
        Assert.True(GameObject.FindWithTag("sprite11").GetComponent<UISprite>().enabled);
        Assert.True(music.isPlaying);
        Assert.False(button.GetComponent<Joystick1>().enabled);
        Assert.True(GameObject.FindWithTag("Back").GetComponent<Back>().enabled);
        var still = ball.transform.position;
        Host.Run(1);
        Assert.Equal(still, ball.transform.position);

        Host.Tap(StopIcon);
        Assert.Equal(1, Time.timeScale);
        // Resuming gives the ball back the exact velocity it had before the pause.
        Assert.Equal(new Vector3(1, 2, -3), ball.rigidbody.velocity);
        Assert.False(GameObject.FindWithTag("1setplayer").GetComponent<UILabel>().enabled);
        Assert.True(button.GetComponent<Joystick1>().enabled);
        Assert.False(GameObject.FindWithTag("Back").GetComponent<Back>().enabled);
        // The pause music is expected to have stopped within 3 s of resuming.
        Host.Run(3);
        Assert.False(music.isPlaying);
        Assert.Empty(Host.Errors);
    }

    /// <summary>
    /// Checks that a scoreboard label, found by its tag, is shown and reads exactly the given text.
    /// </summary>
    static void Label(string tag, string text)
    {
        var label = GameObject.FindWithTag(tag).GetComponent<UILabel>();
        Assert.True(label.enabled);
        Assert.Equal(text, label.text);
    }

    [Fact]
    public void WhilePausedTheIconsCycleTheCameraViewsAndSwitchToSwipe()
    {
        Cameramotion.stopfilm = true;
        Match("Tennis Single Serve0p", false);
        Intro();
        // After two frames in play, the camera rig's Look follows the ball.
        Host.Frame(2);
        Assert.Equal(ball, Look.target);
        // Tapped before pausing, both icons do nothing: the camera stays at 0 and swipe stays off.
        Host.Tap(PauseIcon);
        Host.Tap(SwipeIcon);
        Assert.Equal(0, PlayerPrefs.GetInt("Camera"));
        Assert.False(Onar.te);

        Host.Tap(StopIcon);
        // Each tap while paused moves to the next of three views. The close view puts the camera
        // at (0, 0.7, −0.5) and the body on layer 1. The far view turns Look off with the camera
        // at (0, 2, −4.3). The third tap returns to view 0.
        Host.Tap(PauseIcon);
        Assert.Equal(new Vector3(0, 0.7f, -0.5f), eye.transform.localPosition);
        Assert.Equal(1, GameObject.FindWithTag("male").layer);
        Host.Tap(PauseIcon);
        Assert.False(player.GetComponent<Look>().enabled);
        Assert.Equal(new Vector3(0, 2, -4.3f), eye.transform.localPosition);
        Host.Tap(PauseIcon);
        Assert.Equal(0, PlayerPrefs.GetInt("Camera"));
        Assert.True(player.GetComponent<Look>().enabled);

        // The swipe icon toggles swipe mode: the Swipe script, the hidden power button and a
        // joystick that moves to where the finger lands. A second tap undoes all of it.
        Host.Tap(SwipeIcon);
        Assert.True(Onar.te);
        Assert.True(GameObject.FindWithTag("easytouch").GetComponent<Swipe>().enabled);
        Assert.False(button.guiTexture.enabled);
        Assert.True(JoystickCircle.isDynamicLocation);
        Host.Tap(SwipeIcon);
        Assert.False(Onar.te);
        Assert.False(GameObject.FindWithTag("easytouch").GetComponent<Swipe>().enabled);
        Assert.True(button.guiTexture.enabled);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void BackLeavesForTheMenuAndResetsTheMatch()
    {
        // The statics are set to values Back must clear.
        Score.game11 = 5; Score.game30 = 4; Score.setn1 = 1; Score.punto0 = "AD"; Score.tiebreak = true;
        Dentro0.counter0 = 6; Exhibition.exhibition = true;
        Cameramotion.stopfilm = true;
        Match("Tennis Single Serve0p", false);
        // Before a pause Back does nothing, so game11 is still 5.
        Host.Tap(BackIcon);
        Assert.Equal(5, Score.game11);
        Host.Tap(StopIcon);
        Host.Tap(BackIcon);
        Assert.Equal(1, Time.timeScale);
        // Back resets every listed static: counts to 0, points to "00", flags to false, with set01
        // set to true. It also restores timeScale 1.
        Assert.Equal((0, 0, 0, "00", false, 0, false), (Score.game11, Score.game30, Score.setn1, Score.punto0, Score.tiebreak, Dentro0.counter0, Exhibition.exhibition));
        Assert.True(Score.set01);
        Assert.True(transition.activeSelf);
        // Half a second after the transition shows, the menu scene is loaded.
        Host.Run(0.5f);
        Assert.Equal("Tennis Menu", Application.loadedLevelName);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void TheStatisticsPrintTheirCountsAndTheCommentatorSpeaks()
    {
        var labels = new[] { "acenum", "firstservenum", "doublenum", "winnernum", "errorsnum" };
        GameObject stats = null;
        // Only the statistics object and its labels are needed, so Match is not used.
        Host.Start("Tennis Single Serve1p", () =>
        {
            stats = Make("Stats", "Untagged", typeof(Statistiche));
            foreach (var tag in labels) Make<UILabel>(tag, tag);
        });
        // There are 3 "prima" and 1 "seconda", so first serves are 3/4 = 75%. Ace, double and
        // error each count 1, and winners count 2.
        foreach (var m in new[] { "prima", "prima", "prima", "seconda", "ace", "doppio", "vincente", "vincente", "errore" }) stats.SendMessage(m);
        Assert.Equal(new[] { "1", "75%", "1", "2", "1" }, Array.ConvertAll(labels, t => GameObject.FindWithTag(t).GetComponent<UILabel>().text));

        var voice = Make<AudioSource>("Commentary");
        voice.gameObject.AddComponent<Commentary>().audio1 = voice;
        // The ace call always plays comm-29. The generic call picks any of comm-1 to comm-58, and
        // Boo picks one of boo-1 to boo-7.
        voice.SendMessage("Commentoace");
        Assert.Equal("comm-29", voice.clip.name);
        Assert.True(voice.isPlaying);
        voice.SendMessage("Commentogo");
        Assert.Matches("^comm-([1-9]|[1-4][0-9]|5[0-8])$", voice.clip.name);
        voice.SendMessage("Boo");
        Assert.Matches("^boo-[1-7]$", voice.clip.name);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void TheCameraFollowsTheBallItsShadowTracksItAndItsBouncesSound()
    {
        Cameramotion.stopfilm = true;
        // Serve0ps is the only scene that adds the ball's shadow, its bounce sound and the stand.
        Match("Tennis Single Serve0ps", false);
        Intro();
        var shadow = Make("Shadow", "Untagged", typeof(Blob));
        ball.AddComponent<AudioSource>();
        ball.AddComponent<Bounce>();
        var cpu = Make("Player0", "Player0", typeof(SphereCollider));
        var stand = Make("Stand", "Untagged", typeof(BoxCollider), typeof(Collide1));
        stand.GetComponent<Collide1>().player0 = cpu;
        stand.GetComponent<Collide1>().ball = ball;
        ball.rigidbody.useGravity = false;
        ball.transform.position = new Vector3(8, 1, 4);
        Host.Run(3);
        // Blob keeps the shadow under the ball, at height 0.
        Assert.Equal(new Vector3(8, 0, 4), shadow.transform.position);
        // From (0, 1, 10) toward the ball at (8, 1, 4), the direction is (8, 0, −6). Normalized,
        // its x is 8/10 = 0.8, so the rig has turned to the ball.
        Assert.Equal(0.8f, player.transform.forward.x, 0.02f);
        ball.rigidbody.velocity = new Vector3(0, -5, -10);

        // Bounce is on the ball and Collide1 is on the stand, so each Collide call lists the
        // object whose script reacts first.
        Host.Collide(ball, Make("Court", "Untagged", typeof(BoxCollider)));
        Assert.True(ball.audio.isPlaying);
        Host.Collide(stand, ball);
        // Hitting the stand stops the ball dead. It also turns off the computer's collider and
        // clears Charge1.colliderok.
        Assert.Equal(Vector3.zero, ball.rigidbody.velocity);
        Assert.False(cpu.collider.enabled);
        Assert.False(Charge1.colliderok);
        Assert.Empty(Host.Errors);
    }
}
