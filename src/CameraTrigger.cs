/*
 * Switches the view while an object tagged CarBody is inside this trigger volume. In normal mode,
 * entering asks InGame to use the named follow-camera preset and leaving releases it. In fixed
 * mode, entering disables the SmoothFollow component and keeps its transform, and Update pins that
 * transform to cameraPoint and aims it at the car until leaving re-enables the component.
 * GetExData exposes the two settings to the prefab data system.
 */
using UnityEngine;

public class CameraTrigger : EasyPrefabExData {

	public string CameraName="Car1";
	public bool useFixedCamera=false;
    public Transform cameraPoint;

    /// <summary>
    /// Non-null only between a fixed-mode enter and the matching exit; Update uses it as the signal
    /// to drive the camera.
    /// </summary>
    private Transform usecamera = null;

    public override void GetExData()
    {
        base.GetExData();
        RegisterValue<bool>(this.useFixedCamera, "useFixedCamera");
        RegisterValue<string>(this.CameraName, "CameraName");
    }

	void OnTriggerEnter(Collider other) {
	    
		if(other.gameObject.tag=="CarBody"){
           if (!useFixedCamera)
           {
               InGame.single.SetCameraIndex(CameraName, 1, true);
           }
           else
           {
               LANVOZASound.Single().Play2DSound("cheer", 1, 1, 0f);
               usecamera = InGame.single.GetCamera().transform;
               InGame.single.GetCamera().enabled = false;
           }
		}
	}
	
	void OnTriggerExit(Collider other) {
		if(other.gameObject.tag=="CarBody"){
            if (!useFixedCamera)
            {
                InGame.single.SetCameraIndex(CameraName, 1, false);
            }
            else
            {
                InGame.single.GetCamera().enabled = true;
                usecamera = null;
            }
		}
	}

    void Update()
    {
        if (useFixedCamera && usecamera)
        {
            usecamera.transform.position = cameraPoint.position;
            usecamera.LookAt(InGame.single.GetCarInput().transform);
        }
    }

    void OnDrawGizmos()
    {
        Gizmos.color = Color.yellow;
        if (cameraPoint) Gizmos.DrawSphere(cameraPoint.position, 0.3f);
    }

    void OnDrawGizmosSelected()
    {
        Gizmos.color = Color.yellow;
        if (cameraPoint) Gizmos.DrawSphere(cameraPoint.position, 0.3f);
        Gizmos.color = new Color(1, 1, 0, 0.5f);
        Gizmos.DrawCube(transform.position + GetComponent<BoxCollider>().center, GetComponent<BoxCollider>().size);
    }
}
