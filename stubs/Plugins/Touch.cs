// Stand-ins for the touch assets: EasyTouch (a gesture component the scripts switch on and off),
// the energy bar (its static fill value), and the joystick asset: JoystickCircle and its
// per-player copies JoystickCircle0m / JoystickCircle1m turn a touch in their area into a
// direction (outputXY, inside the unit circle), a force (0..1) and an angle.
using UnityEngine;

public class EasyTouch : MonoBehaviour { }

public class EnergyBar : MonoBehaviour
{
    public static int valuer;
}

// The working part shared by the three joysticks: the finger that began in the area steers.
public class JoystickArea : MonoBehaviour
{
    // Where a touch may start, as parts of the screen (x, y, width, height).
    public Rect areaAvailableRatio = new Rect(0, 0, 0.5f, 0.7f);
    // Full deflection, in parts of the screen height.
    public float radius = 0.1f;
    int finger = -1;
    Vector2 centre;

    protected virtual bool Dynamic => false;
    protected virtual void Output(Vector2 xy, float force, float angle) { }

    public virtual void Start()
    {
        finger = -1;
        Output(Vector2.zero, 0, 0);
    }

    public virtual void Update()
    {
        float w = Screen.width, h = Screen.height;
        for (int i = 0; i < Input.touchCount; i++)
        {
            Touch t = Input.GetTouch(i);
            if (finger < 0 && t.phase == TouchPhase.Began)
            {
                var p = new Vector2(t.position.x / w, t.position.y / h);
                var a = areaAvailableRatio;
                if (p.x < a.x || p.x > a.x + a.width || p.y < a.y || p.y > a.y + a.height) continue;
                finger = t.fingerId;
                centre = Dynamic ? t.position : new Vector2(transform.position.x * w, transform.position.y * h);
            }
            if (t.fingerId != finger) continue;
            if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled) { Start(); return; }
            Vector2 d = (t.position - centre) / (radius * h);
            if (d.magnitude > 1) d = d.normalized;
            Output(d, d.magnitude, Mathf.Atan2(d.y, d.x));
        }
    }
}

public class JoystickCircle : JoystickArea
{
    public static Vector2 outputXY;
    public static float outputForce;
    public float outputAngleRad;
    public static bool isDynamicLocation;
    protected override bool Dynamic => isDynamicLocation;
    protected override void Output(Vector2 xy, float force, float angle) { outputXY = xy; outputForce = force; outputAngleRad = angle; }
}

public class JoystickCircle0m : JoystickArea
{
    public static Vector2 outputXY;
    public static float outputForce;
    public float outputAngleRad;
    public bool isDynamicLocation;
    protected override bool Dynamic => isDynamicLocation;
    protected override void Output(Vector2 xy, float force, float angle) { outputXY = xy; outputForce = force; outputAngleRad = angle; }
}

public class JoystickCircle1m : JoystickArea
{
    public static Vector2 outputXY;
    public static float outputForce;
    public float outputAngleRad;
    public bool isDynamicLocation;
    protected override bool Dynamic => isDynamicLocation;
    protected override void Output(Vector2 xy, float force, float angle) { outputXY = xy; outputForce = force; outputAngleRad = angle; }
}
