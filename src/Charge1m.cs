/*
 * Runs one player's movement animation, swing timing and ball striking in networked play, and
 * shares the chosen animation with other peers. Update, mostly on the server, fills in missing
 * references and picks a run or idle clip from the stick. It starts a two-stage forehand or
 * backhand once tiro is armed and the ball is near, sets shotforce and shothigh, and launches the
 * ball when it is inside this object's trigger. The static anim1 holds the index of each chosen
 * clip, which OnSerializeNetworkView streams so receivers replay it. Each hit flips Effetto's
 * flags, tells peers by buffered RPC and starts wait, which unlocks the next swing after 0.6
 * seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Charge1m : MonoBehaviour
{
    /// <summary>
    /// True while an object tagged "Ball(Clone)" is inside this object's trigger; every shot and
    /// serve in Update requires it.
    /// </summary>
    public bool inTrigger;
    public JoystickCircle1m moveTouchPad;
    [System.NonSerialized]
    public static bool tiro;
    /// <summary>
    /// Set by a hit and cleared by wait, so the ball is launched only once per swing even while it
    /// stays in the trigger.
    /// </summary>
    public bool tirato;
    private Transform myTransform;
    [System.NonSerialized]
    public static int shotforce;
    [System.NonSerialized]
    public static int shothigh;
    public GameObject netcollide;
    public GameObject ball;
    private CharacterController character;
    /// <summary>
    /// Set when the first swing stage starts and cleared when the second stage plays; while set,
    /// the player slides toward the ball with its controller off. backhand works the same way on
    /// the other side.
    /// </summary>
    public bool forehand;
    public bool backhand;
    public Vector3 servehit;
    public Vector3 shoothit;
    public float topspin;
    public GameObject male01;
    [System.NonSerialized]
    public static int anim1;
    [System.NonSerialized]
    public static bool stopanimation;
    public EnergyBar bar;
    /// <summary>
    /// The writer sends anim1. The reader stores it and plays the clip for that index on the object
    /// tagged Male01: 0 to 4 cross-fade into idle or a running clip, and 5 to 14 play a swing,
    /// serve or volley clip immediately. Any other value changes nothing.
    /// </summary>
    public virtual void OnSerializeNetworkView(BitStream stream, NetworkMessageInfo info) {
        if (stream.isWriting) {
            stream.Serialize(ref anim1);
        }
        else {
            int a = default(int);
            stream.Serialize(ref a);
            anim1 = a;
            if (anim1 == 0) {
                GameObject.FindWithTag("Male01").animation.CrossFade("idle");
            }

            if (anim1 == 1) {
                GameObject.FindWithTag("Male01").animation.CrossFade("run");
            }

            if (anim1 == 2) {
                GameObject.FindWithTag("Male01").animation.CrossFade("runright");
            }

            if (anim1 == 3) {
                GameObject.FindWithTag("Male01").animation.CrossFade("runleft");
            }

            if (anim1 == 4) {
                GameObject.FindWithTag("Male01").animation.CrossFade("runback");
            }

            if (anim1 == 5) {
                GameObject.FindWithTag("Male01").animation.Play("forehand1");
            }

            if (anim1 == 6) {
                GameObject.FindWithTag("Male01").animation.Play("backhand1");
            }

            if (anim1 == 7) {
                GameObject.FindWithTag("Male01").animation.Play("forehand2");
            }

            if (anim1 == 8) {
                GameObject.FindWithTag("Male01").animation.Play("backhand2");
            }

            if (anim1 == 9) {
                GameObject.FindWithTag("Male01").animation.Play("serve1");
            }

            if (anim1 == 10) {
                GameObject.FindWithTag("Male01").animation.Play("serve2");
            }

            if (anim1 == 11) {
                GameObject.FindWithTag("Male01").animation.Play("volleyfor1");
            }

            if (anim1 == 12) {
                GameObject.FindWithTag("Male01").animation.Play("volleyback1");
            }

            if (anim1 == 13) {
                GameObject.FindWithTag("Male01").animation.Play("volleyfor2");
            }

            if (anim1 == 14) {
                GameObject.FindWithTag("Male01").animation.Play("volleyback2");
            }
        }
    }

    public virtual void OnTriggerEnter(Collider other) {
        // Only this tag counts, the same tag Update uses to find the ball.
        if (other.tag == "Ball(Clone)") {
            this.inTrigger = true;
        }
    }

    public virtual void OnTriggerExit(Collider other) {
        if (other.tag == "Ball(Clone)") {
            this.inTrigger = false;
        }
    }

    public virtual void Awake() {
        // Keeps this component's GameObject alive across scene loads.
        DontDestroyOnLoad(this);
    }

    /// <summary>
    /// Only the server configures clips and resets flags. myTransform is also cached only here, and
    /// Update's server branch reads it.
    /// </summary>
    public virtual void Start() {
        if (Network.isServer) {
            this.forehand = false;
            this.backhand = false;
            this.tirato = false;
            Charge1m.tiro = false;
            Charge1m.stopanimation = false;
            this.myTransform = this.transform;
            if (this.male01 == null) {
                this.male01 = GameObject.FindWithTag("Male01");
            }

            // Movement, idle and swing clips go on layer 1 and serve2 on layer 0, so a playing
            // layer-1 clip takes weight before serve2.
            this.male01.animation["run"].layer = 1;
            this.male01.animation["runright"].layer = 1;
            this.male01.animation["runleft"].layer = 1;
            this.male01.animation["runback"].layer = 1;
            // Running clips play at 0.8 speed. forehand2 at 1.5, backhand2 at 1.2 and serve2 at
            // 1.8 quicken the hitting stages.
            this.male01.animation["run"].speed = 0.8F;
            this.male01.animation["runright"].speed = 0.8F;
            this.male01.animation["runleft"].speed = 0.8F;
            this.male01.animation["runback"].speed = 0.8F;
            this.male01.animation["idle"].layer = 1;
            this.male01.animation["forehand1"].layer = 1;
            this.male01.animation["backhand1"].layer = 1;
            this.male01.animation["forehand2"].layer = 1;
            this.male01.animation["forehand2"].speed = 1.5F;
            this.male01.animation["backhand2"].layer = 1;
            this.male01.animation["backhand2"].speed = 1.2F;
            this.male01.animation["volleyfor1"].layer = 1;
            this.male01.animation["volleyback1"].layer = 1;
            this.male01.animation["volleyfor2"].layer = 1;
            this.male01.animation["volleyback2"].layer = 1;
            this.male01.animation["serve2"].layer = 0;
            this.male01.animation["serve2"].speed = 1.8F;
            // ClampForever holds the last frame of the four ground-stroke clips until another clip
            // replaces them, so the player keeps the follow-through pose.
            this.male01.animation["forehand1"].wrapMode = WrapMode.ClampForever;
            this.male01.animation["backhand1"].wrapMode = WrapMode.ClampForever;
            this.male01.animation["forehand2"].wrapMode = WrapMode.ClampForever;
            this.male01.animation["backhand2"].wrapMode = WrapMode.ClampForever;
        }
    }

    public virtual void Update() {
        // yb is always true, so every "== yb" below is a plain truth test.
        bool yb = true;
        Vector2 outputabs;
        float netdistance = default;
        float distance2 = default;
        if (Network.isServer) {
            // Each missing reference is looked up again every frame until it is found.
            if (Network.isServer) {
                if (this.bar == null) {
                    this.bar = (EnergyBar) GameObject.FindWithTag("Powerbar").GetComponent("EnergyBar");
                }

                if (this.moveTouchPad == null) {
                    this.moveTouchPad = (JoystickCircle1m) GameObject.Find("SingleJoystick").GetComponent(typeof(JoystickCircle1m));
                }

                if (this.ball == null) {
                    this.ball = GameObject.FindWithTag("Ball(Clone)");
                }

                if (this.netcollide == null) {
                    this.netcollide = GameObject.FindWithTag("Net Colliderm");
                }

                if (this.character == null) {
                    this.character = (CharacterController) this.GetComponent(typeof(CharacterController));
                }
            }

            // Only the horizontal magnitude decides between running and idle.
            outputabs = new Vector2(Mathf.Abs(JoystickCircle1m.outputXY.x),Mathf.Abs(JoystickCircle1m.outputXY.y));
            netdistance = Vector3.Distance(this.myTransform.position,this.netcollide.transform.position);
            if (this.ball != null) {
                distance2 = Vector3.Distance(this.myTransform.position,this.ball.transform.position);
            }

            // The stick counts as running when it is at least 0.1 sideways and the controller is
            // enabled. outputAngleRad picks the clip: within ±0.85 run, 0.85 to 2.15 runright,
            // -2.15 to -0.85 runleft, and beyond ±2.15 runback. At a shared boundary both tests
            // pass and the later cross-fade wins, so 0.85 gives runright. For example, an angle of
            // 1.2 gives anim1 2.
            if (!(outputabs.x < 0.1F) && this.character.enabled == yb) {
                if (!(this.moveTouchPad.outputAngleRad > 0.85F) && !(this.moveTouchPad.outputAngleRad < -0.85F)) {
                    Charge1m.anim1 = 1;
                    this.male01.animation.CrossFade("run");
                }

                if (!(this.moveTouchPad.outputAngleRad < 0.85F) && !(this.moveTouchPad.outputAngleRad > 2.15F)) {
                    Charge1m.anim1 = 2;
                    this.male01.animation.CrossFade("runright");
                }

                if (!(this.moveTouchPad.outputAngleRad > -0.85F) && !(this.moveTouchPad.outputAngleRad < -2.15F)) {
                    Charge1m.anim1 = 3;
                    this.male01.animation.CrossFade("runleft");
                }

                if (!(this.moveTouchPad.outputAngleRad > -2.15F)) {
                    Charge1m.anim1 = 4;
                    this.male01.animation.CrossFade("runback");
                }

                if (!(this.moveTouchPad.outputAngleRad < 2.15F)) {
                    Charge1m.anim1 = 4;
                    this.male01.animation.CrossFade("runback");
                }
            }
            else {
                // With Onar.te off, idle plays when stick x is exactly 0 or the button is pressed,
                // so a stick x between 0 and 0.1 keeps the current clip. With Onar.te on, idle
                // plays while the button is not pressed. stopanimation blocks all three cases.
                if (!Onar.te) {
                    if (outputabs.x == 0 && !Charge1m.stopanimation) {
                        Charge1m.anim1 = 0;
                        this.male01.animation.CrossFade("idle");
                    }

                    if (!Charge1m.stopanimation && Joystick1pm.pressed == yb) {
                        Charge1m.anim1 = 0;
                        this.male01.animation.CrossFade("idle");
                    }
                }

                if (Onar.te == yb && !Charge1m.stopanimation && !Joystick1pm.pressed) {
                    Charge1m.anim1 = 0;
                    this.male01.animation.CrossFade("idle");
                }
            }

            // This is the first stage, more than 7.5 from the net. Player x at or right of ball x
            // starts a forehand, and at or left of it a backhand. Either needs tiro, the ball
            // within 4 and no swing running. A stick or swipe pointing down picks the volley clip,
            // otherwise the ground stroke. When the two x values are equal, only the forehand
            // starts, because it sets stopanimation first.
            if (!(netdistance <= 7.5F)) {
                if (((!(this.myTransform.position.x < this.ball.transform.position.x) && !Charge1m.stopanimation) && Charge1m.tiro == yb) && !(distance2 > 4)) {
                    this.forehand = true;
                    if (JoystickCircle1m.outputXY.y < 0 || !(Joystick1pm.swipeangle.y >= 0)) {
                        Charge1m.anim1 = 11;
                        this.male01.animation.Play("volleyfor1");
                    }
                    else {
                        Charge1m.anim1 = 5;
                        this.male01.animation.Play("forehand1");
                    }

                    Charge1m.stopanimation = true;
                }
            }

            if (!(netdistance <= 7.5F)) {
                if (((!(this.myTransform.position.x > this.ball.transform.position.x) && !Charge1m.stopanimation) && Charge1m.tiro == yb) && !(distance2 > 4)) {
                    this.backhand = true;
                    if (JoystickCircle1m.outputXY.y < 0 || !(Joystick1pm.swipeangle.y >= 0)) {
                        Charge1m.anim1 = 12;
                        this.male01.animation.Play("volleyback1");
                    }
                    else {
                        Charge1m.anim1 = 6;
                        this.male01.animation.Play("backhand1");
                    }

                    Charge1m.stopanimation = true;
                }
            }

            // The second stage plays once the ball is within 2. If the ball is already that close
            // when the first stage starts, both stages run in the same frame and the second clip
            // replaces the first. Clearing forehand here also stops the slide below.
            if (!(netdistance <= 7.5F) && this.forehand == yb && !(distance2 > 2)) {
                if (JoystickCircle1m.outputXY.y < 0 || !(Joystick1pm.swipeangle.y >= 0)) {
                    Charge1m.anim1 = 13;
                    this.male01.animation.Play("volleyfor2");
                }
                else {
                    Charge1m.anim1 = 7;
                    this.male01.animation.Play("forehand2");
                }

                this.forehand = false;
            }

            if (!(netdistance <= 7.5F) && this.backhand == yb && !(distance2 > 2)) {
                if (JoystickCircle1m.outputXY.y < 0 || !(Joystick1pm.swipeangle.y >= 0)) {
                    Charge1m.anim1 = 14;
                    this.male01.animation.Play("volleyback2");
                }
                else {
                    Charge1m.anim1 = 8;
                    this.male01.animation.Play("backhand2");
                }

                this.backhand = false;
            }

            // Within 7.5 of the net, both stages always use volley clips, whatever the stick
            // direction.
            if (!(netdistance > 7.5F)) {
                if (((!(this.myTransform.position.x < this.ball.transform.position.x) && !Charge1m.stopanimation) && Charge1m.tiro == yb) && !(distance2 > 4)) {
                    this.forehand = true;
                    Charge1m.anim1 = 11;
                    this.male01.animation.Play("volleyfor1");
                    Charge1m.stopanimation = true;
                }
            }

            if (!(netdistance > 7.5F)) {
                if (((!(this.myTransform.position.x > this.ball.transform.position.x) && !Charge1m.stopanimation) && Charge1m.tiro == yb) && !(distance2 > 4)) {
                    this.backhand = true;
                    Charge1m.anim1 = 12;
                    this.male01.animation.Play("volleyback1");
                    Charge1m.stopanimation = true;
                }
            }

            if (!(netdistance > 7.5F) && this.forehand == yb && !(distance2 > 2)) {
                Charge1m.anim1 = 13;
                this.male01.animation.Play("volleyfor2");
                this.forehand = false;
            }

            if (!(netdistance > 7.5F) && this.backhand == yb && !(distance2 > 2)) {
                Charge1m.anim1 = 14;
                this.male01.animation.Play("volleyback2");
                this.backhand = false;
            }
        }

        // This and every block below run outside the server check; on other peers netdistance and
        // distance2 stay 0. While forehand is set, the controller is off and the player eases
        // toward a point 0.6 to the ball's +x side. x moves by a Lerp fraction of deltaTime*3 and
        // z by deltaTime*0.5, which at 60 fps is about 5% of the x gap and 0.8% of the z gap per
        // frame.
        if (this.forehand == yb) {
            this.character.enabled = false;
            float x = Mathf.Lerp(this.myTransform.position.x,this.ball.transform.position.x + 0.6F,Time.deltaTime * 3);
            Vector3 position = this.myTransform.position;
            position.x = x;
            this.myTransform.position = position;
            float z = Mathf.Lerp(this.myTransform.position.z,this.ball.transform.position.z,Time.deltaTime * 0.5F);
            position = this.myTransform.position;
            position.z = z;
            this.myTransform.position = position;
        }

        if (this.backhand == yb) {
            this.character.enabled = false;
            // Mirrors the forehand slide, aiming 0.6 to the ball's -x side.
            float x = Mathf.Lerp(this.myTransform.position.x,this.ball.transform.position.x - 0.6F,Time.deltaTime * 3);
            Vector3 position = this.myTransform.position;
            position.x = x;
            this.myTransform.position = position;
            float z = Mathf.Lerp(this.myTransform.position.z,this.ball.transform.position.z,Time.deltaTime * 0.5F);
            position = this.myTransform.position;
            position.z = z;
            this.myTransform.position = position;
        }

        // Pressing re-enables the controller unless Onar.te is off and tiro is armed. tiro is
        // armed only while colpita0 is set and colpita1 is clear, the reverse of what a hit here
        // leaves. So this player cannot re-arm until those flags are changed elsewhere.
        if (Joystick1pm.pressed == yb) {
            this.character.enabled = true;
            if (!Onar.te && Charge1m.tiro == yb) {
                this.character.enabled = false;
            }

            if (!Effetto.colpita1 && Effetto.colpita0 == yb) {
                Charge1m.tiro = true;
            }
        }

        // Shot table from stick y with Onar.te off: far and y≥0 gives -17/0, near and y≥0 gives
        // -8/0, far and y<0 gives -10/1, and near and y<0 gives -5/0. The four conditions split on
        // distance and sign, so exactly one pair is written per frame.
        if (this.inTrigger == yb && !Onar.te) {
            if (!(netdistance <= 7.5F) && !(JoystickCircle1m.outputXY.y < 0)) {
                Charge1m.shotforce = -17;
                Charge1m.shothigh = 0;
            }

            if (!(netdistance > 7.5F) && !(JoystickCircle1m.outputXY.y < 0)) {
                Charge1m.shotforce = -8;
                Charge1m.shothigh = 0;
            }

            if (!(netdistance <= 7.5F) && !(JoystickCircle1m.outputXY.y >= 0)) {
                Charge1m.shotforce = -10;
                Charge1m.shothigh = 1;
            }

            if (!(netdistance > 7.5F) && !(JoystickCircle1m.outputXY.y >= 0)) {
                Charge1m.shotforce = -5;
                Charge1m.shothigh = 0;
            }
        }

        // The same table from swipe y when Onar.te is on and the button is not pressed; near with
        // a downward swipe also sets Effetto.effetto to 0.9.
        if (this.inTrigger == yb && Onar.te == yb && !Joystick1pm.pressed) {
            if (!(netdistance <= 7.5F) && !(Joystick1pm.swipeangle.y < 0)) {
                Charge1m.shotforce = -17;
                Charge1m.shothigh = 0;
            }

            if (!(netdistance > 7.5F) && !(Joystick1pm.swipeangle.y < 0)) {
                Charge1m.shotforce = -8;
                Charge1m.shothigh = 0;
            }

            if (!(netdistance <= 7.5F) && !(Joystick1pm.swipeangle.y >= 0)) {
                Charge1m.shotforce = -10;
                Charge1m.shothigh = 1;
            }

            if (!(netdistance > 7.5F) && !(Joystick1pm.swipeangle.y >= 0)) {
                Effetto.effetto = 0.9F;
                Charge1m.shotforce = -5;
                Charge1m.shothigh = 0;
            }
        }

        // With Onar.te on and the button pressed, the stick table applies again.
        if (this.inTrigger == yb && Onar.te == yb && Joystick1pm.pressed == yb) {
            if (!(netdistance <= 7.5F) && !(JoystickCircle1m.outputXY.y < 0)) {
                Charge1m.shotforce = -17;
                Charge1m.shothigh = 0;
            }

            if (!(netdistance > 7.5F) && !(JoystickCircle1m.outputXY.y < 0)) {
                Charge1m.shotforce = -8;
                Charge1m.shothigh = 0;
            }

            if (!(netdistance <= 7.5F) && !(JoystickCircle1m.outputXY.y >= 0)) {
                Charge1m.shotforce = -10;
                Charge1m.shothigh = 1;
            }

            if (!(netdistance > 7.5F) && !(JoystickCircle1m.outputXY.y >= 0)) {
                Charge1m.shotforce = -5;
                Charge1m.shothigh = 0;
            }
        }

        if (!Onar.te && this.inTrigger == yb) {
            if (Charge1m.tiro == yb && !this.tirato) {
                // A launch needs tiro armed, no launch yet this swing, the ball within 1.3 and no
                // more than 0.3 ahead of the player in z; both conditions are always evaluated.
                if (!(this.ball.transform.position.z - this.myTransform.position.z > 0.3F) & !(distance2 > 1.3F)) {
                    this.ball.rigidbody.velocity = Vector3.zero;
                    this.ball.rigidbody.useGravity = false;
                    // x speed is the player's offset from x 1945 minus stick x times 4, and y
                    // speed is 80 minus ball height plus shothigh. z is the smaller of
                    // shotforce-4-thePower/10 and shotforce-7, so power adds speed only once
                    // thePower/10 exceeds 3. Example: shotforce -17 with thePower 50 gives
                    // min(-26, -24) = -26.
                    this.ball.rigidbody.velocity = new Vector3(( - JoystickCircle1m.outputXY.x * 4) + (1945 - this.transform.position.x),80 - this.ball.transform.position.y + Charge1m.shothigh,Mathf.Min(Charge1m.shotforce - 4 - Joystick1pm.thePower / 10,Charge1m.shotforce - 7));
                    this.ball.rigidbody.useGravity = true;
                    this.audio.Play();
                    this.networkView.RPC("Hitsound",RPCMode.OthersBuffered);
                    // This resets the charge and the bar. tirato blocks a second launch, and the
                    // bounce counters restart. The flag flip is copied to peers by a buffered RPC,
                    // which also reaches players joining later, and wait later unlocks the swing.
                    Joystick1pm.increasing = false;
                    Joystick1pm.thePower = 0;
                    EnergyBar.valuer = 0;
                    this.tirato = true;
                    Dentro0m.rimbalzo = 0;
                    Dentro1m.rimbalzo = 0;
                    DentroSm.rimbalzo = 0;
                    Effetto.colpita1 = true;
                    Effetto.colpita0 = false;
                    this.networkView.RPC("Colpita1true",RPCMode.OthersBuffered);
                    this.StartCoroutine(this.wait());
                }
            }
        }

        if (Onar.te == yb) {
            if (this.inTrigger == yb) {
                if (Charge1m.tiro == yb && !this.tirato) {
                    if (!(this.ball.transform.position.z - this.myTransform.position.z > 0.3F) & !(distance2 > 1.3F)) {
                        this.ball.rigidbody.velocity = Vector3.zero;
                        this.ball.rigidbody.useGravity = false;
                        // With Onar.te on, a held button aims sideways with stick x and a released
                        // one with swipe x; y and z are the same as above.
                        if (Joystick1pm.pressed == yb) {
                            this.ball.rigidbody.velocity = new Vector3(( - JoystickCircle1m.outputXY.x * 4) + (1945 - this.transform.position.x),80 - this.ball.transform.position.y + Charge1m.shothigh,Mathf.Min(Charge1m.shotforce - 4 - Joystick1pm.thePower / 10,Charge1m.shotforce - 7));
                        }

                        if (!Joystick1pm.pressed) {
                            this.ball.rigidbody.velocity = new Vector3(( - Joystick1pm.swipeangle.x * 4) + (1945 - this.transform.position.x),80 - this.ball.transform.position.y + Charge1m.shothigh,Mathf.Min(Charge1m.shotforce - 4 - Joystick1pm.thePower / 10,Charge1m.shotforce - 7));
                        }

                        this.ball.rigidbody.useGravity = true;
                        this.audio.Play();
                        this.networkView.RPC("Hitsound",RPCMode.OthersBuffered);
                        Joystick1pm.increasing = false;
                        Joystick1pm.thePower = 0;
                        EnergyBar.valuer = 0;
                        this.tirato = true;
                        Dentro0m.rimbalzo = 0;
                        Dentro1m.rimbalzo = 0;
                        DentroSm.rimbalzo = 0;
                        Effetto.colpita1 = true;
                        Effetto.colpita0 = false;
                        this.networkView.RPC("Colpita1true",RPCMode.OthersBuffered);
                        this.StartCoroutine(this.wait());
                    }
                }
            }
        }

        if (!Onar.te) {
            // A serve needs the button, the ball in the trigger and both colpita flags clear; it
            // does not need tiro. Velocity is (-stick x*10, 3, -15 - thePower/6), so thePower 60
            // gives z -25. A rally hit earlier in this Update sets colpita1, so no serve follows
            // it in the same frame.
            if (Joystick1pm.pressed == yb) {
                if (this.inTrigger == yb) {
                    if (!Effetto.colpita1) {
                        if (!Effetto.colpita0) {
                            Charge1m.anim1 = 10;
                            this.male01.animation.Play("serve2");
                            this.ball.rigidbody.velocity = Vector3.zero;
                            this.ball.rigidbody.useGravity = false;
                            this.ball.rigidbody.velocity = new Vector3(( - JoystickCircle1m.outputXY.x * 10) + 0,3 + 0,-15 - Joystick1pm.thePower / 6);
                            this.ball.rigidbody.useGravity = true;
                            this.audio.Play();
                            this.networkView.RPC("Hitsound",RPCMode.OthersBuffered);
                            Joystick1pm.increasing = false;
                            Joystick1pm.thePower = 0;
                            EnergyBar.valuer = 0;
                            // A serve also sets Lookmulti.damping and clears Servizio1m.serve,
                            // which a rally hit does not.
                            Lookmulti.damping = 1.5F;
                            this.tirato = true;
                            Dentro0m.rimbalzo = 0;
                            Dentro1m.rimbalzo = 0;
                            DentroSm.rimbalzo = 0;
                            Effetto.colpita1 = true;
                            Effetto.colpita0 = false;
                            Servizio1m.serve = false;
                            this.networkView.RPC("Colpita1true",RPCMode.OthersBuffered);
                            this.StartCoroutine(this.wait());
                        }
                    }
                }
            }
        }

        if (Onar.te == yb) {
            // Same serve with Onar.te on, aimed sideways by swipe x instead of stick x.
            if (Joystick1pm.pressed == yb) {
                if (this.inTrigger == yb) {
                    if (!Effetto.colpita1) {
                        if (!Effetto.colpita0) {
                            Charge1m.anim1 = 10;
                            this.male01.animation.Play("serve2");
                            this.ball.rigidbody.velocity = Vector3.zero;
                            this.ball.rigidbody.useGravity = false;
                            this.ball.rigidbody.velocity = new Vector3(( - Joystick1pm.swipeangle.x * 10) + 0,3 + 0,-15 - Joystick1pm.thePower / 6);
                            this.ball.rigidbody.useGravity = true;
                            this.audio.Play();
                            this.networkView.RPC("Hitsound",RPCMode.OthersBuffered);
                            Joystick1pm.increasing = false;
                            Joystick1pm.thePower = 0;
                            EnergyBar.valuer = 0;
                            Lookmulti.damping = 1.5F;
                            this.tirato = true;
                            Dentro0m.rimbalzo = 0;
                            Dentro1m.rimbalzo = 0;
                            DentroSm.rimbalzo = 0;
                            Effetto.colpita1 = true;
                            Effetto.colpita0 = false;
                            Servizio1m.serve = false;
                            this.networkView.RPC("Colpita1true",RPCMode.OthersBuffered);
                            this.StartCoroutine(this.wait());
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// After 0.6 seconds, this re-enables the controller, clears tirato, tiro and stopanimation,
    /// and disables the Servizio1m on this object.
    /// </summary>
    public virtual IEnumerator wait() {
        yield return new WaitForSeconds(0.6F);
        this.character.enabled = true;
        this.tirato = false;
        Charge1m.tiro = false;
        Charge1m.stopanimation = false;
        ((Servizio1m)this.GetComponent(typeof(Servizio1m))).enabled = false;
    }

    [RPC]
    public virtual void Hitsound() {
        this.audio.Play();
    }

    [RPC]
    public virtual void Colpita1true() {
        Dentro0m.rimbalzo = 0;
        Dentro1m.rimbalzo = 0;
        DentroSm.rimbalzo = 0;
        Effetto.colpita1 = true;
        Effetto.colpita0 = false;
    }

    public virtual void Main() {
    }

    static Charge1m() {
    }

    public Charge1m() {
    }
}
