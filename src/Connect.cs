/*
 * Runs a two-player match over Unity's legacy networking and keeps itself across scene loads so
 * its callbacks keep firing. When the static serverstart flag is true, Update starts the server,
 * registers it with the master server under gameName and loads a connection scene. On the client
 * side, Clientbutton polls the host list and connects to what it finds. Once linked, both sides
 * destroy the "audio" object, network-instantiate their own prefabs and load the serve scene, and
 * OnLevelWasLoaded maps scene indices 7 to 10 to serve setups with fixed positions.
 */
using UnityEngine;
using System;

[Serializable]
public class Connect : MonoBehaviour {

/// <summary>
/// IPbutton sets this true and Portbutton sets it false, so it records which of the two keyboards
/// was opened last.
/// </summary>
public bool done;
public string connectToIP = "127.0.0.1";
/// <summary>
/// Only keyboard2 text that parses as an Int32 is copied here, so a half-typed or overflowing port
/// such as "25a" leaves the previous value.
/// </summary>
public string connectPort = "25000";
public int portconverted=25000;
public static bool Client;
public static bool Server;
public Transform playerPrefab0;
public Transform playerPrefab1;
public Transform ball;

/// <summary>
/// Scene 7 reads this flag. When it is true, only the serve component is toggled and the flag is
/// cleared. Otherwise positions and serve state are reset too.
/// </summary>
public static bool start;

iPhoneKeyboard keyboard1;
iPhoneKeyboard keyboard2;

/// <summary>
/// True while the client still waits for a non-empty host list; Update then calls Clientbutton
/// again.
/// </summary>
bool refreshing;
HostData[] hostData;
/// <summary>
/// Used both to register the host and to request the host list, so the two sides find each other
/// only while the strings match.
/// </summary>
String gameName = "First Person Tennis";




/// <summary>
/// DontDestroyOnLoad keeps this component through every LoadLevel below, which the network
/// callbacks and OnLevelWasLoaded rely on.
/// </summary>
public void Awake()
	{
	DontDestroyOnLoad(this);
	Application.targetFrameRate = 60;
	}	
	
public void Serverbutton()
	{
	Application.LoadLevel("Tennis Connection Courts");
	}
	
public void Clientbutton()
	{
	MasterServer.RequestHostList(gameName);	
	// PollHostList returns the list cached so far; while it is empty, hostData keeps its previous
	// value, possibly null.
	if(MasterServer.PollHostList().Length > 0)
		hostData=MasterServer.PollHostList();
	if (hostData != null)
		{
  		for (int i = 0; i < hostData.Length; i++)
			Network.Connect(hostData[i]);
		}
	// The list comes from the master server some frames later: Update asks again once it is here.
	refreshing = hostData == null;
	}


public void IPbutton()
	{
	done=true;
	// The keyboard opens pre-filled with the current address, and Update copies its text back
	// every frame, not only when editing ends.
	keyboard1 = iPhoneKeyboard.Open (connectToIP);
	}

public void Portbutton()
	{
	done=false;
	keyboard2 = iPhoneKeyboard.Open (connectPort);
	}

	
public static bool serverstart;
	
public void Update()
	{
	bool a=true;
	if(refreshing && MasterServer.PollHostList().Length > 0)
		Clientbutton();
	if(keyboard1 != null)
		connectToIP = keyboard1.text;
	if(keyboard2 != null && System.Int32.TryParse(keyboard2.text, out _))
		connectPort = keyboard2.text;
	if(serverstart==a)
		{
		portconverted=System.Int32.Parse(connectPort);
		// Without a public address the server uses NAT punchthrough; the 1 passed below allows a
		// single remote connection.
		bool useNat = !Network.HavePublicAddress();
		Network.InitializeServer(1, portconverted, useNat);
		MasterServer.RegisterHost(gameName, "ServerName", "ServerDescription");
		Application.LoadLevel("Tennis Connection 1");
		// Clearing the flag makes this block run once per request instead of every frame.
		serverstart=false;
		}
	}
	
/// <summary>
/// Clears both Effetto hit flags, moves Male00's serve1 animation to layer 1 and stops the ball
/// with gravity off. It enables charge and aiming on both player clones and disables their
/// colliders. On the client it also disables player 0's CharacterController.
/// </summary>
public void stopmovementonserve0()
	{
	bool a=true;
	Effetto.colpita0=false;
	Effetto.colpita1=false;
	if(GameObject.FindWithTag("Male00")!=null)
		GameObject.FindWithTag("Male00").animation["serve1"].layer=1;
	if(GameObject.FindWithTag("Ball(Clone)")!=null)
		{
		GameObject.FindWithTag("Ball(Clone)").rigidbody.useGravity=false;
		GameObject.FindWithTag("Ball(Clone)").rigidbody.velocity = Vector3.zero;
		GameObject.FindWithTag("Ball(Clone)").rigidbody.rotation=Quaternion.identity;
		}
	if(GameObject.FindWithTag("Player1m(Clone)")!=null)
		{
		GameObject.FindWithTag("Player1m(Clone)").GetComponent<Charge1m>().enabled=true;
		GameObject.FindWithTag("Player1m(Clone)").GetComponent<Lookmulti>().enabled=true;
		GameObject.FindWithTag("Player1m(Clone)").collider.enabled=false;
		}	
	if(GameObject.FindWithTag("Player0m(Clone)")!=null)
		{
		GameObject.FindWithTag("Player0m(Clone)").GetComponent<Charge0m>().enabled=true;
		GameObject.FindWithTag("Player0m(Clone)").GetComponent<Lookmulti>().enabled=true;
		GameObject.FindWithTag("Player0m(Clone)").collider.enabled=false;
		}	
	if(Network.isClient==a)
		GameObject.FindWithTag("Player0m(Clone)").GetComponent<CharacterController>().enabled=false;
	}
	

	
/// <summary>
/// Same freeze as stopmovementonserve0 but for Male01; here the server disables player 1's
/// CharacterController.
/// </summary>
public void stopmovementonserve1()
	{
	bool a=true;
	Effetto.colpita0=false;
	Effetto.colpita1=false;
	if(GameObject.FindWithTag("Male01")!=null)
		GameObject.FindWithTag("Male01").animation["serve1"].layer=1;
	if(GameObject.FindWithTag("Ball(Clone)")!=null)
		{
		GameObject.FindWithTag("Ball(Clone)").rigidbody.useGravity=false;
		GameObject.FindWithTag("Ball(Clone)").rigidbody.velocity = Vector3.zero;
		GameObject.FindWithTag("Ball(Clone)").rigidbody.rotation=Quaternion.identity;
		}
	if(GameObject.FindWithTag("Player1m(Clone)")!=null)
		{
		if(Network.isServer)
			GameObject.FindWithTag("Player1m(Clone)").GetComponent<Charge1m>().enabled=true;
		if(Network.isClient)
			GameObject.FindWithTag("Player1m(Clone)").GetComponent<Charge1m>().enabled=true;
		GameObject.FindWithTag("Player1m(Clone)").GetComponent<Lookmulti>().enabled=true;
		GameObject.FindWithTag("Player1m(Clone)").collider.enabled=false;
		}	
	if(GameObject.FindWithTag("Player0m(Clone)")!=null)
		{
		GameObject.FindWithTag("Player0m(Clone)").GetComponent<Charge0m>().enabled=true;
		GameObject.FindWithTag("Player0m(Clone)").GetComponent<Lookmulti>().enabled=true;
		GameObject.FindWithTag("Player0m(Clone)").collider.enabled=false;
		}	
	if(Network.isServer==a)
		GameObject.FindWithTag("Player1m(Clone)").GetComponent<CharacterController>().enabled=false;
	}



/// <summary>
/// Scenes 7 and 8 enable Servizio1m on the server's Player1m, and scenes 9 and 10 enable Servizio0m
/// on the client's Player0m. Each side moves only its own player. Only the server moves the ball,
/// because it instantiated the ball in Spawnplayer1.
/// </summary>
public void OnLevelWasLoaded(int level)
		{
		bool a=true;
		if (level==7)
			{
			stopmovementonserve1();
			if(Network.isClient==a)
				{
				if (start==a)			
					{
					GameObject.FindWithTag("Player0m(Clone)").GetComponent<Servizio0m>().enabled=false;
					start=false;
					}
				else
					{
					Charge0m.anim0=0;		
					GameObject.FindWithTag("Player0m(Clone)").GetComponent<Servizio0m>().enabled=false;
					GameObject.FindWithTag("Player0m(Clone)").GetComponent<Lookmulti>().enabled=true;
					GameObject.FindWithTag("Player0m(Clone)").transform.position= new Vector3(1948.088f, 75, 2150.819f);
					}
				}
			if(Network.isServer==a)
				{
				if (start==a)			
					{
					GameObject.FindWithTag("Player1m(Clone)").GetComponent<Servizio1m>().enabled=true;
					start=false;
					}
				else
					{
					Charge1m.anim1=0;		
					GameObject.FindWithTag("Player1m(Clone)").GetComponent<Servizio1m>().enabled=true;
					GameObject.FindWithTag("Player1m(Clone)").GetComponent<Lookmulti>().enabled=true;
					Servizio1m.lancio=1;
					Servizio1m.lunch=true;
					Effetto.posball=1;
					GameObject.FindWithTag("Ball(Clone)").transform.position= new Vector3(1943.674f, 74.89603f, 2175.4f);
					GameObject.FindWithTag("Player1m(Clone)").transform.position= new Vector3(1943.674f, 75, 2176.5f);
					}
				}
			}
		// Like the non-start branch of scene 7 except for x: the ball and the server's player sit
		// at 1946.18 instead of 1943.674, about 2.5 units sideways.
		if (level==8)
			{
			stopmovementonserve1();
			if(Network.isClient==a)
				{
				Charge0m.anim0=0;		
				GameObject.FindWithTag("Player0m(Clone)").GetComponent<Servizio0m>().enabled=false;
				GameObject.FindWithTag("Player0m(Clone)").GetComponent<Lookmulti>().enabled=true;
				GameObject.FindWithTag("Player0m(Clone)").transform.position= new Vector3(1942.009f, 75, 2150.819f);
				}
			if(Network.isServer==a)
				{
				Charge1m.anim1=0;		
				GameObject.FindWithTag("Player1m(Clone)").GetComponent<Servizio1m>().enabled=true;
				GameObject.FindWithTag("Player1m(Clone)").GetComponent<Lookmulti>().enabled=true;
				Servizio1m.lancio=1;
				Servizio1m.lunch=true;
				Effetto.posball=1;
				GameObject.FindWithTag("Ball(Clone)").transform.position= new Vector3(1946.18f, 74.89603f, 2175.4f);
				GameObject.FindWithTag("Player1m(Clone)").transform.position= new Vector3(1946.18f, 75, 2176.5f);
				}			
			}

		// Here the client serves: its player stands at z 2149.3 and the server puts the ball at z
		// 2150.4, 1.1 units in front on the same x of 1946.142.
		if (level==9)
			{
			stopmovementonserve0();
			if(Network.isClient==a)
				{
				Charge0m.anim0=0;		
				GameObject.FindWithTag("Player0m(Clone)").GetComponent<Servizio0m>().enabled=true;
				GameObject.FindWithTag("Player0m(Clone)").GetComponent<Lookmulti>().enabled=true;
				Servizio0m.lancio=1;
				Servizio0m.lunch=true;
				GameObject.FindWithTag("Player0m(Clone)").transform.position= new Vector3(1946.142f, 75, 2149.3f);
				}
			if(Network.isServer==a)
				{
				Charge1m.anim1=0;		
				GameObject.FindWithTag("Player1m(Clone)").GetComponent<Servizio1m>().enabled=false;
				GameObject.FindWithTag("Player1m(Clone)").GetComponent<Lookmulti>().enabled=true;
				Effetto.posball=1;
				GameObject.FindWithTag("Ball(Clone)").transform.position= new Vector3(1946.142f, 74.89603f, 2150.4f);
				GameObject.FindWithTag("Player1m(Clone)").transform.position= new Vector3(1942.219f, 75, 2176.5f);
				}
			}
		// Mirror of scene 9 with x shifted by 2: the client serves from 1944.142, while the
		// server's player moves from 1942.219 to 1948.219.
		if (level==10)
			{
			stopmovementonserve0();
			if(Network.isClient==a)
				{
				Charge0m.anim0=0;		
				GameObject.FindWithTag("Player0m(Clone)").GetComponent<Servizio0m>().enabled=true;
				GameObject.FindWithTag("Player0m(Clone)").GetComponent<Lookmulti>().enabled=true;
				Servizio0m.lancio=1;
				Servizio0m.lunch=true;
				GameObject.FindWithTag("Player0m(Clone)").transform.position= new Vector3(1944.142f, 75, 2149.3f);
				}
			if(Network.isServer==a)
				{
				Charge1m.anim1=0;		
				GameObject.FindWithTag("Player1m(Clone)").GetComponent<Servizio1m>().enabled=false;
				GameObject.FindWithTag("Player1m(Clone)").GetComponent<Lookmulti>().enabled=true;
				Effetto.posball=1;
				GameObject.FindWithTag("Ball(Clone)").transform.position= new Vector3(1944.142f, 74.89603f, 2150.4f);
				GameObject.FindWithTag("Player1m(Clone)").transform.position= new Vector3(1948.219f, 75, 2176.5f);
				}
			}
		}

	
public void Spawnplayer0()
	{
	// Network.Instantiate creates the object on every connected peer in group 0, at the prefab's
	// own position and rotation.
	Network.Instantiate(playerPrefab0,playerPrefab0.transform.position, playerPrefab0.transform.rotation, 0);
	start=false;
	}
	
public void Spawnplayer1()
	{
	Network.Instantiate(ball,ball.transform.position, ball.transform.rotation, 0);		
	Network.Instantiate(playerPrefab1,playerPrefab1.transform.position, playerPrefab1.transform.rotation, 0);
	start=false;
	}
	
/// <summary>
/// Client callback on a successful connect: spawns player 0 before loading the serve scene.
/// </summary>
public void OnConnectedToServer()
	{
	Destroy(GameObject.FindGameObjectWithTag("audio"));
	start=true;
	Spawnplayer0();
	Application.LoadLevel("Tennis Multi Serve1p");
	}
		
	
/// <summary>
/// Server callback when a peer joins: spawns the ball and player 1, then loads the same serve scene
/// as the client.
/// </summary>
public void OnPlayerConnected(NetworkPlayer player)
	{
	Destroy(GameObject.FindGameObjectWithTag("audio"));
	start=true;	
	Spawnplayer1();
	Application.LoadLevel("Tennis Multi Serve1p");
	}
}
