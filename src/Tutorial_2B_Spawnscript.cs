//this code handles spawning client and server characters when the multiplayer mode begins

using UnityEngine;

[System.Serializable]
public class Tutorial_2B_Spawnscript : MonoBehaviour
{
		public Transform playerPrefab0;
		public Transform playerPrefab1;
		public Transform ball;

		public Tutorial_2B_Spawnscript ()
		{
				
		}

		public virtual void Awake ()
		{
				// The object is kept across scene loads so that OnLevelWasLoaded still runs after
				// the scene change started below.
				DontDestroyOnLoad(transform.gameObject);
		}

		public virtual void OnServerInitialized ()
		{
		}

		public virtual void OnConnectedToServer ()
		{
				// A client that connects loads the multiplayer scene itself, and spawning happens
				// once that scene has loaded.
				Application.LoadLevel("Tennis Multi Serve1p");
		}

		public virtual void Spawnplayer0 ()
		{
				// Network.Instantiate in group 0 creates the copy on all connected peers, at the
				// prefab's own position and rotation.
				Network.Instantiate(playerPrefab0, playerPrefab0.transform.position, playerPrefab0.transform.rotation, 0);
		}

		public virtual void Spawnplayer1 ()
		{
				// Only the server calls this, so the server's player and the single ball are
				// created together on all peers.
				Network.Instantiate(playerPrefab1, playerPrefab1.transform.position, playerPrefab1.transform.rotation, 0);
				Network.Instantiate(ball, ball.transform.position, ball.transform.rotation, 0);
		}

		public virtual void OnPlayerConnected (NetworkPlayer player)
		{
		}

		public virtual void OnLevelWasLoaded (int level)
		{
				// Spawning runs only for scene build index 7. The client then creates player 0,
				// and the server creates player 1 and the ball.
				if (level == 7) {
						if (Network.isClient) {
								Spawnplayer0();
						}
						if (Network.isServer) {
								Spawnplayer1();
						}
				}
		}
}
