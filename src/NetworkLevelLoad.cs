/*
 * Loads the match scene on every networked peer once a connection exists, and returns to the empty
 * scene on disconnect. OnGUI sends one buffered LoadLevel RPC, guarded by playing, which a load
 * already received also sets, so the server's buffered load spares the client its own. LoadLevel
 * pauses traffic, sets a new level prefix, loads the scene, resumes traffic and then notifies
 * every object.
 */
using System;
using System.Collections;
using UnityEngine;

[RequireComponent(typeof(NetworkView))]
[Serializable]
public class NetworkLevelLoad : MonoBehaviour
{
	public GUISkin myGuiSkin;

	public string levelName;

	private int lastLevelPrefix;

	private bool playing;

	public NetworkLevelLoad()
	{
	}

	public virtual void Awake()
	{
		UnityEngine.Object.DontDestroyOnLoad(this);
		networkView.group = 1;
		Application.LoadLevel("Tennis Empty");
	}

	public virtual void OnGUI()
	{
		GUI.skin = myGuiSkin;
		if (Network.isClient && Network.peerType != NetworkPeerType.Disconnected &&
			!playing)
		{
			playing = true;
			// Old buffered RPCs are cleared first so that peers joining later receive only this
			// load. AllBuffered then delivers it to them.
			Network.RemoveRPCsInGroup(0);
			Network.RemoveRPCsInGroup(1);
			networkView.RPC("LoadLevel", RPCMode.AllBuffered, levelName, lastLevelPrefix + 1);
		}
		if (Network.isServer && Network.peerType != NetworkPeerType.Disconnected &&
			!playing)
		{
			playing = true;
			Network.RemoveRPCsInGroup(0);
			Network.RemoveRPCsInGroup(1);
			networkView.RPC("LoadLevel", RPCMode.AllBuffered, levelName, lastLevelPrefix + 1);
		}
	}

	[RPC]
	public virtual IEnumerator LoadLevel(string level, int levelPrefix)
	{
		UnityEngine.Debug.Log("Loading level " + level + " with prefix " + levelPrefix);
		playing = true;
		lastLevelPrefix = levelPrefix;
		// Pausing the message queue and group 0 sends keeps messages meant for the old scene away
		// while the level is swapped.
		Network.SetSendingEnabled(0, false);
		Network.isMessageQueueRunning = false;
		Network.SetLevelPrefix(levelPrefix);
		Application.LoadLevel(level);
		// Waiting two frames lets the new scene be in place before messages flow again.
		yield return null;
		yield return null;
		Network.isMessageQueueRunning = true;
		Network.SetSendingEnabled(0, true);
		Transform[] objects = (Transform[])UnityEngine.Object.FindObjectsOfType(typeof(Transform));
		foreach (Transform go in objects)
		{
			// Every transform gets OnNetworkLoadedLevel, and objects without a handler are
			// skipped.
			go.SendMessage("OnNetworkLoadedLevel", SendMessageOptions.DontRequireReceiver);
		}
	}

	public virtual void OnDisconnectedFromServer()
	{
		playing = false;
		Application.LoadLevel("Tennis Empty");
	}

	public virtual void Main()
	{
	}
}
