// Who wins a point in the single-player match — Dentro0 / Dentro1 (the halves), DentroS (the
// service box), Fuori (out) and Netcollider — and what Score makes of it. Also the match scene that
// AITests uses.
using System.Collections.Generic;
using System.Linq;
using EngineHost;
using UnityEngine;
using Xunit;

// The serve scenes of the single-player match, as far as the scripts of a point look them up. Court:
// the net at z = 0, the player's half z > 0 (baseline 11.9, service line 6.4), the ground at y = 0.
public abstract class Match : Game
{
    /// <summary>
    /// The four serve scene names: the "1p" pair are the scenes where the player serves, the "0p"
    /// pair where the computer serves, and FourPointsWinAGameAndTheServerChanges shows the plain
    /// and "s" forms of each alternating point by point.
    /// </summary>
    protected static readonly string[] Serves =
        { "Tennis Single Serve1p", "Tennis Single Serve1ps", "Tennis Single Serve0p", "Tennis Single Serve0ps" };
    /// <summary>
    /// Build reassigns every one of these on each load, so after a referee changes the scene they
    /// refer to the new scene's objects and not the old ones.
    /// </summary>
    protected GameObject ball, player1, player0, male01, net, in0, in1, ins, outs, scoreboard, fault, scndserve;

    // Opens a serve scene and runs its first frame; every serve scene it loads later is built alike.
    protected void Open(string scene)
    {
        // Every serve name maps to the same Build, so whichever of the four a referee loads, the
        // fields are filled again the same way.
        foreach (var s in Serves) Host.Scenes[s] = Build;
        Host.Start(scene);
        Host.Frame();
    }

    void Build()
    {
        // "Serve1p" is a substring of both "Tennis Single Serve1p" and "Tennis Single Serve1ps",
        // so either of those gives the player the serve; the "Serve0p" scenes give false.
        bool playerServes = Application.loadedLevelName.Contains("Serve1p");
        ball = Make("Ball", "Ball", typeof(Rigidbody), typeof(SphereCollider));
        var male00 = Make("Male00", "Male00", typeof(Animation), typeof(Look1));
        male00.GetComponent<Look1>().target = ball;
        male01 = Make("Male01", "Male01", typeof(Animation));
        Make("Powerbar", "Powerbar", typeof(EnergyBar));
        Make("Fermapulsanti", "Untagged", typeof(Fermapulsanti));
        net = Make("Net Collider", "Untagged", typeof(BoxCollider), typeof(Netcollider));
        net.GetComponent<Netcollider>().ball = ball;

        player1 = Make("Player1", "Player1", typeof(CharacterController), typeof(AudioSource), typeof(Charge1), typeof(Servizio), typeof(FirstPersonControl));
        // Player1 and Male00 stand at z = 12.5, just behind the 11.9 baseline of the player's
        // half.
        player1.transform.position = male00.transform.position = new Vector3(0, 1, 12.5f);
        var racquet = new Vector3(0.5f, 1, 12.2f);
        var charge = player1.GetComponent<Charge1>();
        charge.hitsound = charge.grunt = charge.gruntfem = player1.audio;
        charge.netcollider = net; charge.ball = ball;
        // The rally aim at z = -8 and the serve aim at (-2, 0, -3) both lie in the opponent's
        // half, z < 0.
        charge.spawnTarget = Spot(racquet); charge.obiettivotiro = Spot(new Vector3(0, 0, -8)); charge.obiettivoservizio = Spot(new Vector3(-2, 0, -3));
        player1.GetComponent<Servizio>().ball = ball;
        // Servizio runs only in the scenes where the player serves; in the computer's serve scenes
        // it starts disabled.
        player1.GetComponent<Servizio>().enabled = playerServes;

        player0 = Make("Player0", "Player0", typeof(SphereCollider), typeof(AudioSource), typeof(AI), typeof(Servizio0));
        player0.transform.position = new Vector3(-1.5f, 1, -12.5f);
        player0.GetComponent<SphereCollider>().radius = 1;
        var ai = player0.GetComponent<AI>();
        ai.hitsound = player0.audio; ai.ball = ball;
        // The AI's aims mirror the player's: z = 8 for rallies and (2, 0, 4.5) for serves, inside
        // the 6.4 service line of the player's half.
        ai.obiettivotiro = Spot(new Vector3(0, 0, 8)); ai.obiettivoservizio = Spot(new Vector3(2, 0, 4.5f));
        player0.GetComponent<Servizio0>().ball = ball;
        // The ball starts at the racquet spot (0.5, 1, 12.2) when the player serves, otherwise at
        // (-1, 1.5, -12.5), half a unit to the side of and above Player0.
        ball.transform.position = playerServes ? racquet : player0.transform.position + new Vector3(0.5f, 0.5f, 0);

        scoreboard = Make("Scoreboard", "Scoreboard", typeof(AudioSource), typeof(Score), typeof(Winner0), typeof(Winner1));
        var transition = Make("EMTransition");
        transition.SetActive(false);
        scoreboard.GetComponent<Score>().scoreboard = scoreboard;
        scoreboard.GetComponent<Winner0>().EMTransition = scoreboard.GetComponent<Winner1>().EMTransition = transition;
        // Score, Winner0 and Winner1 start disabled; the tests expect a referee to enable Score
        // after a point and Winner1 after the set.
        foreach (var c in new Behaviour[] { scoreboard.GetComponent<Score>(), scoreboard.GetComponent<Winner0>(), scoreboard.GetComponent<Winner1>() })
        {
            // With an empty dictionary, Wire only fills their AudioSource fields, all with the
            // scoreboard's own source.
            Wire(c, new Dictionary<string, object>());
            c.enabled = false;
        }
        // Fault and Second serve start hidden; the fault tests assert their activeSelf once a
        // serve goes wrong.
        fault = Make("Fault"); fault.SetActive(false);
        scndserve = Make("Second serve"); scndserve.SetActive(false);

        in0 = Zone("In0", "Untagged", typeof(Dentro0));
        in1 = Zone("In1", "Untagged", typeof(Dentro1));
        ins = Zone("InS", "Untagged", typeof(DentroS));
        outs = Zone("Out", "Out", typeof(Fuori));
        // Each referee script gets whichever of these objects it has a public field for; outs is
        // not in the dictionary, so no script is handed the Out zone.
        var parts = new Dictionary<string, object> { ["fault"] = fault, ["scndserve"] = scndserve, ["scoreboard"] = scoreboard,
            ["player0"] = player0, ["player1"] = player1, ["in0"] = in0, ["in1"] = in1, ["ins"] = ins };
        // Single throws unless the zone holds exactly one MonoBehaviour, so each zone has exactly
        // one referee script to wire.
        foreach (var zone in new[] { in0, in1, ins, outs }) Wire(zone.GetComponents(typeof(MonoBehaviour)).Single(), parts);
    }

    static Transform Spot(Vector3 at)
    {
        var spot = Make("Spot").transform;
        spot.position = at;
        return spot;
    }

    static GameObject Zone(string name, string tag, System.Type referee)
    {
        var zone = Make(name, tag, typeof(BoxCollider), typeof(AudioSource), referee);
        zone.GetComponent<BoxCollider>().isTrigger = true;
        return zone;
    }

    // Gives a script its scene objects by field name, and its sounds from its own object.
    static void Wire(Component c, Dictionary<string, object> parts)
    {
        // A field found in parts takes the part even if it is an AudioSource; only fields with no
        // match by name fall back to the component's own audio.
        foreach (var f in c.GetType().GetFields())
            if (parts.TryGetValue(f.Name, out var part)) f.SetValue(c, part);
            else if (f.FieldType == typeof(AudioSource)) f.SetValue(c, c.audio);
    }

    // The opponent's ball comes to the player's racquet in a rally (the serve was good and is over)
    // and the player presses: Charge1 hits it toward its aim in the other half.
    protected void Hit()
    {
        // Servizio is turned off so that the serve script does not act on the ball while the rally
        // shot is being played.
        player1.GetComponent<Servizio>().enabled = false;
        // Marking the serve as landed in and the opponent as the last to hit is what lets the
        // referees treat the next bounce as a rally bounce.
        DentroS.entrata = true;
        Interact.colpita0 = true;
        ball.rigidbody.useGravity = true;
        Joystick1.pressed = true;
        // The joystick stays pressed for at most three frames, until Charge1 reports the hit; the
        // assert below fails the test if no hit came in that time.
        for (int i = 0; i < 3 && !Interact.colpita1; i++) Host.Frame();
        Joystick1.pressed = false;
        Assert.True(Interact.colpita1);
    }

    // The player's toss is up at the racquet: Charge1 serves toward the opponent's service box.
    protected void Serve()
    {
        ball.rigidbody.useGravity = true;
        Servizio.lancio = 3;
        // Unlike Hit, nothing is pressed here: the same up-to-three-frame wait is all that is
        // needed for the hit to be recorded.
        for (int i = 0; i < 3 && !Interact.colpita1; i++) Host.Frame();
        Assert.True(Interact.colpita1);
    }

    // The ball flies down to the court and bounces there: the zones under it hear of it.
    protected void Bounce(params GameObject[] zones)
    {
        var body = ball.rigidbody;
        // Runs at most 300 frames and stops on the first frame where the ball is at or below the
        // ground and not rising.
        for (int i = 0; i < 300 && (body.position.y > 0 || body.velocity.y > 0); i++) Host.Frame();
        foreach (var zone in zones) Host.Trigger(zone, ball);
        // The bounce reverses the vertical speed and keeps three quarters of it, for example -8
        // becomes 6, while the horizontal speed is unchanged.
        body.velocity = new Vector3(body.velocity.x, -0.75f * body.velocity.y, body.velocity.z);
    }

    /// <summary>
    /// Tells the zones the ball is in them where it stands, without moving it, then runs one frame
    /// so the referees can react; several zones in one call, such as ins with in0, are reported in
    /// the same frame.
    /// </summary>
    protected void Report(params GameObject[] zones)
    {
        foreach (var zone in zones) Host.Trigger(zone, ball);
        Host.Frame();
    }
}

/// <summary>
/// Each test plays points through Match and checks the static counters and scores, the scenes
/// loaded and that Host.Errors stays empty.
/// </summary>
public class RefereeTests : Match
{
    [Fact]
    public void ASecondBounceInTheOpponentsHalfScoresForThePlayerAndOpensTheNextServe()
    {
        Open("Tennis Single Serve1p");
        Hit();
        // The first report is the first bounce in the opponent's half, which scores nothing; only
        // the second one gives the player the point.
        Report(in0);
        Assert.Equal(0, Dentro1.counter1);
        Report(in0);
        Assert.Equal(1, Dentro1.counter1);
        Assert.Equal(0, Dentro0.counter0);
        Assert.False(player0.GetComponent<AI>().enabled);
        Assert.False(player1.GetComponent<Charge1>().enabled);
        // After the point, play is stopped: the AI, Charge1 and the In0 and Out triggers are all
        // off.
        Assert.False(in0.collider.enabled || outs.collider.enabled);
        Assert.False(Interact.colpita1);

        // At 1.4 s the score is shown and its sound is playing but the scene has not changed yet;
        // it changes within the further 2.7 s.
        Host.Run(1.4f);
        Assert.True(scoreboard.GetComponent<Score>().enabled);
        Assert.Equal("15", Score.punto1);
        Assert.Equal("00", Score.punto0);
        Assert.True(scoreboard.audio.isPlaying);
        Assert.Equal("Tennis Single Serve1p", Application.loadedLevelName);
        Host.Run(2.7f);
        Assert.Equal("Tennis Single Serve1ps", Application.loadedLevelName);
        Assert.True(Servizio.prima);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void ABallOutScoresForTheOtherSideUnlessItBouncedInFirst()
    {
        Open("Tennis Single Serve1p");
        // Before anyone has hit the ball, Out scores for no one.
        Report(outs);
        Assert.Equal(0, Dentro0.counter0 + Dentro1.counter1);

        Hit();
        // The player's shot goes out without bouncing, so the point goes to the opponent
        // (counter0), and since this was no serve, Fault stays hidden.
        Report(outs);
        Assert.Equal(1, Dentro0.counter0);
        Assert.False(fault.activeSelf);
        Host.Run(4.1f);

        Assert.Equal("Tennis Single Serve1ps", Application.loadedLevelName);
        Hit();
        Report(in0);
        Report(outs);
        Assert.Equal(1, Dentro1.counter1);
        Host.Run(4.1f);

        // This sets up the opponent's shot as the last one, so the ball going out straight from it
        // gives the player a second point.
        DentroS.entrata = true;
        Interact.colpita0 = true;
        Report(outs);
        Assert.Equal(2, Dentro1.counter1);
        Assert.Equal(1, Dentro0.counter0);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void ABallStoppedByTheNetBouncesOnTheHittersSideAndLosesThePoint()
    {
        Open("Tennis Single Serve1p");
        Hit();
        // The net stops the ball dead, and the two reports on in1 are then bounces on the player's
        // own side, which lose the point.
        Host.Collide(net, ball);
        Assert.Equal(Vector3.zero, ball.rigidbody.velocity);
        Report(in1);
        Report(in1);
        Assert.Equal(1, Dentro0.counter0);
        Assert.Equal(0, Dentro1.counter1);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void AFirstServeOutOfTheBoxIsAFaultAndTheSameServerServesAgain()
    {
        Open("Tennis Single Serve1p");
        Serve();
        // The first serve lands in in0 without touching InS, which counts as a fault.
        Report(in0);
        Assert.True(fault.activeSelf);
        Assert.True(scndserve.activeSelf);
        Assert.False(Servizio.prima);
        Assert.False(player1.GetComponent<Charge1>().enabled);
        Host.Run(2.1f);
        Assert.Equal(1, ins.audio.plays);
        Host.Run(2);
        // Loaded holds the opening load and the reload of the same scene for the second serve.
        Assert.Equal(new[] { "Tennis Single Serve1p", "Tennis Single Serve1p" }, Host.Loaded);

        Serve();
        // InS and In0 are reported together, so the serve counts as in: no fault, no point, and no
        // further scene is loaded.
        Report(ins, in0);
        Assert.True(DentroS.entrata);
        Assert.True(Charge1.colliderok);
        Assert.False(fault.activeSelf);
        Assert.Equal(0, Dentro0.counter0 + Dentro1.counter1);
        Host.Run(4.1f);
        Assert.Equal(2, Host.Loaded.Count);
        Assert.Empty(Host.Errors);
    }

    // Back after a fault leaves no second serve behind: the next match starts on a first serve.
    [Fact]
    public void AfterAFaultAndBackTheNextMatchStartsOnAFirstServe()
    {
        Open("Tennis Single Serve1p");
        Serve();
        Report(in0);
        Host.Build(() =>
        {
            // The Back button's GUITexture is centred at viewport (0.5, 0.5) with a tenth of its
            // size, where the tap below lands.
            var back = Make("Back", "Untagged", typeof(GUITexture), typeof(Back));
            back.GetComponent<Back>().EMTransition = Make("EMTransition");
            back.transform.position = new Vector3(0.5f, 0.5f, 0);
            back.transform.localScale = new Vector3(0.1f, 0.1f, 1);
        });
        Host.Tap(new Vector2(480, 320));
        Host.Run(0.6f);
        Assert.Equal("Tennis Menu", Application.loadedLevelName);
        Open("Tennis Single Serve1p");
        Serve();
        Report(in0);
        // Second serve showing again proves that the new match began on a first serve.
        Assert.True(scndserve.activeSelf);
        Assert.Equal(0, Dentro0.counter0 + Dentro1.counter1);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void TheOpponentsSecondServeInTheNetIsADoubleFaultAndThePlayersPoint()
    {
        // Clearing onservice before the scene opens puts the computer on serve.
        Score.onservice = false;
        Open("Tennis Single Serve0p");
        // 2.5 s of play is enough for the AI to serve, as the assert on colpita0 checks.
        Host.Run(2.5f);
        Assert.True(Interact.colpita0);
        Report(outs);
        Assert.True(scndserve.activeSelf);
        Assert.False(Servizio0.prima);
        Host.Run(4.1f);
        Assert.Equal(new[] { "Tennis Single Serve0p", "Tennis Single Serve0p" }, Host.Loaded);

        Host.Run(2.5f);
        Assert.True(Interact.colpita0);
        // The second serve hits the net and bounces in in0 on the server's side, so Fault shows
        // without Second serve and the player gets the point.
        Host.Collide(net, ball);
        Report(in0);
        Assert.True(fault.activeSelf);
        Assert.False(scndserve.activeSelf);
        Assert.Equal(1, Dentro1.counter1);
        Host.Run(4.1f);
        Assert.Equal("Tennis Single Serve0ps", Application.loadedLevelName);
        Assert.True(Servizio0.prima);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void FourPointsWinAGameAndTheServerChanges()
    {
        Open("Tennis Single Serve1p");
        var calls = new List<string>();
        for (int point = 0; point < 4; point++)
        {
            Hit();
            Report(in0);
            Report(in0);
            Host.Run(4.1f);
            // Each entry records the player's score, the computer's score and the scene after the
            // point; after the fourth point the scores return to 00-00 and the computer serves
            // from Serve0p.
            calls.Add(Score.punto1 + "-" + Score.punto0 + " " + Application.loadedLevelName);
        }
        Assert.Equal(new[] { "15-00 Tennis Single Serve1ps", "30-00 Tennis Single Serve1p", "40-00 Tennis Single Serve1ps",
            "00-00 Tennis Single Serve0p" }, calls);
        Assert.Equal(1, Score.game11);
        Assert.False(Score.onservice);
        Assert.Empty(Host.Errors);
    }

    // Past twelve-all a tie-break goes on: each referee opens the serve scene the points played give.
    [Fact]
    public void ATieBreakPastTwelveAllGoesOnToTheNextServe()
    {
        // All of these are set before Open so that the scene starts inside a tie-break at twelve
        // points each.
        Score.game10 = Score.game11 = 3; Score.tiebreak = true;
        Dentro0.counter0 = Dentro1.counter1 = 12;
        Open("Tennis Single Serve1p");
        Servizio.prima = false; Interact.colpita1 = true;   // the player's double fault (DentroS): 13-12
        Report(in0);
        Host.Run(4.1f);
        Interact.colpita1 = true; DentroS.entrata = true;   // the player's winner (Dentro0): 13-13
        Report(in0); Report(in0);
        Host.Run(4.1f);
        Interact.colpita0 = true; DentroS.entrata = true;   // the computer's winner (Dentro1): 14-13
        Report(in1); Report(in1);
        Host.Run(4.1f);
        Interact.colpita0 = true; DentroS.entrata = true;   // the computer's shot out (Fuori): 14-14
        Report(outs);
        Host.Run(4.1f);
        // The scene loaded after each point follows the tie-break point total: one opening load
        // plus one load for each of the four points.
        Assert.Equal(new[] { "Tennis Single Serve1p", "Tennis Single Serve0ps", "Tennis Single Serve0p", "Tennis Single Serve1ps", "Tennis Single Serve1p" }, Host.Loaded);
        // In the tie-break the points are shown as numbers padded with a leading space, here " 14"
        // for each side.
        Assert.Equal((" 14", " 14", true), (Score.punto0, Score.punto1, Score.tiebreak));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void WinningTheSetEnablesWinner1()
    {
        // Two games and forty points up, one more point by the player wins the set.
        Score.game11 = 2; Dentro1.counter1 = 3; Score.punto1 = "40";
        Open("Tennis Single Serve1ps");
        Hit();
        Report(in0);
        Report(in0);
        Host.Run(1.2f);
        Assert.Equal(1, Score.setn1);
        Assert.True(scoreboard.GetComponent<Winner1>().enabled);
        Assert.False(scoreboard.GetComponent<Winner0>().enabled);
        Host.Run(3);
        // A further 3 s after Winner1 is enabled, the scene moves on to "Tennis Tour".
        Assert.Equal("Tennis Tour", Application.loadedLevelName);
        Assert.Empty(Host.Errors);
    }
}
