// The two-player network match, with the network tutorial's spawn scripts and Ballnetworkfollow.
// This process is one peer (the server, player 1, or the client, player 0); the host plays the other
// one: it joins, leaves, spawns its prefabs (Host.Spawn), sends RPCs (Host.Receive) and sees what this
// one sends (Host.Sent).
using System.Linq;
using EngineHost;
using UnityEngine;
using Xunit;

public class NetworkTests : Game
{
    /// <summary>
    /// The prefabs are built once per test instance. Connect's fields and Host.Spawn use these same
    /// objects, so either side's spawns share one set of components.
    /// </summary>
    readonly GameObject ballPrefab, player0Prefab, player1Prefab;
    GameObject in0, in1, ins, outZone;

    /// <summary>
    /// These are looked up by tag on every read, so they follow scene reloads and read null once
    /// the objects are destroyed, as the leaving tests check.
    /// </summary>
    static GameObject Ball => GameObject.FindWithTag("Ball(Clone)");
    static GameObject P0 => GameObject.FindWithTag("Player0m(Clone)");
    static GameObject P1 => GameObject.FindWithTag("Player1m(Clone)");
    /// <summary>
    /// The names of everything this peer has sent, in send order; tests clear Host.Sent when they
    /// want only the RPCs of one step.
    /// </summary>
    static string[] Rpcs => Host.Sent.Select(m => m.Name).ToArray();

    // The prefabs both programs hold: the ball and each side's player, with the serve script off
    // until Connect turns it on for the serve scene.
    public NetworkTests()
    {
        ballPrefab = Host.Prefab("Ball", "Ball(Clone)", typeof(SphereCollider), typeof(Rigidbody), typeof(AudioSource), typeof(NetworkView), typeof(Effetto));
        ballPrefab.networkView.observed = ballPrefab.GetComponent<Effetto>();
        player0Prefab = Host.Prefab("Player0m", "Player0m(Clone)", typeof(SphereCollider), typeof(AudioSource), typeof(NetworkView), typeof(Interactm),
            typeof(Charge0m), typeof(Servizio0m), typeof(Lookmulti), typeof(FirstPersonControl2));
        player0Prefab.networkView.observed = player0Prefab.GetComponent<Interactm>();
        player0Prefab.GetComponent<Servizio0m>().enabled = false;
        player1Prefab = Host.Prefab("Player1m", "Player1m(Clone)", typeof(SphereCollider), typeof(AudioSource), typeof(NetworkView),
            typeof(Charge1m), typeof(Servizio1m), typeof(Lookmulti), typeof(FirstPersonControl1));
        player1Prefab.GetComponent<Servizio1m>().enabled = false;
        // All four serve scene names build the same court, so every reload between points or
        // faults gets a fresh copy of these objects.
        foreach (var s in new[] { "1p", "1ps", "0p", "0ps" }) Host.Scenes["Tennis Multi Serve" + s] = Court;
    }

    // A serve scene: each side's controls, the camera, swipe and back buttons, the net, the
    // referee's zones and the scoreboard.
    void Court()
    {
        Make("Powerbar", "Powerbar", typeof(EnergyBar));
        Make("Swipe", "easytouch", typeof(Swipe), typeof(EasyTouch));
        Make("Court", "Untagged", typeof(MeshRenderer), typeof(Texturedm));
        // Each side's power button, joystick, camera and body parts; Disable0/1 hide the other's.
        for (int s = 0; s < 2; s++)
        {
            // The button sits at (0.8, 0.2) of the screen. The touches at (768, 128) land on it,
            // which fits a 960 by 640 screen, as do the icon taps at y 576 (0.9 of 640).
            var button = Make("Power", "buttona" + s, typeof(GUITexture), s == 0 ? typeof(Joystick0pm) : typeof(Joystick1pm), s == 0 ? typeof(Disable0) : typeof(Disable1));
            button.transform.position = new Vector3(0.8f, 0.2f, 0);
            Make("SingleJoystick", "singlejoystick" + s, s == 0 ? typeof(JoystickCircle0m) : typeof(JoystickCircle1m), s == 0 ? typeof(Disable0) : typeof(Disable1));
            foreach (var part in new[] { "joysinglethumba", "joysinglethumbb", "maincamera", "polysurface", "vincent" }) Make(part, part + s);
        }
        Icon("View", typeof(Pausem), 0.9f);
        Icon("Swipe icon", typeof(Swipeiconm), 0.7f);
        Icon("Back", typeof(Backm), 0.5f);
        Make("Crowd", "Untagged", typeof(Lookm));
        Make("Net", "Net Colliderm", typeof(BoxCollider), typeof(Netcolliderm)).transform.position = new Vector3(1945, 75, 2163);
        in0 = Make("In0", "In0", typeof(BoxCollider), typeof(Dentro0m));
        in1 = Make("In1", "In1", typeof(BoxCollider), typeof(Dentro1m));
        ins = Make("InS", "InS", typeof(BoxCollider), typeof(AudioSource), typeof(DentroSm));
        // Both of DentroSm's clips point at its single AudioSource, so whichever it plays has a
        // source.
        ins.GetComponent<DentroSm>().audio1 = ins.GetComponent<DentroSm>().audio2 = ins.audio;
        outZone = Make("Out", "Out", typeof(BoxCollider), typeof(Fuorim));
        var board = Make("Scoreboard", "Untagged", typeof(Scorem), typeof(Winnerm0), typeof(Winnerm1));
        // The scoreboard's two winner scripts start disabled.
        board.GetComponent<Winnerm0>().enabled = board.GetComponent<Winnerm1>().enabled = false;
        Make("Referee", "Untagged", typeof(Collide), typeof(AvatarControl));
    }

    // A GUITexture button along the top of the screen.
    static void Icon(string name, System.Type script, float x)
    {
        var icon = Make(name, "Untagged", typeof(GUITexture), script);
        icon.transform.position = new Vector3(x, 0.9f, 0);
        icon.transform.localScale = new Vector3(0.1f, 0.1f, 1);
    }

    // The Connect object, and the players' models, which go with the kept players in the game.
    Connect MakeConnect()
    {
        // The two models are marked to survive scene loads, so they go with the kept players from
        // the connection scene into every serve scene.
        foreach (var model in new[] { "Male00", "Male01" }) Object.DontDestroyOnLoad(Make(model, model, typeof(Animation)));
        var c = Make<Connect>("Connect");
        c.playerPrefab0 = player0Prefab.transform;
        c.playerPrefab1 = player1Prefab.transform;
        c.ball = ballPrefab.transform;
        return c;
    }

    // The server in its first serve scene: a court button has started it, the other player has
    // joined, and its player arrived.
    void Server()
    {
        Host.Start("Tennis Connection", () => MakeConnect());
        // serverstart is raised only after the scene exists. The next frame then lets Connect act
        // on it before the other player joins.
        Connect.serverstart = true;
        Host.Frame();
        Host.Join();
        Host.Frame();
        // The joining client's player arrives as a remote spawn once the server has moved to its
        // serve scene.
        Host.Spawn(player0Prefab);
        Host.Frame();
    }

    // The client in its first serve scene, with the server's ball and player arrived.
    void Client()
    {
        // A host is registered under the game's name before Clientbutton runs, so the client has a
        // server to find and connect to.
        Host.RemoteHost("First Person Tennis");
        Host.Start("Tennis Connection", () => MakeConnect());
        GameObject.Find("Connect").GetComponent<Connect>().Clientbutton();
        // Two frames let the client connect and load its serve scene before the server's ball and
        // player are spawned into it.
        Host.Frame(2);
        Host.Spawn(ballPrefab);
        Host.Spawn(player1Prefab);
        Host.Frame();
    }

    // The server's player tosses the ball with a press and release of its power button and serves.
    void ServerServes()
    {
        // Press and release on the power button tosses the ball. After 0.6 the ball is made to
        // touch P1, which is where the hit happens.
        Host.Touch(new Vector2(768, 128), TouchPhase.Began);
        Host.Frame();
        Host.Touch(new Vector2(768, 128), TouchPhase.Ended);
        Host.Run(0.6f);
        Host.Trigger(P1, Ball);
        Host.Frame();
    }

    [Fact]
    public void HostPicksACourtStartsAndRegistersTheServerAndBothSpawnOnJoin()
    {
        GameObject start = null, grass = null;
        Host.Start("Tennis Connection", () =>
        {
            MakeConnect();
            Make("Music", "audio");
            start = Make("Start server", "Untagged", typeof(startserverbutton));
            start.GetComponent<startserverbutton>().EMTransition = Make("EMTransition");
        });
        Host.Scenes["Tennis Connection Courts"] = () =>
        {
            grass = Make("Grass", "Untagged", typeof(Grass1));
            grass.GetComponent<Grass1>().EMTransition = Make("EMTransition");
        };
        Host.Click(start);
        Host.Run(0.6f);
        Assert.Equal("Tennis Connection Courts", Application.loadedLevelName);
        Host.Click(grass);
        Host.Run(0.6f);
        // Picking the grass court makes this peer the server and sets Grass.grass. The host list
        // that follows shows it registered under the name "ServerName".
        Assert.True(Network.isServer);
        Assert.True(Grass.grass);
        Assert.Equal("Tennis Connection 1", Application.loadedLevelName);
        MasterServer.RequestHostList("First Person Tennis");
        Host.Frame();
        Assert.Equal("ServerName", MasterServer.PollHostList().Single().gameName);

        Host.Join();
        Host.Frame();
        Assert.Equal("Tennis Multi Serve1p", Application.loadedLevelName);
        // Besides the name, the serve scene is expected at build index 7.
        Assert.Equal(7, Application.loadedLevel);
        // On join the server instantiates the ball first, then its own Player1m, both over the
        // network.
        Assert.Equal(new[] { "Ball(Clone)", "Player1m(Clone)" }, Host.Sent.Where(m => m.Name == "Instantiate").Select(m => (string)m.Args[0]));
        Assert.Null(GameObject.FindWithTag("audio"));
        // The ball starts 1.1 nearer the net and about 0.104 lower than the player (z 2175.4
        // against 2176.5), placed for the toss.
        Assert.Equal(new Vector3(1943.674f, 75, 2176.5f), P1.transform.position);
        Assert.Equal(new Vector3(1943.674f, 74.89603f, 2175.4f), Ball.transform.position);
        Assert.True(P1.GetComponent<Servizio1m>().enabled);
        Assert.True(P1.networkView.isMine);
        // The client's player arrives as a remote spawn and must not be owned here.
        Host.Spawn(player0Prefab);
        Host.Frame(3);
        Assert.False(P0.networkView.isMine);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void JoinFindsTheRegisteredHostConnectsAndSpawnsItsPlayer()
    {
        GameObject join = null;
        Host.RemoteHost("First Person Tennis");
        Host.Start("Tennis Connection", () => { MakeConnect(); join = Make("Connect button", "Untagged", typeof(connectbutton)); });
        Host.Click(join);
        Host.Frame();
        Assert.True(Network.isClient);
        Assert.Equal("Tennis Multi Serve1p", Application.loadedLevelName);
        Assert.Equal("Player0m(Clone)", (string)Host.Sent.Single(m => m.Name == "Instantiate").Args[0]);
        Host.Spawn(ballPrefab);
        Host.Spawn(player1Prefab);
        Host.Frame(3);
        // Player 0's serve script stays off because the server serves the first point in Serve1p.
        Assert.Equal(new Vector3(1948.088f, 75, 2150.819f), P0.transform.position);
        Assert.False(P0.GetComponent<Servizio0m>().enabled);
        Assert.True(P0.networkView.isMine);
        Assert.False(Ball.networkView.isMine);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void TheClientRunsAndReturnsTheServersServeThroughShootgeneral()
    {
        Client();
        var start = P0.transform.position;
        Host.Touch(new Vector2(100, 100), TouchPhase.Began);
        Host.Frame();
        // An upward drag on the joystick moves the player towards larger z, checked after ten
        // frames against the starting position.
        Host.Touch(new Vector2(100, 160), TouchPhase.Moved);
        Host.Frame(10);
        Host.Touch(new Vector2(100, 160), TouchPhase.Ended);
        Host.Frame();
        Assert.True(P0.transform.position.z > start.z);

        // The server serves into the box: its hit flag and the ball's flight arrive, and insball
        // readies this player to return.
        Host.Receive(P1.networkView, "Colpita1true");
        Host.Receive(P1.networkView, "Hitsound");
        // The ball state holds position, velocity and two more values. The last of them, 3, is
        // what Texturedm.court reads afterwards.
        Host.ReceiveState(Ball.networkView, new() { P0.transform.position + new Vector3(0.5f, 0, 0.2f), new Vector3(0, 0, -10), 2, 3 });
        Assert.Equal(3, Texturedm.court);
        Host.Receive(Ball.networkView, "Bounce");
        // A received Bounce plays the ball's sound exactly once.
        Assert.Equal(1, Ball.audio.plays);
        Assert.True(Effetto.colpita1);
        Host.Receive(P0.networkView, "insball");
        // insball clears Servizio0m.prima, readying this player to return.
        Assert.False(Servizio0m.prima);

        Host.Touch(new Vector2(768, 128), TouchPhase.Began);
        Host.Frame(2);
        Assert.True(Joystick0pm.pressed);
        Assert.True(Charge0m.tiro);
        // The ball is put just in front of the player and stopped, so the trigger that follows
        // counts as a hit while the power is charging.
        Ball.transform.position = P0.transform.position + new Vector3(0.5f, 0, 0.2f);
        Ball.rigidbody.velocity = Vector3.zero;
        Host.Trigger(P0, Ball);
        Host.Frame();
        var shot = Host.Sent.Single(m => m.Name == "Shootgeneral");
        // The return goes only to the server, and its first argument is the shot's velocity,
        // pointing towards positive z.
        Assert.Equal(RPCMode.Server, shot.Mode);
        Assert.True(((Vector3)shot.Args[0]).z > 0);
        Assert.True(Effetto.colpita0);
        // After the return the hit flags swap: colpita0 is set and colpita1 is cleared.
        Assert.False(Effetto.colpita1);

        // The camera-view button puts the camera behind the player; the swipe icon turns swipe on.
        Host.Tap(new Vector2(864, 576));
        // Tapping the view icon turns off Lookmulti and puts side 0's camera at (0, 3, -4.2)
        // behind the player.
        Assert.False(P0.GetComponent<Lookmulti>().enabled);
        Assert.Equal(new Vector3(0, 3, -4.2f), GameObject.FindWithTag("maincamera0").transform.localPosition);
        Host.Tap(new Vector2(672, 576));
        Assert.True(Onar.te);
        Assert.False(GameObject.FindWithTag("buttona0").guiTexture.enabled);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void TheServerServesKeepsTheBallInStepAndReturnsTheClientsShot()
    {
        Hardg.hardg = true;
        Server();
        Host.Touch(new Vector2(768, 128), TouchPhase.Began);
        Host.Frame();
        Host.Touch(new Vector2(768, 128), TouchPhase.Ended);
        Host.Run(0.6f);
        // After the release and 0.6, the toss stage reads 3 and the ball falls under gravity.
        Assert.Equal(3, Servizio1m.lancio);
        Assert.True(Ball.rigidbody.useGravity);
        Host.Trigger(P1, Ball);
        Host.Frame(2);
        // Leaving out the spawn messages, the hit sends the sound first and then the flag.
        Assert.Equal(new[] { "Hitsound", "Colpita1true" }, Rpcs.Where(r => r != "Instantiate"));
        Assert.True(Ball.rigidbody.velocity.z < 0);
        var state = Host.State[Ball.networkView];
        Assert.Equal(3, state[2]);
        Assert.Equal(3, state[3]);

        // The ball landing in the service box tells the client with insball and marks
        // DentroSm.entrata.
        Host.Trigger(ins, Ball);
        Assert.Equal("insball", Rpcs.Last());
        Assert.True(DentroSm.entrata);
        // The client's shot arrives as an RPC, and its argument becomes the ball's velocity
        // unchanged.
        Host.Receive(P0.networkView, "Shootgeneral", new Vector3(0, 5, 21));
        Assert.Equal(new Vector3(0, 5, 21), Ball.rigidbody.velocity);
        Assert.True(Effetto.colpita0);
        // The client's position reaches the server through Interactm's serialized state.
        Host.ReceiveState(P0.networkView, new() { new Vector3(1946, 75, 2152) });
        Assert.Equal(new Vector3(1946, 75, 2152), P0.transform.position);

        // The ball crosses the court back to this player, who presses and hits it.
        Host.Run(0.6f);
        Host.Touch(new Vector2(768, 128), TouchPhase.Began);
        Host.Frame(2);
        Assert.True(Charge1m.tiro);
        Ball.transform.position = P1.transform.position + new Vector3(0.5f, 0, -0.2f);
        Ball.rigidbody.velocity = Vector3.zero;
        Host.Trigger(P1, Ball);
        Host.Frame(3);
        Assert.Equal(2, Rpcs.Count(r => r == "Colpita1true"));
        Assert.True(Ball.rigidbody.velocity.z < 0);
        Assert.True(Effetto.colpita1);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void ASecondBounceWinsThePointAndTheGameAndTheClientServesNext()
    {
        // counter1 is primed at 3, so the one point this test plays makes it 4 and wins the game.
        Dentro1m.counter1 = 3;
        Server();
        ServerServes();
        Host.Sent.Clear();
        Host.Trigger(ins, Ball);
        Host.Trigger(in1, Ball);
        Assert.Equal(4, Dentro1m.counter1);
        // A bounce in the box followed by a second bounce in in1 sends insball, stop, the score
        // and a level load, in that order. The score carries (0, 4).
        Assert.Equal(new[] { "insball", "stop", "scoretable", "loadlevel" }, Rpcs);
        Assert.Equal(new object[] { 0, 4 }, Host.Sent[2].Args);
        // After the point the in0 zone and P1's charge are switched off until the next scene.
        Assert.False(in0.collider.enabled);
        Assert.False(P1.GetComponent<Charge1m>().enabled);
        Host.Frame();
        Assert.Equal(1, Scorem.game11);
        Assert.False(Scorem.onservice);
        Host.Run(4);
        // After the game the client serves. The scene changes to Serve0p, P1 moves to (1942.219,
        // 75, 2176.5) with its serve script off and its charge back on.
        Assert.Equal("Tennis Multi Serve0p", Application.loadedLevelName);
        Assert.Equal(new Vector3(1942.219f, 75, 2176.5f), P1.transform.position);
        Assert.False(P1.GetComponent<Servizio1m>().enabled);
        Assert.True(P1.GetComponent<Charge1m>().enabled);

        // The client tosses and serves an ace into the box in this half.
        Host.Receive(P0.networkView, "Serve");
        // The client's Serve RPC tosses the ball straight up at 5.7. Shootserve then sets the
        // velocity it carries.
        Assert.Equal(new Vector3(0, 5.7f, 0), Ball.rigidbody.velocity);
        Host.Receive(P0.networkView, "Shootserve", new Vector3(0, 3, 18));
        Assert.Equal(new Vector3(0, 3, 18), Ball.rigidbody.velocity);
        Host.Trigger(ins, Ball);
        Host.Trigger(in0, Ball);
        Assert.Equal(1, Dentro0m.counter0);
        Assert.Empty(Host.Errors);
    }

    // The referee's stop() takes the server's legs after a point; in the receiving scene a power press
    // gives them back, as it does the client's, and the joystick runs the player.
    [Fact]
    public void TheServersPlayerRunsWhenReceiving()
    {
        Dentro1m.counter1 = 3;
        Server();
        ServerServes();
        Host.Run(1);
        Host.Trigger(ins, Ball);
        Host.Trigger(in1, Ball);
        Host.Run(4);
        Assert.Equal("Tennis Multi Serve0p", Application.loadedLevelName);
        // A tap on the power button gives the legs back after stop() took them.
        Host.Tap(new Vector2(768, 128));
        var start = P1.transform.position;
        Host.Touch(new Vector2(100, 100), TouchPhase.Began);
        Host.Frame();
        Host.Touch(new Vector2(100, 160), TouchPhase.Moved);
        Host.Frame(10);
        // Ten frames of joystick must move P1 more than 0.1, in any direction.
        Assert.True(Vector3.Distance(start, P1.transform.position) > 0.1f);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void AServeOutOfTheBoxIsAFaultThenADoubleFaultAndShotsOutOrIntoTheNetLoseThePoint()
    {
        Server();
        ServerServes();
        Host.Sent.Clear();
        // Landing in in1 without passing the service box is a fault: stop, faulted and the
        // second-serve call go out, and prima turns false.
        Host.Trigger(in1, Ball);
        Assert.Equal(new[] { "stop", "faulted", "secondserve1" }, Rpcs);
        Assert.False(Servizio1m.prima);
        Host.Run(2.1f);
        // The second serve reloads the same scene, so the last two loads match and no point is
        // counted.
        Assert.Equal(new[] { "Tennis Multi Serve1p", "Tennis Multi Serve1p" }, Host.Loaded.TakeLast(2));
        Assert.Equal(0, Dentro0m.counter0 + Dentro1m.counter1);

        ServerServes();
        // A second serve out gives the point to side 0, and after 4 the scene is Serve1ps with P1
        // at its other serving place.
        Host.Trigger(outZone, Ball);
        Assert.Equal(1, Dentro0m.counter0);
        Host.Run(4);
        Assert.Equal("Tennis Multi Serve1ps", Application.loadedLevelName);
        Assert.Equal(new Vector3(1946.18f, 75, 2176.5f), P1.transform.position);
        Assert.True(Servizio1m.prima);

        ServerServes();
        Host.Trigger(ins, Ball);
        Host.Receive(P0.networkView, "Shootgeneral", new Vector3(0, 5, 21));
        // The client's return landing out gives the point to side 1, so after one frame both sides
        // read "15".
        Host.Trigger(outZone, Ball);
        Assert.Equal(1, Dentro1m.counter1);
        Host.Frame();
        Assert.Equal(new[] { "15", "15" }, new[] { Scorem.punto0, Scorem.punto1 });

        // A shot into the net falls back: the other side's point.
        Host.Run(4);
        ServerServes();
        Host.Trigger(ins, Ball);
        Host.Receive(P0.networkView, "Shootgeneral", new Vector3(0, 5, 21));
        Host.Trigger(GameObject.Find("Net"), Ball);
        // The net stops the ball dead. Its next bounce in in1 counts for side 1, raising counter1
        // from 1 to 2.
        Assert.Equal(Vector3.zero, Ball.rigidbody.velocity);
        Host.Trigger(in1, Ball);
        Assert.Equal(2, Dentro1m.counter1);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void TheClientFollowsTheRefereeThroughATieBreakToTheMatchEnd()
    {
        // With the games at 3-3 the client's scoreboard starts in a tiebreak.
        Scorem.game10 = Scorem.game11 = 3;
        Client();
        Assert.True(Scorem.tiebreak);
        var view = P0.networkView;
        // The client receives the same fault sequence the server sends in the test above, with the
        // same effects on its own player.
        Host.Receive(view, "stop");
        Host.Receive(view, "faulted");
        Host.Receive(view, "secondserve1");
        Assert.False(P0.GetComponent<Charge0m>().enabled);
        Assert.False(Servizio0m.prima);
        Host.Run(2.1f);
        Assert.Equal(new[] { "Tennis Multi Serve1p", "Tennis Multi Serve1p" }, Host.Loaded.TakeLast(2));

        Host.Receive(view, "stop");
        // In the tiebreak a score of (1, 0) shows as " 1", with a leading space, in punto0.
        Host.Receive(view, "scoretable", 1, 0);
        Host.Receive(view, "loadlevel");
        Host.Frame();
        Assert.Equal(" 1", Scorem.punto0);
        Host.Run(4);
        Assert.Equal("Tennis Multi Serve0ps", Application.loadedLevelName);
        // After the point the client serves in Serve0ps, with Servizio0m on and its player at
        // (1944.142, 75, 2149.3).
        Assert.True(P0.GetComponent<Servizio0m>().enabled);
        Assert.Equal(new Vector3(1944.142f, 75, 2149.3f), P0.transform.position);

        // A tiebreak score of (7, 5) gives side 0 the set and ends the tiebreak. Within 2.1 the
        // match disconnects to the menu and its objects are gone.
        Host.Receive(view, "scoretable", 7, 5);
        Host.Frame();
        Assert.Equal(1, Scorem.setn0);
        Assert.False(Scorem.tiebreak);
        Host.Run(2.1f);
        Assert.Equal(NetworkPeerType.Disconnected, Network.peerType);
        Assert.Equal("Tennis Menu", Application.loadedLevelName);
        Assert.Null(GameObject.Find("Connect"));
        Assert.Null(P0);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void LosingTheClientTidiesItsObjectsAndBuffersAndLeavesForTheMenu()
    {
        Server();
        ServerServes();
        Host.Trigger(ins, Ball);
        Assert.Contains("insball", Rpcs);
        // When the client leaves, the buffered insball is taken out of the sent list and the host
        // list ends up empty, so no later joiner gets stale calls.
        Host.Leave();
        Host.Frame();
        Assert.DoesNotContain("insball", Rpcs);
        Assert.Equal(NetworkPeerType.Disconnected, Network.peerType);
        Assert.Equal("Tennis Menu", Application.loadedLevelName);
        Assert.True(P0 == null && P1 == null && Ball == null && GameObject.Find("Connect") == null);
        MasterServer.RequestHostList("First Person Tennis");
        Host.Frame();
        Assert.Empty(MasterServer.PollHostList());
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void LosingTheServerTidiesTheClientAndLeavesForTheMenu()
    {
        Client();
        Host.Leave();
        Host.Frame();
        Assert.Equal("Tennis Menu", Application.loadedLevelName);
        Assert.True(P0 == null && P1 == null && Ball == null && GameObject.Find("Connect") == null);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void BackLeavesTheMatchForTheMenu()
    {
        Client();
        // The Back icon sits at x 0.5 (480 of 960) along the top row.
        Host.Tap(new Vector2(480, 576));
        Assert.Equal(NetworkPeerType.Disconnected, Network.peerType);
        Assert.Equal("Tennis Menu", Application.loadedLevelName);
        Assert.True(P0 == null && P1 == null && Ball == null && GameObject.Find("Connect") == null);
        Assert.Empty(Host.Errors);
    }

    // The address and port typed on the keyboards are kept, and the server listens on that port.
    [Fact]
    public void TheTypedAddressAndPortAreKept()
    {
        Host.Start("Tennis Connection", () => MakeConnect());
        var c = GameObject.Find("Connect").GetComponent<Connect>();
        // Each button opens a keyboard for the text typed next. The port text "26000" is kept as
        // the number 26000, which the server then listens on.
        c.IPbutton();
        Host.Type("192.168.1.20");
        c.Portbutton();
        Host.Type("26000");
        Host.Frame();
        Connect.serverstart = true;
        Host.Frame();
        Assert.Equal("192.168.1.20", c.connectToIP);
        Assert.Equal(26000, c.portconverted);
        Assert.True(Network.isServer);
        Assert.Empty(Host.Errors);
    }

    // Lifting the joystick's finger is no release of the power button: no power charges.
    [Fact]
    public void TheJoystickAloneChargesNoPower()
    {
        Server();
        // A full joystick press, drag and release away from the power button must leave the power
        // bar at 0 and not increasing.
        Host.Touch(new Vector2(100, 100), TouchPhase.Began);
        Host.Frame();
        Host.Touch(new Vector2(100, 160), TouchPhase.Moved);
        Host.Frame();
        Host.Touch(new Vector2(100, 160), TouchPhase.Ended);
        Host.Run(0.5f);
        Assert.False(Joystick1pm.increasing);
        Assert.Equal(0, EnergyBar.valuer);
        Assert.Empty(Host.Errors);
    }

    // Swipe mode with the stick held: the stick pulled back far from the net gives the high shot
    // of the joystick, and the shot goes once while the ball stays within reach.
    [Fact]
    public void TheClientsStickPulledBackHitsHighOnce()
    {
        // Swipe mode is on before the client starts. The stick is then held with its finger moved
        // from y 200 to 150 when the ball arrives.
        Onar.te = true;
        Client();
        Host.Receive(P1.networkView, "Colpita1true");
        Host.Receive(P0.networkView, "insball");
        Host.Touch(new Vector2(300, 200), TouchPhase.Began);
        Host.Frame();
        Host.Touch(new Vector2(300, 150), TouchPhase.Moved);
        Host.Frame();
        Ball.transform.position = P0.transform.position + new Vector3(0.5f, 0, 0.2f);
        Ball.rigidbody.velocity = Vector3.zero;
        Host.Trigger(P0, Ball);
        Host.Frame(3);
        // The stick pulled back gives shotforce 10 and shothigh 1. Over three frames of contact
        // only one Shootgeneral goes out.
        Assert.Equal((10, 1), (Charge0m.shotforce, Charge0m.shothigh));
        Assert.Single(Host.Sent, m => m.Name == "Shootgeneral");
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void NetworkLevelLoadLoadsTheLevelOnEveryPeerAndTheEmptySceneOnDisconnect()
    {
        Host.RemoteHost("First Person Tennis");
        Host.Start("Tennis Connection", () => Make("Loader", "Untagged", typeof(NetworkLevelLoad)).GetComponent<NetworkLevelLoad>().levelName = "Tennis Connection 1");
        // With no connection, the first frame puts the loader in the empty scene.
        Host.Frame();
        Assert.Equal("Tennis Empty", Application.loadedLevelName);
        MasterServer.RequestHostList("First Person Tennis");
        Host.Frame();
        Network.Connect(MasterServer.PollHostList()[0]);
        Host.Frame();
        // The server's buffered load comes with the connection: it loads the level once, and the
        // client sends no load of its own.
        Host.Receive(GameObject.Find("Loader").networkView, "LoadLevel", "Tennis Connection 1", 1);
        Host.Frame();
        Assert.Equal("Tennis Connection 1", Application.loadedLevelName);
        // The message queue is paused while the level loads and runs again two frames later.
        Assert.False(Network.isMessageQueueRunning);
        Host.Frame(2);
        Assert.True(Network.isMessageQueueRunning);
        // The client sends nothing of its own and loads the level once.
        Assert.Empty(Host.Sent);
        Assert.Single(Host.Loaded, "Tennis Connection 1");
        Host.Leave();
        Host.Frame();
        Assert.Equal("Tennis Empty", Application.loadedLevelName);

        // As the server it sends the load, buffered for the player who joins.
        Network.InitializeServer(1, 25000, false);
        Host.Frame();
        var load = Host.Sent.Single();
        // The server's load goes to all peers, buffered, in group 1. Its prefix is 2, one past the
        // 1 received earlier in this test.
        Assert.Equal(("LoadLevel", RPCMode.AllBuffered, 1), (load.Name, load.Mode, load.Group));
        Assert.Equal(new object[] { "Tennis Connection 1", 2 }, load.Args);
        Assert.Equal("Tennis Connection 1", Application.loadedLevelName);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void TheTutorialSpawnMovesOnlyTheOwnPlayerAndSyncsTheOtherAndTheBallHides()
    {
        var mine = Host.Prefab("Player", "Untagged", typeof(NetworkView), typeof(Tutorial_2B_Playerscript));
        mine.networkView.observed = mine.GetComponent<Tutorial_2B_Playerscript>();
        var ball = Host.Prefab("Tutorial ball", "Untagged", typeof(MeshRenderer), typeof(Ballnetworkfollow));
        // The serve scene is registered with no builder, so loading it gives a scene without the
        // court. Only the tutorial scripts are at work.
        Host.Scenes["Tennis Multi Serve1p"] = null;
        Host.RemoteHost("First Person Tennis");
        Host.Start("Tennis Connection", () => Make<Tutorial_2B_Spawnscript>("Spawn").playerPrefab0 = mine.transform);
        MasterServer.RequestHostList("First Person Tennis");
        Host.Frame();
        Network.Connect(MasterServer.PollHostList()[0]);
        Host.Frame();
        Assert.Equal("Tennis Multi Serve1p", Application.loadedLevelName);
        var own = GameObject.Find("Player(Clone)");
        // On connecting, the spawn script instantiates exactly one player over the network.
        Assert.Equal("Instantiate", Rpcs.Single());
        Host.Axis("Vertical", 1);
        Host.Run(1);
        // A second of full vertical axis moves the own player to about z 5. The state it sends
        // carries that position too.
        Assert.Equal(5, own.transform.position.z, 1);
        Assert.Equal(5, ((Vector3)Host.State[own.networkView].Single()).z, 0);

        var other = Host.Spawn(mine);
        // A player spawned by the other peer has its player script disabled, so local input moves
        // only the own player.
        Assert.False(other.GetComponent<Tutorial_2B_Playerscript>().enabled);
        Host.ReceiveState(other.networkView, new() { new Vector3(1, 0, 9) });
        Host.Frame();
        Assert.Equal(new Vector3(1, 0, 9), other.transform.position);
        // Ballnetworkfollow's object arrives with its renderer off.
        Assert.False(Host.Spawn(ball).renderer.enabled);
        Assert.Empty(Host.Errors);
    }
}
