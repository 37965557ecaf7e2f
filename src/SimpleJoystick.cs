/*
 * Turns a touch drag into an axis vector. Each component is zero inside its dead zone, and beyond
 * it the value is either scaled to ±1 or snapped to ±1.
 */
using UnityEngine;

public class SimpleJoystick : TouchJoystickBase
{
    
    public Vector2 Axis;
    public Vector2 InitialPosition;
    public float Radius = 20f;
    public Vector2 deadZone = new Vector2(10f, 10f);
    public bool IsAnalog = true;

    private Vector2 delta;
    private bool xsign, ysign;

    // Use this for initialization
    public override void Start()
    {
        base.Start();
    }

    // Update is called once per frame
    public override void Update()
    {
        base.Update();

        // A touchId of -1 means no touch, so the axis and start point are reset.
        if( touchId > -1)
        {
            InitialPosition = curentTouchStartPosition;
        }else
        {
            Axis = Vector2.zero;
            InitialPosition = Vector2.zero;
        }
    }

    protected override void TouchChanged ()
    {
        delta = touchLastPosition - curentTouchStartPosition;
        // Signs are taken before the absolute values, so the dead-zone test works on magnitude and
        // the direction is put back afterwards.
        float xsign = Mathf.Sign(delta.x), ysign = Mathf.Sign(delta.y);
        delta.x = Mathf.Abs(delta.x);
        delta.y = Mathf.Abs(delta.y);
        Axis = Vector2.zero;

        if (deadZone.x < delta.x)
        {
            if (IsAnalog)
                Axis.x = Mathf.Clamp((delta.x - deadZone.x) / Radius, -1.0f, 1.0f) * xsign;
            else
                Axis.x = 1 * xsign;
        }
        if (deadZone.y < delta.y)
        {
            if (IsAnalog)
                Axis.y = Mathf.Clamp((delta.y - deadZone.y) / Radius, -1.0f, 1.0f) * ysign;
            else
                Axis.y = 1 * ysign;
        }
    }
}
