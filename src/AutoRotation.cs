/*
 * Spins this object about one axis at a set rate while easing its shown rotation toward a target
 * angle each frame. When the limit range is narrower than 360 degrees, the spin bounces between
 * the two ends. A ResetCamera notification sends the target back to the starting angle.
 */
using UnityEngine;

public class AutoRotation : MonoBehaviour 
{
    public VectorAxis.Axis axis = VectorAxis.Axis.Y ;
    public float speed = 0.5f;
    public Vector3 angle = Vector3.zero ;
    public Vector2 limit = new Vector2(0, 360);
    public float autoRotationSpeed=3f;
    public bool resetRotationWithoutTween = true;

    Vector3 nowAngle,oldAngle;

    private void Start()
    {
        oldAngle = angle;
        nowAngle = angle;
        NotificationCenter.DefaultCenter.AddObserver(this, "ResetCamera");

    }

    void ResetCamera(NotificationCenter.Notification note)
    {
        // Strips whole turns from the shown yaw so the ease back does not unwind them, e.g. 725
        // gives (int)(725/360)=2, and 725-720 leaves 5.
        nowAngle.y -= (int)(nowAngle.y / 360) * 360;
        angle = oldAngle;
        if(resetRotationWithoutTween)
        {
            nowAngle = angle;
        }
    }

    float scale;
    private void Update() {
        VectorAxis.AdjustValue(ref angle, axis, autoRotationSpeed  * Time.deltaTime);
        ClampAngle();
        nowAngle = Vector3.Lerp(nowAngle,angle, 5 * Time.deltaTime);
        transform.localEulerAngles = nowAngle ;
    }

    private void ClampAngle() {
        // A range of 360 degrees or more counts as a full circle, so there is no clamping or
        // bouncing.
        if (limit.y - limit.x < 360) {
            float value = VectorAxis.GetValue(angle, axis);
            // Reverses only after passing the end it is moving toward, e.g. limits 0..90, speed 3
            // and angle 91 flip the speed to -3 and clamp the angle to 90.
            if ((autoRotationSpeed < 0 && value < limit.x) || (autoRotationSpeed > 0 && value > limit.y)) {
                autoRotationSpeed *= -1;
            }
            value = Mathf.Clamp(value, limit.x, limit.y);
            VectorAxis.SetValue(ref angle, axis, value);
        }
    }

    public void ToggleCameraControl(bool flag)
    {
        if (flag)
        {
            // Takes the current pose as both target and shown angle, so re-enabling starts in
            // place without an eased jump.
            angle = transform.localEulerAngles;
            ClampAngle();
            nowAngle = angle;
        }
        this.enabled = flag;
    }
}
