using UnityEngine;

/// <summary>
/// Starts a tilt when the car enters.
/// </summary>
public class Tiltitem : MonoBehaviour {
    public bool isleft = true;
    public float distance=10;
    public float speed=10;
    public float yPosition = 0.1f;
    public float nosValue = 1;
    public int score = 10;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter(Collider other)
    {
        if (InGame.single.IsChildOfCar(other.transform))
            InGame.single.StartTilt(transform.eulerAngles, yPosition, isleft, distance, speed);
    }

    /// <summary>
    /// Shows in the editor how far the tilt reaches.
    /// </summary>
    void OnDrawGizmos()
    {
        Gizmos.color=Color.red;
        Gizmos.DrawLine(transform.position,transform.position+transform.forward*distance);
    }

}
