using UnityEngine;

public class CAR : MonoBehaviour
{
    public bool fix;

    public float dis = 10;

    void Start() {

    }

    void Update()
    {
        if(fix)
        {
            // Turns toward yaw 180 at up to 20 degrees per second, keeping pitch and roll as they
            // are.
            var targetAngles = Quaternion.RotateTowards(transform.rotation, Quaternion.Euler(transform.eulerAngles.x, 180, transform.eulerAngles.z), 20 * Time.deltaTime).eulerAngles;
            if (Mathf.Abs(transform.eulerAngles.y-180)>0.5f)
            {
                // Sets angular velocity, in radians per second, so one frame covers this step taken
                // the short way round; the 0.5 degree dead zone stops jitter near the target.
                var step = targetAngles - transform.eulerAngles;
                GetComponent<Rigidbody>().angularVelocity = new Vector3(Mathf.DeltaAngle(0, step.x), Mathf.DeltaAngle(0, step.y), Mathf.DeltaAngle(0, step.z)) * Mathf.Deg2Rad / Time.deltaTime;
            }
            else
            {
                GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
            }
         
        }

        if (Input.GetKeyDown(KeyCode.H)) 
        {
            fix = true;
        }
        if (Input.GetKeyUp(KeyCode.H))
        {
            // Clears spin on release so the body does not keep turning.
            GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
            fix = false;
        }
    }
}
