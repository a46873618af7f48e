//this code handles player control for the multiplayer mode.

using UnityEngine;

[System.Serializable]
public class Tutorial_2B_Playerscript : MonoBehaviour
{
		public Tutorial_2B_Playerscript ()
		{
				
		}

		public virtual void Awake ()
		{
				// On every peer that does not own this player, the script is switched off, so only
				// the owner's input moves it.
				if (!networkView.isMine)
						enabled = false;

		}

		public virtual void Update ()
		{
				if (networkView.isMine) {
						// Each axis gives a value from -1 to 1. At speed 5, a full push moves 5
						// units per second along that local axis; for example, 0.02 seconds moves
						// 0.1 units.
						var input = new Vector3((Input.GetAxis("Horizontal")), 0, (Input.GetAxis("Vertical")));
						var speed = 5f;
						transform.Translate(((speed * input) * Time.deltaTime));
				}
		}

		public virtual void OnSerializeNetworkView (BitStream stream, NetworkMessageInfo info)
		{
				// The owner writes one Vector3. Other peers read that one Vector3 and set their
				// copy's position straight to it, with no smoothing. The write and read must stay
				// the same in type and order.
				if (stream.isWriting) {
						Vector3 pos = transform.position;
						stream.Serialize(ref pos);
				} else {
						Vector3 pos = Vector3.zero;
						stream.Serialize(ref pos);
						transform.position = pos;
				}
		}
}
