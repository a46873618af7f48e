// The host: the part of the engine stand-in that tests and the example drive. It builds a scene's
// objects (Awake runs once the scene is built, as a scene load does), runs frames, and delivers
// what a player or the other machine does: touches, clicks, keys, typed text, triggers and
// collisions, and the other network peer's connection, the prefabs it spawns, its RPCs and state.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace EngineHost
{
    public class Message
    {
        public NetworkView View;
        public string Name;
        public RPCMode Mode;
        public object[] Args;
        public Message(NetworkView view, string name, RPCMode mode, object[] args) { View = view; Name = name; Mode = mode; Args = args; }
        public bool Buffered => Mode == RPCMode.AllBuffered || Mode == RPCMode.OthersBuffered;
        public int Group => View == null ? 0 : View.group;
        public override string ToString() => Name;
    }

    public static class Host
    {
        public const float FrameTime = 1f / 60;

        // Scene builders by scene name: loading that scene runs its builder.
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        public static readonly List<string> Loaded = new List<string>();
        public static readonly List<string> Urls = new List<string>();
        public static readonly List<string> Log = new List<string>();
        public static readonly List<string> Errors = new List<string>();
        public static readonly List<Message> Sent = new List<Message>();
        public static readonly Dictionary<NetworkView, List<object>> State = new Dictionary<NetworkView, List<object>>();
        public static bool Quit;
        internal static Vector2? guiClick;

        // Forgets everything: objects, time, input, saved prefs, network, logs.
        public static void Reset()
        {
            Engine.Reset(); Time.Reset(); Input.Reset(); Network.Reset(); MasterServer.Reset();
            PlayerPrefs.DeleteAll();
            Scenes.Clear(); Loaded.Clear(); Urls.Clear(); Log.Clear(); Errors.Clear(); Sent.Clear(); State.Clear();
            Quit = false; guiClick = null;
            Application.loadedLevelName = ""; Application.loadedLevel = -1;
            Application.systemLanguage = SystemLanguage.English;
            Screen.width = 960; Screen.height = 640;
        }

        // Starts the program in a scene: its builder (given here or in Scenes) makes its objects.
        public static void Start(string scene, Action build = null)
        {
            if (build != null) Scenes[scene] = build;
            Engine.LoadNow(scene);
        }

        // Makes objects in the running scene, waking them once all are made.
        public static void Build(Action build) => Engine.Build(build);

        public static GameObject Make(string name, string tag = "Untagged", params Type[] components)
        {
            var g = new GameObject(name, components) { tag = tag };
            return g;
        }

        public static void Frame(int count = 1)
        {
            for (int i = 0; i < count; i++) Engine.Frame(FrameTime);
        }

        // Runs frames until this many seconds of real time have passed.
        public static void Run(float seconds) => Frame((int)Math.Ceiling(seconds / FrameTime - 1e-3));

        // NGUI delivers OnClick to the widget under the finger; here the host names the widget.
        public static void Click(GameObject widget)
        {
            widget.SendMessage("OnClick");
            Frame();
        }

        // A finger touches the screen at a point and lifts there (Began, then Ended next frame);
        // the mouse follows the touch, as on a phone.
        public static void Tap(Vector2 at)
        {
            Touch(at, TouchPhase.Began); Frame();
            Touch(at, TouchPhase.Ended); Frame();
        }

        // Sets one touch (finger 0) for the coming frame, with the mouse following it.
        public static void Touch(Vector2 at, TouchPhase phase)
        {
            var old = Input.touchList.FirstOrDefault();
            Input.touchList.Clear();
            Input.touchList.Add(new UnityEngine.Touch { position = at, phase = phase, deltaPosition = phase == TouchPhase.Began ? Vector2.zero : at - old.position, tapCount = 1 });
            Input.mousePosition = at;
            if (phase == TouchPhase.Began) Input.mouseDown[0] = true;
            if (phase == TouchPhase.Ended) Input.mouseUp[0] = true;
        }

        // A click on the screen at a point: mouse down and up, and the OnGUI button under it.
        public static void ClickScreen(Vector2 at)
        {
            guiClick = at;
            Touch(at, TouchPhase.Ended);
            Frame();
            guiClick = null;
        }

        public static void Press(KeyCode key) { Input.keysDown.Add(key); Frame(); }
        public static void Axis(string axis, float value) => Input.axes[axis] = value;

        // Types into the open on-screen keyboard and closes it.
        public static void Type(string text)
        {
            var k = iPhoneKeyboard.current;
            if (k == null) return;
            k.text = text; k.done = true; k.active = false;
        }

        // The physics engine found the two colliders touching: each side's scripts hear of the other.
        // A disabled collider takes no part, as in the engine.
        public static void Trigger(GameObject a, GameObject b, string message = "OnTriggerEnter")
        {
            var ca = a.GetComponent<Collider>(); var cb = b.GetComponent<Collider>();
            if (ca == null || cb == null || !ca.enabled || !cb.enabled) return;
            Send(a, message, cb);
            Send(b, message, ca);
        }

        public static void Collide(GameObject a, GameObject b)
        {
            var ca = a.GetComponent<Collider>(); var cb = b.GetComponent<Collider>();
            if (ca == null || cb == null || !ca.enabled || !cb.enabled) return;
            Send(a, "OnCollisionEnter", new Collision { collider = cb });
            Send(b, "OnCollisionEnter", new Collision { collider = ca });
        }

        static void Send(GameObject g, string message, object arg)
        {
            if (g.destroyed || !g.activeSelf) return;
            foreach (var m in g.components.OfType<MonoBehaviour>().ToList())
                if (!m.destroyed) Engine.Call(m, message, arg);
        }

        // The other machine: a host it registered with the master server, its connection to this
        // server, its leaving, its RPCs and its observed state.
        public static HostData RemoteHost(string gameType)
        {
            var h = new HostData { gameType = gameType, gameName = "ServerName", comment = "ServerDescription" };
            MasterServer.hosts.Add(h);
            return h;
        }

        // A prefab the two programs share for Network.Instantiate: an object outside the scene,
        // neither found nor woken nor unloaded; only its copies take part.
        public static GameObject Prefab(string name, string tag = "Untagged", params Type[] components)
        {
            bool building = Engine.building;
            Engine.building = true;
            try { var g = Make(name, tag, components); Engine.objects.Remove(g); return g; }
            finally { Engine.building = building; }
        }

        // The other machine's Network.Instantiate of a shared prefab: a copy here that it owns.
        public static GameObject Spawn(GameObject prefab, int group = 0) =>
            (GameObject)Network.Spawn(prefab, prefab.transform.position, prefab.transform.rotation, group, (Network.remote ?? new NetworkPlayer { id = 1 }).id);

        // The other machine connects to this server or leaves; this peer hears it in the network
        // update of the next frame.
        public static void Join() => Network.arriving.Add(() =>
        {
            Network.remote = new NetworkPlayer { id = 1 };
            Network.Broadcast("OnPlayerConnected", Network.remote.Value);
        });

        public static void Leave() => Network.arriving.Add(() =>
        {
            if (!Network.remote.HasValue) return;
            var p = Network.remote.Value;
            Network.remote = null;
            if (Network.isServer) Network.Broadcast("OnPlayerDisconnected", p);
            else { Network.peerType = NetworkPeerType.Disconnected; Network.Broadcast("OnDisconnectedFromServer", NetworkDisconnection.LostConnection); }
        });

        public static void Receive(NetworkView view, string rpc, params object[] args) =>
            Network.Invoke(view, rpc, args, Network.remote ?? new NetworkPlayer { id = 1 });

        public static void ReceiveState(NetworkView view, List<object> values)
        {
            if (view.observed is MonoBehaviour b)
                Engine.Call(b, "OnSerializeNetworkView", new BitStream(false, values), new NetworkMessageInfo { sender = Network.remote ?? new NetworkPlayer(), networkView = view });
        }
    }
}
