/*
 * Keeps a networked ball in step between peers. The writing side sends position, velocity, a
 * placement flag and the court index. The reading side applies them and switches the tagged ball's
 * gravity according to the flag. A collision plays the sound locally and asks other peers to play
 * it too.
 */
using UnityEngine;

public class Effetto : MonoBehaviour {

	public static float effetto = .4f;
	public static bool destroy;
	public static int posball;

	public static int courtsend;
	public static bool colpita0;
	public static bool colpita1;

	/// <summary>
	/// Write and read order must match (location, velocity, posball, court); reordering either side
	/// misreads the stream.
	/// </summary>
	public virtual void OnSerializeNetworkView(BitStream stream, NetworkMessageInfo info) {
			if (stream.isWriting) {
				Vector3 loc = gameObject.transform.position;
				Vector3 vel = gameObject.rigidbody.velocity;
				courtsend = Texturedm.court;

				stream.Serialize(ref loc);
				stream.Serialize(ref vel);
				stream.Serialize(ref posball);
				stream.Serialize(ref courtsend);
            
			}
			else {

				Vector3 loc = Vector3.zero;
				Vector3 vel = Vector3.zero;
				int po = 0;
				int co = 0;
				
				stream.Serialize(ref loc);
				stream.Serialize(ref vel);
				stream.Serialize(ref po);
				stream.Serialize(ref co);

				Texturedm.court =  co;
				Materiale.material = co;
				posball = po;

               // Flag 1 holds the ball without gravity at the received spot. Flag 2 places it,
               // restores gravity and clears the flag locally. Flag 3 only restores gravity.
               if(posball == 1)
					{
						GameObject.FindWithTag("Ball(Clone)").rigidbody.useGravity = false;
						gameObject.transform.position = loc;
					}
               if(posball == 2)
					{
						GameObject.FindWithTag("Ball(Clone)").rigidbody.useGravity = true;
						gameObject.transform.position = loc;
						posball = 0;
					}
               if(posball == 3)
               {
						GameObject.FindWithTag("Ball(Clone)").rigidbody.useGravity = true;
               }
				gameObject.rigidbody.velocity = vel ;
				
            }
      }

	public virtual  void Awake () {
		if(!destroy) DontDestroyOnLoad(this);
		}

	public virtual  void OnCollisionEnter ( Collision collision  ) {		
		audio.Play();
		networkView.RPC("Bounce", RPCMode.OthersBuffered);
		}


	[RPC]
	public virtual  void Bounce (  ) {
		audio.Play();
		}
}
