// Stand-in for the Unity engine's built-in components: physics (Rigidbody moved by velocity and
// gravity each fixed step, colliders, CharacterController), audio, legacy animation by state name,
// renderers and materials, camera, particles, GUITexture and the immediate-mode GUI button, and the
// on-screen keyboard. Triggers and collisions are not computed: the host reports them (Host.cs).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);

        internal static void Step(float dt)
        {
            foreach (var body in Engine.objects.ToList().Where(g => !g.destroyed && g.activeSelf)
                         .Select(g => g.GetComponent<Rigidbody>()).Where(r => r != null))
            {
                if (body.isKinematic) continue;
                if (body.useGravity) body.velocity += gravity * dt;
                // Bodies move here only by velocity and gravity; Unity also applies the body's
                // drag and resolves collisions between bodies, which this stub never does.
                body.transform.position += body.velocity * dt;
            }
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool useGravity = true;
        public bool isKinematic;
        public bool freezeRotation;
        public Quaternion rotation { get => transform.rotation; set => transform.rotation = value; }
        public Vector3 position { get => transform.position; set => transform.position = value; }
    }

    public class PhysicMaterial : Object { }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        public PhysicMaterial material;
    }

    public class SphereCollider : Collider
    {
        public float radius = 0.5f;
    }

    public class BoxCollider : Collider { }

    public class CharacterController : Collider
    {
        public Vector3 velocity { get; private set; }

        // Moves by the given step; nothing in the way is computed.
        public CollisionFlags Move(Vector3 motion)
        {
            if (!enabled) return CollisionFlags.None;
            transform.position += motion;
            velocity = Time.deltaTime > 0 ? motion / Time.deltaTime : Vector3.zero;
            // Move always returns None here, while Unity returns the Sides, Above or Below flags
            // for what the controller touched during the move.
            return CollisionFlags.None;
        }
    }

    [Flags] public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }

    public class Collision
    {
        public Collider collider { get; internal set; }
        public Transform transform => collider.transform;
    }

    public class AudioClip : Object
    {
        /// <summary>
        /// Every clip here lasts a fixed one second; in Unity the length comes from the clip's
        /// audio data.
        /// </summary>
        public float length = 1;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public float pitch = 1;
        /// <summary>
        /// isPlaying stays true until Stop is called, whereas in Unity it turns false once the clip
        /// has played to its end.
        /// </summary>
        public bool isPlaying { get; private set; }
        public int plays { get; private set; }
        public void Play() { if (enabled) { isPlaying = true; plays++; } }
        public void Stop() => isPlaying = false;
    }

    public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

    public class AnimationState
    {
        public string name;
        public float speed = 1;
        public float time;
        public float length = 1;
        public int layer;
        public WrapMode wrapMode;
        public bool enabled;
    }

    // Legacy animation: named states, each with its clip length (1 s, as no clips are shipped).
    public class Animation : Behaviour
    {
        Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        List<string> queue = new List<string>();
        public WrapMode wrapMode;

        internal override void Cloned()
        {
            base.Cloned();
            states = states.ToDictionary(p => p.Key, p => new AnimationState
            { name = p.Key, speed = p.Value.speed, length = p.Value.length, layer = p.Value.layer, wrapMode = p.Value.wrapMode });
            queue = new List<string>();
        }

        public AnimationState this[string name]
        {
            get
            {
                // An unknown name makes a new state here, so Play always succeeds; in Unity the
                // indexer gives null for a name without a clip.
                if (!states.TryGetValue(name, out var s)) states[name] = s = new AnimationState { name = name };
                return s;
            }
        }

        public bool isPlaying => states.Values.Any(s => s.enabled);
        public bool IsPlaying(string name) => states.TryGetValue(name, out var s) && s.enabled;

        public bool Play(string name)
        {
            var s = this[name];
            foreach (var o in states.Values) if (o != s && o.layer == s.layer) o.enabled = false;
            s.enabled = true;
            s.time = 0;
            return true;
        }
        public void CrossFade(string name) => Play(name);
        public void PlayQueued(string name)
        {
            if (!isPlaying) Play(name); else queue.Add(name);
        }
        public void Stop() { foreach (var s in states.Values) { s.enabled = false; s.time = 0; } queue.Clear(); }

        internal void Advance(float dt)
        {
            if (!enabled || !gameObject.activeSelf) return;
            foreach (var s in states.Values.Where(s => s.enabled).ToList())
            {
                s.time += dt * s.speed;
                var mode = s.wrapMode == WrapMode.Default ? wrapMode : s.wrapMode;
                if (s.time < s.length) continue;
                // PingPong wraps back to the start like Loop here, while Unity plays a PingPong
                // state backwards after each end.
                if (mode == WrapMode.Loop || mode == WrapMode.PingPong) s.time %= s.length;
                else if (mode == WrapMode.ClampForever) s.time = s.length;
                else s.enabled = false;
            }
            if (queue.Count > 0 && !isPlaying) { var next = queue[0]; queue.RemoveAt(0); Play(next); }
        }
    }

    public class Texture : Object { }

    public class Texture2D : Texture { }

    public class Material : Object
    {
        public Texture mainTexture;
        public Material() { }
        public Material(Material source) { mainTexture = source.mainTexture; name = source.name; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        Material own;
        public Material sharedMaterial;
        // Reading material gives this renderer its own copy of the shared one, as the engine does.
        public Material material
        {
            get => own ?? (own = sharedMaterial == null ? new Material() : new Material(sharedMaterial));
            set { own = value; sharedMaterial = value; }
        }
        internal override void Cloned() { base.Cloned(); own = null; }
    }

    public class MeshRenderer : Renderer { }

    public class Camera : Behaviour
    {
        public int cullingMask = -1;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class GUIElement : Behaviour
    {
        // The element's screen rectangle: its position (0..1 of the screen) and scale give a box,
        // which pixelInset moves and grows in pixels.
        public bool HitTest(Vector3 screenPosition)
        {
            var p = transform.position; var s = transform.localScale; var inset = PixelInset();
            float w = s.x * Screen.width, h = s.y * Screen.height;
            var r = new Rect(p.x * Screen.width - w / 2 + inset.x, p.y * Screen.height - h / 2 + inset.y, w + inset.width, h + inset.height);
            return r.Contains(screenPosition);
        }
        internal virtual Rect PixelInset() => new Rect();
    }

    public class GUITexture : GUIElement
    {
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        public Texture texture;
        public Rect pixelInset;
        internal override Rect PixelInset() => pixelInset;
    }

    public class GUIStyle { }

    public class GUISkin : Object { }

    public static class GUI
    {
        public static GUISkin skin = new GUISkin();
        // True in the OnGUI pass that follows a click on the button's rectangle (Host.ClickScreen).
        public static bool Button(Rect position, string text) => EngineHost.Host.guiClick is Vector2 p && position.Contains(p);
        public static bool Button(Rect position, string text, GUIStyle style) => Button(position, text);
    }

    public enum iPhoneKeyboardType { Default, ASCIICapable, NumbersAndPunctuation, URL, NumberPad, PhonePad, NamePhonePad, EmailAddress }

    // The on-screen keyboard: Open shows it with a starting text; the host types into it and ends it.
    public class iPhoneKeyboard
    {
        public string text;
        public bool done;
        public bool active = true;
        internal static iPhoneKeyboard current;
        public static iPhoneKeyboard Open(string text) => current = new iPhoneKeyboard { text = text };
        /// <summary>
        /// The keyboard type and the other options are ignored here, whereas Unity uses them to
        /// choose the keyboard it shows.
        /// </summary>
        public static iPhoneKeyboard Open(string text, iPhoneKeyboardType type, bool autocorrection, bool multiline, bool secure, bool alert) => Open(text);
        public static iPhoneKeyboard Open(string text, iPhoneKeyboardType type, bool autocorrection, bool multiline, bool secure, bool alert, string placeholder) => Open(text);
    }
}
