/*
 * Keeps a networked match in step. Every network tick it streams this object's position. Its small
 * sender methods each fire one buffered RPC to the other peers. The receiver method named in that
 * call then copies the score, clears serve and hit flags, freezes a player, or schedules a serve
 * or a scene reload. Senders run on one peer and receivers on the others.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Interactm : MonoBehaviour {
    [System.NonSerialized]

    public static int punti0;
    [System.NonSerialized]

    public static int punti1;

    /// <summary>
    /// The owner writes its position, and every other peer overwrites its transform with the
    /// received value, so remote copies snap without smoothing.
    /// </summary>
    public virtual void OnSerializeNetworkView(BitStream stream, NetworkMessageInfo info) {
        if (stream.isWriting) {
            var currentPosition = transform.position;
            stream.Serialize(ref currentPosition);
        } else {
            Vector3 currentPosition = Vector3.zero;
            stream.Serialize(ref currentPosition);
            transform.position = currentPosition;
        }
    }

    public virtual void ins() {
        // OthersBuffered also stores the call, so a peer that connects later still receives it.
        networkView.RPC("insball", RPCMode.OthersBuffered);
    }

    [RPC]
    public virtual void insball() {
        GameObject.FindWithTag("Player0m(Clone)").collider.enabled = true;
        Servizio1m.prima = false;
        Servizio0m.prima = false;
    }

    public virtual void scoring() {
        // Copies both counters first, so receivers get the sender's score as one pair.
        punti0 = Dentro0m.counter0;
        punti1 = Dentro1m.counter1;
        networkView.RPC("scoretable", RPCMode.OthersBuffered, punti0, punti1);
    }

    public virtual void fault() {
        networkView.RPC("faulted", RPCMode.OthersBuffered);
    }

    public virtual void ss() {
        networkView.RPC("secondserve", RPCMode.OthersBuffered);
    }

    public virtual void ss0() {
        networkView.RPC("secondserve0", RPCMode.OthersBuffered);
    }

    public virtual void ss1() {
        networkView.RPC("secondserve1", RPCMode.OthersBuffered);
    }

    public virtual void st() {
        networkView.RPC("stop", RPCMode.OthersBuffered);
    }

    public virtual void ll() {
        networkView.RPC("loadlevel", RPCMode.OthersBuffered);
    }

    [RPC]
    public virtual void scoretable(int punti0, int punti1) {
        Dentro0m.counter0 = punti0;
        Dentro1m.counter1 = punti1;
    }

    [RPC]
    public virtual void stop() {
        // A client freezes the object tagged Player0m(Clone), and the server the one tagged
        // Player1m(Clone), by disabling its controller, charge script and collider.
        if (Network.isClient) {
            GameObject.FindWithTag("Player0m(Clone)").GetComponent<CharacterController>().enabled = false;
            GameObject.FindWithTag("Player0m(Clone)").GetComponent<Charge0m>().enabled = false;
            GameObject.FindWithTag("Player0m(Clone)").collider.enabled = false;
            Charge0m.tiro = false;
        }
        if (Network.isServer) {
            GameObject.FindWithTag("Player1m(Clone)").GetComponent<CharacterController>().enabled = false;
            GameObject.FindWithTag("Player1m(Clone)").GetComponent<Charge1m>().enabled = false;
            GameObject.FindWithTag("Player1m(Clone)").collider.enabled = false;
            Charge1m.tiro = false;
        }
        Effetto.colpita0 = false;
        Effetto.colpita1 = false;
        Servizio1m.serve = true;
        Servizio0m.serve = true;
        DentroSm.entrata = false;
    }

    /// <summary>
    /// Waits 2 s before reopening the serve flag.
    /// </summary>
    [RPC]
    public virtual IEnumerator secondserve() {
        yield return new WaitForSeconds(2);
        Servizio1m.serve = true;
    }

    // The second serve: the serve scene opens again, as on the server (Fuorim.secondserve1/0).
    [RPC]
    public virtual IEnumerator secondserve1() {
        yield return new WaitForSeconds(2);
        Servizio1m.serve = true;
        Application.LoadLevel(Application.loadedLevelName);
    }

    [RPC]
    public virtual IEnumerator secondserve0() {
        yield return new WaitForSeconds(2);
        Servizio0m.serve = true;
        Application.LoadLevel(Application.loadedLevelName);
    }

    // A first serve missed the box: what follows is the second serve.
    [RPC]
    public virtual void faulted() {
        Servizio1m.prima = false;
        Servizio0m.prima = false;
    }

    [RPC]
    public virtual IEnumerator loadlevel() {
        // The point is over: the next serve scene opens here as on the server (Fuorim.loadlevel).
        Fuorim referee = (Fuorim)GameObject.FindWithTag("Out").GetComponent(typeof(Fuorim));
        yield return referee.StartCoroutine(referee.loadlevel());
    }
    public virtual void Main() {}
}
