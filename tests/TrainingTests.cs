// Training and the tutorial lessons ("Tennis Training", "Tennis Help*"), each through its
// own scripts as a lesson scene joins them: the turret drill, the pause, the lesson buttons, the
// restarts, the first exit and Charge1's tutorial settings.
using EngineHost;
using UnityEngine;
using Xunit;

public class TrainingTests : Game
{
    // Where Collidehelp/Collidehelp1 put the ball back: the turret's mouth.
    static readonly Vector3 Mouth = new Vector3(1945.103f, 75.47031f, 2150.991f);
    static readonly Vector2 PauseAt = new Vector2(800, 500), PowerAt = new Vector2(864, 128);

    GameObject ball, turret, aim, half0, half1, target, net, player;

    // A lesson: the ball, the turret aiming at the player's court, the two court halves that count
    // bounces, a target, the net, the player (Charge1 with the parts it drives) and the power
    // button with what its Awake looks up, and the pause button with what it switches on and off.
    void Lesson(string scene)
    {
        Host.Start(scene, () =>
        {
            ball = Make("Ball", "Ball", typeof(Rigidbody), typeof(SphereCollider));
            ball.transform.position = Mouth;
            aim = Make("Aim");
            aim.transform.position = new Vector3(1945, 74.7f, 2170);
            var mouth = Make("Spawn");
            mouth.transform.position = Mouth;
            turret = Make("Turret", "Untagged", typeof(Torretta), typeof(AudioSource));
            turret.transform.position = new Vector3(1945, 74.7f, 2150);
            var t = turret.GetComponent<Torretta>();
            t.ball = ball; t.spawnTarget = mouth.transform; t.obiettivotiro = aim.transform;
            half0 = Make("Court player", "Untagged", typeof(BoxCollider), typeof(Collidehelp));
            half0.GetComponent<Collidehelp>().ball = ball; half0.GetComponent<Collidehelp>().player0 = turret;
            half1 = Make("Court turret", "Untagged", typeof(BoxCollider), typeof(Collidehelp1));
            half1.GetComponent<Collidehelp1>().ball = ball; half1.GetComponent<Collidehelp1>().player0 = turret;
            target = Make("Target", "Untagged", typeof(BoxCollider), typeof(ParticleSystem), typeof(AudioSource), typeof(Bersaglio));
            net = Make("Net", "Untagged", typeof(BoxCollider), typeof(Netcollidertutorial));
            net.transform.position = new Vector3(1945, 74.7f, 2162);
            net.GetComponent<Netcollidertutorial>().ball = ball;

            var male = Make("Male", "Male00", typeof(Animation), typeof(Look1));
            male.GetComponent<Look1>().target = ball;
            player = Make("Player", "Player1", typeof(CharacterController), typeof(AudioSource), typeof(Servizio), typeof(FirstPersonControl), typeof(Charge1));
            player.transform.position = male.transform.position = new Vector3(1945, 75, 2171);
            player.GetComponent<Servizio>().enabled = false;
            var c = player.GetComponent<Charge1>();
            c.ball = ball; c.netcollider = net; c.hitsound = player.GetComponent<AudioSource>(); c.grunt = male.AddComponent<AudioSource>();
            c.spawnTarget = player.transform; c.obiettivotiro = mouth.transform;
            Make("Powerbar", "Powerbar", typeof(EnergyBar));
            Make("EasyTouch", "easytouch", typeof(Swipe), typeof(EasyTouch));
            c.moveTouchPad = Make<JoystickCircle>("Joystick", "joysticksingle");
            Make("Thumb a", "joysinglethumba");
            Make("Thumb b", "joysinglethumbb");
            Make("Power", "joystickbutton", typeof(GUITexture), typeof(Joystick1)).transform.position = new Vector3(0.9f, 0.2f, 0);

            var pause = Make("Pause", "Untagged", typeof(GUITexture), typeof(Stoptutorial));
            pause.transform.position = new Vector3(PauseAt.x / 960, PauseAt.y / 640, 0);
            pause.transform.localScale = new Vector3(0.1f, 0.1f, 1);
            Make<UILabel>("Paused", "pause").enabled = false;
            foreach (var tag in new[] { "play", "backpannello", "swipepannello", "videopannello" })
                Make<UISprite>(tag, tag).enabled = false;
            var back = Make("Back", "backtutorial", typeof(GUITexture), typeof(Back));
            back.transform.position = new Vector3(0.1f, 0.9f, 0);
            back.transform.localScale = new Vector3(0.1f, 0.1f, 1);
            back.GetComponent<Back>().enabled = false;
            var swipe = Make("Swipe", "swipe", typeof(GUITexture), typeof(Swipeicon));
            swipe.transform.position = new Vector3(0.3f, 0.9f, 0);
            swipe.transform.localScale = new Vector3(0.1f, 0.1f, 1);
            swipe.GetComponent<Swipeicon>().enabled = false;
        });
        Host.Frame();
    }

    // The ball bounces twice in one half: at the second the half puts it back at the turret.
    void Bounces(GameObject half)
    {
        Host.Trigger(ball, half);
        Host.Frame();
        Assert.NotEqual(Mouth, ball.transform.position);
        Host.Trigger(ball, half);
        Host.Frame();
        Assert.Equal(Mouth, ball.transform.position);
        Assert.Equal(Vector3.zero, ball.rigidbody.velocity);
        Assert.False(ball.rigidbody.useGravity);
    }

    // The turret waits 1.5 s, then fires, sets the hit flags (the turret's ball, not yet returned)
    // and hands the bounce point (its target, ±2.5 m across) and its place to Charge1.
    Vector3 Fires()
    {
        Interact.colpita0 = false; Interact.colpita1 = true;
        int shots = turret.GetComponent<AudioSource>().plays;
        Host.Run(1.45f);
        Assert.Equal(Mouth, ball.transform.position);
        Host.Run(0.1f);
        Assert.Equal(shots + 1, turret.GetComponent<AudioSource>().plays);
        Assert.True(Interact.colpita0);
        Assert.False(Interact.colpita1);
        Assert.True(ball.rigidbody.useGravity);
        var bounce = Charge1.posizionerimbalzo;
        Assert.InRange(bounce.x, aim.transform.position.x - 2.5f, aim.transform.position.x + 2.5f);
        Assert.Equal(aim.transform.position.z, bounce.z);
        Assert.Equal(turret.transform.position, Charge1.posizionepl0);
        return bounce;
    }

    [Fact]
    public void DrillRoundFiresThePlayerHitsTheTargetResetsAndFiresAgain()
    {
        Lesson("Tennis Help 1");
        Assert.True(Interact.colpita0);
        Assert.False(Interact.colpita1);

        // Fired, the ball flies to the bounce point; the player holds the power button, runs to
        // it and sends the ball back to the turret's side.
        Bounces(half0);
        Fires();
        Host.Touch(PowerAt, TouchPhase.Began);
        for (int i = 0; i < 120 && !Interact.colpita1; i++) Host.Frame();
        Assert.True(Interact.colpita1);
        Assert.Equal(1, player.GetComponent<AudioSource>().plays);
        Assert.True(ball.rigidbody.velocity.z < 0);
        Host.Touch(PowerAt, TouchPhase.Ended);
        Host.Frame();

        // It hits the target: its burst and sound, and half a second later the target stands
        // somewhere else on the turret's side.
        Host.Trigger(ball, target);
        Assert.True(target.GetComponent<ParticleSystem>().isPlaying);
        Assert.True(target.GetComponent<AudioSource>().isPlaying);
        Host.Run(0.55f);
        var moved = target.transform.position;
        Assert.InRange(moved.x, 1942, 1947);
        Assert.Equal(new Vector3(moved.x, 74.7f, 2156), moved);

        // It bounces twice on the turret's side: back to the turret, which fires again, and the
        // fired ball flies through its bounce point; this time it goes into the net and stops.
        Bounces(half1);
        var bounce = Fires();
        for (int i = 0; i < 300 && ball.transform.position.z < bounce.z; i++) Host.Frame();
        Assert.InRange(ball.transform.position.x, bounce.x - 0.1f, bounce.x + 0.1f);
        Assert.InRange(ball.transform.position.y, bounce.y - 0.3f, bounce.y + 0.3f);
        Host.Trigger(ball, net);
        Assert.Equal(Vector3.zero, ball.rigidbody.velocity);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void PauseFreezesTheBallAndShowsThePanelsResumeGivesItsFlightBack()
    {
        Lesson("Tennis Help 1");
        Bounces(half0);
        Host.Run(1.6f);
        var flight = ball.rigidbody.velocity;
        Assert.NotEqual(Vector3.zero, flight);

        Host.Tap(PauseAt);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(Vector3.zero, ball.rigidbody.velocity);
        Assert.False(GameObject.FindWithTag("joystickbutton").GetComponent<Joystick1>().enabled);
        Assert.True(GameObject.FindWithTag("pause").GetComponent<UILabel>().enabled);
        Assert.True(GameObject.FindWithTag("backtutorial").GetComponent<Back>().enabled);
        Assert.True(GameObject.FindWithTag("videopannello").GetComponent<UISprite>().enabled);
        var held = ball.transform.position;
        Host.Run(1);
        Assert.Equal(held, ball.transform.position);

        Host.Tap(PauseAt);
        Host.Run(0.1f);
        Assert.Equal(1, Time.timeScale);
        Assert.True(GameObject.FindWithTag("joystickbutton").GetComponent<Joystick1>().enabled);
        Assert.False(GameObject.FindWithTag("pause").GetComponent<UILabel>().enabled);
        Assert.False(GameObject.FindWithTag("play").GetComponent<UISprite>().enabled);
        Assert.False(GameObject.FindWithTag("backtutorial").GetComponent<Back>().enabled);
        Assert.False(GameObject.FindWithTag("swipe").GetComponent<Swipeicon>().enabled);
        Assert.NotEqual(held, ball.transform.position);
        Assert.True(ball.rigidbody.velocity.y < flight.y);
        Assert.Equal(flight.x, ball.rigidbody.velocity.x, 4);
        Assert.Empty(Host.Errors);
    }

    // A lesson button: a GUITexture in the middle of the screen and the transition it shows.
    static GameObject Button<T>(string name) where T : MonoBehaviour
    {
        var transition = Make("EMTransition");
        transition.SetActive(false);
        var b = Make(name, "Untagged", typeof(GUITexture), typeof(T));
        b.transform.position = new Vector3(0.5f, 0.5f, 0);
        b.transform.localScale = new Vector3(0.2f, 0.2f, 1);
        typeof(T).GetField("EMTransition").SetValue(b.GetComponent<T>(), transition);
        return b;
    }

    static readonly Vector2 Middle = new Vector2(480, 320);

    [Fact]
    public void LessonButtonsMoveBetweenLessonsAndTheRestartsReloadThem()
    {
        GameObject ball = null, restart = null;
        Host.Scenes["Tennis Help 1"] = () => Button<Tutorialbutton>("Next");
        Host.Scenes["Tennis Help 2"] = () =>
        {
            Button<Tutorialbutton2>("Previous");
            ball = Make("Ball", "Ball", typeof(SphereCollider));
            restart = Make("Restart", "Untagged", typeof(BoxCollider), typeof(Tutorialriavvio1));
        };
        Host.Scenes["Tennis Help"] = () =>
        {
            ball = Make("Ball", "Ball", typeof(SphereCollider));
            restart = Make("Restart", "Untagged", typeof(BoxCollider), typeof(Tutorialriavvio));
        };
        Host.Start("Tennis Help 1");
        Host.Frame();
        Interact.colpita0 = true; Servizio.serve = Servizio0.serve = false;
        Host.Tap(Middle);
        Assert.True(GameObject.Find("EMTransition").activeSelf);
        Host.Run(0.35f);
        Assert.Equal("Tennis Help 2", Application.loadedLevelName);

        // Help 2's restart: its Start readies the serve and clears the hit flags; the ball in its
        // trigger reloads the lesson 4 s later, with the same reset.
        Host.Frame();
        Assert.True(Servizio.serve && Servizio0.serve && !Interact.colpita0);
        Interact.colpita1 = true; Servizio.serve = false;
        Host.Trigger(ball, restart);
        Host.Run(3.9f);
        Assert.Equal(new[] { "Tennis Help 1", "Tennis Help 2" }, Host.Loaded);
        Host.Run(0.2f);
        Assert.Equal(new[] { "Tennis Help 1", "Tennis Help 2", "Tennis Help 2" }, Host.Loaded);
        Assert.True(Servizio.serve && !Interact.colpita1);

        Host.Frame();
        Host.Tap(Middle);
        Host.Run(0.35f);
        Assert.Equal("Tennis Help 1", Application.loadedLevelName);

        // Help's restart: the ball in its trigger clears the flags at once and reloads it 2 s later.
        Host.Start("Tennis Help");
        Interact.colpita0 = true; Servizio0.serve = false;
        Host.Trigger(ball, restart);
        Assert.True(Servizio0.serve && !Interact.colpita0);
        Host.Run(1.9f);
        Assert.Single(Host.Loaded.FindAll(s => s == "Tennis Help"));
        Host.Run(0.2f);
        Assert.Equal(2, Host.Loaded.FindAll(s => s == "Tennis Help").Count);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void FirstExitSavesTutorialAndOpensTheTourMenuLaterExitsGoToTheMainMenu()
    {
        Host.Scenes["Tennis Help 3"] = () => Button<Tutorialbutton1>("Exit");
        Host.Start("Tennis Help 3");
        Host.Frame();
        Host.Tap(Middle);
        Assert.Equal(1, PlayerPrefs.GetInt("Tutorial"));
        Assert.True(GameObject.Find("EMTransition").activeSelf);
        Host.Run(0.35f);
        Assert.Equal("Tennis Menu 1 Player", Application.loadedLevelName);

        Host.Start("Tennis Help 3");
        Host.Frame();
        Host.Tap(Middle);
        Host.Run(0.35f);
        Assert.Equal("Tennis Menu", Application.loadedLevelName);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void FirstExitFromAnExhibitionFadesTheMusicAndOpensTheExhibitionMenu()
    {
        Exhibition.exhibition = true;
        AudioSource music = null;
        Host.Start("Tennis Help 3", () =>
        {
            Button<Tutorialbutton1>("Exit");
            music = Make<AudioSource>("Music", "audio");
        });
        Host.Frame();
        Host.Tap(Middle);
        Assert.Equal(1, PlayerPrefs.GetInt("Tutorial"));
        Assert.True(music.volume < 1 && music.volume > 0.1f);
        Assert.Equal("Tennis Help 3", Application.loadedLevelName);
        Host.Run(3);
        Assert.Equal("Tennis Menu Exhibition", Application.loadedLevelName);
        Assert.Null(GameObject.FindWithTag("audio"));
        Assert.Empty(Host.Errors);
    }

    // Charge1 in the lessons: Help, Help 1 and Help 3 aim with fixed accuracy and Help 3 also
    // takes the player's strength away; elsewhere the saved stats count.
    [Fact]
    public void Charge1TakesTheTutorialSettingsInTheHelpScenes()
    {
        PlayerPrefs.SetFloat("Strength", 50);
        PlayerPrefs.SetFloat("Accuracy", 100);
        Charge1 Player(string scene)
        {
            Charge1 c = null;
            Host.Start(scene, () =>
            {
                Make("Powerbar", "Powerbar", typeof(EnergyBar));
                c = Make<Charge1>("Player");
                c.enabled = false;
            });
            return c;
        }
        var help1 = Player("Tennis Help 1");
        Assert.Equal((1f, 0.5f, 1f), (help1.accuracymod, help1.racaccmod, help1.strengthmod));
        var help3 = Player("Tennis Help 3");
        Assert.Equal((1f, 0.5f, 0f, 0f), (help3.accuracymod, help3.racaccmod, help3.strengthmod, help3.racpowmod));
        var training = Player("Tennis Training");
        Assert.Equal((0.4f, 1f), (training.accuracymod, training.strengthmod));
        Assert.Empty(Host.Errors);
    }
}
