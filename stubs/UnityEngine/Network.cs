// Stand-in for the Unity engine's legacy networking, in process: no sockets and no address is
// dialled. This program is one peer; the other peer is played by the host (Host.cs), which sees
// what this peer sends (Host.Sent) and delivers what the other side sends (Host.Receive*).
// The master server is a list in this process: hosts registered here are found by RequestHostList,
// whose answer arrives in the next network update, as the engine's does; PollHostList gives the last one.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum NetworkPeerType { Disconnected, Server, Client, Connecting }
    public enum RPCMode { Server, Others, OthersBuffered, All, AllBuffered }
    public enum NetworkDisconnection { LostConnection = 20, Disconnected = 19 }
    public enum NetworkConnectionError { NoError = 0, ConnectionFailed = 15, AlreadyConnectedToAnotherServer = -1 }

    public struct NetworkPlayer
    {
        internal int id;
        public override string ToString() => id.ToString();
    }

    public struct NetworkViewID
    {
        internal int id;
        internal int owner;
        public bool isMine => owner == Network.player.id;
    }

    public struct NetworkMessageInfo
    {
        public NetworkPlayer sender;
        public NetworkView networkView;
    }

    public class HostData
    {
        public string gameType, gameName, comment;
        internal bool local;
    }

    // The values one OnSerializeNetworkView call writes, in order; the reader takes them back in order.
    public class BitStream
    {
        internal readonly List<object> values;
        int next;
        public bool isWriting { get; }
        internal BitStream(bool writing, List<object> values) { isWriting = writing; this.values = values; }
        void Take<T>(ref T v) { if (isWriting) values.Add(v); else if (next < values.Count) v = (T)values[next++]; }
        public void Serialize(ref bool v) => Take(ref v);
        public void Serialize(ref int v) => Take(ref v);
        public void Serialize(ref float v) => Take(ref v);
        public void Serialize(ref Vector3 v) => Take(ref v);
        public void Serialize(ref Quaternion v) => Take(ref v);
    }

    public class NetworkView : Behaviour
    {
        public Component observed;
        public int group;
        public NetworkViewID viewID;
        public bool isMine => viewID.isMine;

        // RPC: the method runs here if this peer is among the receivers, and is sent to the other
        // peer if it is; only methods marked [RPC] take a call, as in the engine.
        public void RPC(string name, RPCMode mode, params object[] args)
        {
            bool here = mode == RPCMode.All || mode == RPCMode.AllBuffered || (mode == RPCMode.Server && Network.isServer);
            bool there = Network.peerType != NetworkPeerType.Disconnected && !(mode == RPCMode.Server && Network.isServer);
            if (there && Network.sending[group]) EngineHost.Host.Sent.Add(new EngineHost.Message(this, name, mode, args));
            if (here) Network.Invoke(this, name, args, Network.player);
        }
    }

    public static class Network
    {
        public static NetworkPeerType peerType { get; internal set; }
        public static bool isServer => peerType == NetworkPeerType.Server;
        public static bool isClient => peerType == NetworkPeerType.Client;
        public static bool isMessageQueueRunning = true;
        public static NetworkPlayer player { get; internal set; }
        internal static NetworkPlayer? remote;
        internal static bool[] sending = Enumerable.Repeat(true, 32).ToArray();
        // What the other peer did (connecting, joining, leaving), heard in the next network update.
        internal static readonly List<Action> arriving = new List<Action>();
        internal static int levelPrefix;
        static int views;

        internal static void Reset()
        {
            peerType = NetworkPeerType.Disconnected; player = new NetworkPlayer(); remote = null;
            isMessageQueueRunning = true; sending = Enumerable.Repeat(true, 32).ToArray(); levelPrefix = 0; views = 0;
            arriving.Clear(); lastSend = float.NegativeInfinity;
        }

        internal static void Broadcast(string message, params object[] args)
        {
            foreach (var g in Engine.Live().ToList())
                foreach (var b in g.components.OfType<MonoBehaviour>().ToList())
                    if (!b.destroyed) Engine.Call(b, message, args);
        }

        internal static void Invoke(NetworkView view, string name, object[] args, NetworkPlayer sender)
        {
            bool found = false;
            foreach (var b in view.gameObject.components.OfType<MonoBehaviour>().ToList())
            {
                var m = b.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (m == null || m.GetCustomAttribute<RPC>() == null) continue;
                found = true;
                var given = m.GetParameters().Select((p, i) => p.ParameterType == typeof(NetworkMessageInfo)
                    ? new NetworkMessageInfo { sender = sender, networkView = view } : i < args.Length ? args[i] : null).ToArray();
                try { if (m.Invoke(b, given) is System.Collections.IEnumerator e) b.StartCoroutine(e); }
                catch (TargetInvocationException ex) { Debug.LogException(ex.InnerException); }
            }
            if (!found) Debug.LogError($"RPC call failed because the function '{name}' does not exist in any script attached to '{view.name}'");
        }

        public static bool HavePublicAddress() => false;

        public static NetworkConnectionError InitializeServer(int connections, int listenPort, bool useNat)
        {
            peerType = NetworkPeerType.Server;
            player = new NetworkPlayer { id = 0 };
            Broadcast("OnServerInitialized");
            return NetworkConnectionError.NoError;
        }

        // Connecting to a host found in the master-server list makes this peer that host's client
        // once the connection is made, in the next network update.
        public static NetworkConnectionError Connect(HostData host)
        {
            if (!MasterServer.hosts.Contains(host)) { Broadcast("OnFailedToConnect", NetworkConnectionError.ConnectionFailed); return NetworkConnectionError.ConnectionFailed; }
            if (peerType != NetworkPeerType.Disconnected) return NetworkConnectionError.AlreadyConnectedToAnotherServer;
            peerType = NetworkPeerType.Connecting;
            arriving.Add(() =>
            {
                if (peerType != NetworkPeerType.Connecting) return;
                peerType = NetworkPeerType.Client;
                player = new NetworkPlayer { id = 1 };
                remote = new NetworkPlayer { id = 0 };
                Broadcast("OnConnectedToServer");
            });
            return NetworkConnectionError.NoError;
        }

        public static void Disconnect() => Disconnect(200);
        public static void Disconnect(int timeout)
        {
            if (peerType == NetworkPeerType.Disconnected) return;
            bool server = isServer;
            peerType = NetworkPeerType.Disconnected;
            remote = null;
            MasterServer.hosts.RemoveAll(h => h.local);
            Broadcast("OnDisconnectedFromServer", NetworkDisconnection.Disconnected);
        }

        public static Object Instantiate(Object prefab, Vector3 position, Quaternion rotation, int group)
        {
            var copy = Spawn(prefab, position, rotation, group, player.id);
            var g = copy is GameObject o ? o : ((Component)copy).gameObject;
            var view = g.GetComponent<NetworkView>();
            if (peerType != NetworkPeerType.Disconnected) EngineHost.Host.Sent.Add(new EngineHost.Message(view, "Instantiate", RPCMode.OthersBuffered, new object[] { g.name, position, rotation, group }));
            return copy;
        }

        // A copy whose views get their IDs (and owner) before it wakes, so Awake can ask isMine;
        // the other peer's Network.Instantiate arrives here with that peer as the owner.
        internal static Object Spawn(Object prefab, Vector3 position, Quaternion rotation, int group, int owner)
        {
            return Engine.Instantiate(prefab, position, rotation, g =>
            {
                foreach (NetworkView view in g.GetComponents(typeof(NetworkView))) { view.viewID = new NetworkViewID { id = ++views, owner = owner }; view.group = group; }
            });
        }

        public static void Destroy(GameObject target)
        {
            if (target == null) return;
            Object.Destroy(target);
            var view = target.GetComponent<NetworkView>();
            if (peerType != NetworkPeerType.Disconnected) EngineHost.Host.Sent.Add(new EngineHost.Message(view, "Destroy", RPCMode.Others, new object[] { target.name }));
        }

        public static void DestroyPlayerObjects(NetworkPlayer p)
        {
            foreach (var view in Object.FindObjectsOfType(typeof(NetworkView)).Cast<NetworkView>())
                if (view.viewID.owner == p.id) Object.Destroy(view.gameObject);
        }

        public static void RemoveRPCs(NetworkPlayer p) => RemoveRPCs(p, -1);
        public static void RemoveRPCs(NetworkPlayer p, int group) =>
            EngineHost.Host.Sent.RemoveAll(m => m.Buffered && (group < 0 || m.Group == group) && (m.View == null || m.View.viewID.owner == p.id));
        public static void RemoveRPCsInGroup(int group) => EngineHost.Host.Sent.RemoveAll(m => m.Buffered && m.Group == group);
        public static void SetLevelPrefix(int prefix) => levelPrefix = prefix;
        public static void SetSendingEnabled(int group, bool enabled) => sending[group] = enabled;
        public static float sendRate = 15;
        static float lastSend = float.NegativeInfinity;

        // The engine's network update: what the other peer did arrives; then, at the send rate,
        // each view this peer owns writes its observed script's state, which the host can read as
        // the other peer would (Host.State).
        internal static void Tick()
        {
            foreach (var a in arriving.ToList()) { arriving.Remove(a); a(); }
            if (peerType == NetworkPeerType.Disconnected || Time.realtimeSinceStartup - lastSend < 1 / sendRate) return;
            lastSend = Time.realtimeSinceStartup;
            foreach (var view in Object.FindObjectsOfType(typeof(NetworkView)).Cast<NetworkView>())
            {
                if (!view.isMine || !sending[view.group] || !(view.observed is MonoBehaviour b) || !view.enabled) continue;
                var stream = new BitStream(true, new List<object>());
                Engine.Call(b, "OnSerializeNetworkView", stream, new NetworkMessageInfo { sender = player, networkView = view });
                EngineHost.Host.State[view] = stream.values;
            }
        }
    }

    public static class MasterServer
    {
        internal static readonly List<HostData> hosts = new List<HostData>();
        static HostData[] polled = new HostData[0];

        public static void RegisterHost(string gameType, string gameName, string comment)
        {
            if (!Network.isServer) return;
            hosts.RemoveAll(h => h.local);
            hosts.Add(new HostData { gameType = gameType, gameName = gameName, comment = comment, local = true });
        }

        public static void RequestHostList(string gameType) => Network.arriving.Add(() => polled = hosts.Where(h => h.gameType == gameType).ToArray());
        public static HostData[] PollHostList() => polled;
        internal static void Reset() { hosts.Clear(); polled = new HostData[0]; }
    }
}
