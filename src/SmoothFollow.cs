/*
 * Runs a follow camera in LateUpdate. Each frame it eases distance, height, damping and angle
 * toward the preset at nowIndex in pointList, then places itself behind the target. Normally it
 * orbits on yaw only with damped height; presets marked fixedToTarget instead follow the target's
 * own back and up axes. The parent's local position eases to the preset's positionOffset, and a
 * looping shake on the inner camera can be resumed and paused. SetCameraIndex and SetToOldCamera
 * pick the preset, and changeSpeed sets how fast values blend to it.
 */
using UnityEngine;
using DG.Tweening;

public class SmoothFollow : MonoBehaviour
{
	public CameraPositionDate[] pointList;

	public Transform theCameraparent;
	public Camera theCamera;
	public int nowIndex;
	public int oldIndex;
	public float changeSpeed = 5.0f;
	public Transform target;
	public float distance = 10.0f;
	public float height = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	public float angle;
	public bool useTimeScale = true;
	public bool isFollow = true;
	private bool isUseRotate =true;
	private bool fixedToTarget;

	public float lastTime;

	float nowTimeDelta;

	void Start(){

		// Creates the shake tween and pauses it at once, so later ShakeCamera calls resume this
		// same tween.
		ShakeCamera();
		StopShakeCamera();
	}

	public void SetCameraDrak(){
		iTween.CameraFadeAdd();
		iTween.CameraFadeTo(1,1);
	}

	public void SetCameraLight(){
		iTween.CameraFadeAdd();
		iTween.CameraFadeTo(0,1);
	}

	public void SetCameraDrakToLight(){
		iTween.CameraFadeAdd();
		iTween.CameraFadeFrom(1,0.5f);
	}


	public void ShakeCamera(){
		if(!DOTween.IsTweening("BoostCamera")){
			// A 100000-second duration makes the shake effectively endless. Play and Pause find it
			// by the BoostCamera id.
			theCamera.transform.DOShakePosition(100000,0.1f,1,90,false).SetId("BoostCamera");
		}else{
			DOTween.Play("BoostCamera");
		}
	}

	public void StopShakeCamera(){
		DOTween.Pause("BoostCamera");
	}

	public void SetUseRotate(){
		isUseRotate = true;
	}

	public void SetNoUseRotate(){
		isUseRotate = false;
	}

	public void SetCameraIndex(string cname,float speed)
	{
		changeSpeed = speed;
		nowIndex = RetrunCamera(cname);
	}

	/// <summary>
	/// Returns to the preset kept in oldIndex.
	/// </summary>
	public void SetToOldCamera(float speed){
		changeSpeed = speed;
		nowIndex = oldIndex;
	}
	/// <summary>
	/// Matches preset GameObject names. An unknown name falls back to preset 0.
	/// </summary>
	private int RetrunCamera(string cname){
		for(int i =0 ;i < pointList.Length; i ++){
			if(pointList[i].gameObject.name == cname){
				return i;
			}
		}
		return 0;
	}



	void DealCamera()
	{
		if(!isFollow){
			return;
		}
		// With useTimeScale off, the step is wall-clock time since the previous frame, so the
		// camera keeps easing while game time is scaled or stopped.
		if(useTimeScale){
			nowTimeDelta = Time.deltaTime;
		}else{
			nowTimeDelta = Time.realtimeSinceStartup - lastTime;
		}
		// Recorded before the target check, so frames without a target do not build up one large
		// step.
		lastTime = Time.realtimeSinceStartup;

		if(!target){
			return;
		}

		// nowIndex must be a valid index into pointList.
		fixedToTarget = pointList[nowIndex].fixedToTarget;

		if(!fixedToTarget){
			// With changeSpeed 5 and a 0.02 s frame, each value closes 10% of its gap per frame.
			distance = Mathf.Lerp(distance, pointList[nowIndex].distance, changeSpeed * nowTimeDelta);
			height = Mathf.Lerp(height, pointList[nowIndex].height, changeSpeed * nowTimeDelta);
			heightDamping = Mathf.Lerp(heightDamping, pointList[nowIndex].heightDamping, changeSpeed * nowTimeDelta);
			rotationDamping = Mathf.Lerp(rotationDamping, pointList[nowIndex].rotationDamping, changeSpeed * nowTimeDelta);
			angle = Mathf.Lerp(angle, pointList[nowIndex].angle, changeSpeed * nowTimeDelta);

			// The wanted yaw is the target's heading plus the preset angle. An angle of 180 places
			// the camera in front of the target, looking back at it.
			float wantedRotationAngle = target.eulerAngles.y + angle;
			float wantedHeight = target.position.y + height;

			float currentRotationAngle = transform.eulerAngles.y;
			float currentHeight = transform.position.y;

			theCameraparent.localPosition = Vector3.Lerp(theCameraparent.localPosition,pointList[nowIndex].positionOffset,4 * nowTimeDelta);
			
			// Damp the rotation around the y-axis


			if(isUseRotate){
				currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * nowTimeDelta);
			}else{
				// A zero factor leaves the yaw unchanged, so the camera stops turning with the
				// target but still keeps its distance.
				currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, 0 * nowTimeDelta);
			}

			// Damp the height
			currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * nowTimeDelta);
			
			// Convert the angle into a rotation
			Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
			
			// Set the position of the camera on the x-z plane to:
			// distance meters behind the target
			transform.position = target.position;
			// Sets the position at distance behind the target along the damped heading. The
			// resulting y is replaced by the damped height just below.
			transform.position -= currentRotation * Vector3.forward * distance;			
			// Set the height of the camera
			
			Vector3 cameraPosition = transform.position;
			cameraPosition.y = currentHeight;
			transform.position = cameraPosition;
			
			// Always look at the target	
			transform.LookAt(target);
		}else{

			theCameraparent.localPosition = Vector3.Lerp(theCameraparent.localPosition,pointList[nowIndex].positionOffset,4 * nowTimeDelta);

			distance = Mathf.Lerp(distance, pointList[nowIndex].distance, changeSpeed * nowTimeDelta);
			height = Mathf.Lerp(height, pointList[nowIndex].height, changeSpeed * nowTimeDelta);
			heightDamping = Mathf.Lerp(heightDamping, pointList[nowIndex].heightDamping, changeSpeed * nowTimeDelta);
			rotationDamping = Mathf.Lerp(rotationDamping, pointList[nowIndex].rotationDamping, changeSpeed * nowTimeDelta);
			angle = Mathf.Lerp(angle, pointList[nowIndex].angle, changeSpeed * nowTimeDelta);

			Vector3 nwePos = target.position;
			
			// Offsets along the target's own axes, so the camera tilts and rolls with the target.
			// heightDamping times the step is the easing rate given to LerpPosition.
			nwePos += -target.forward * distance;
			nwePos += target.up * height;
			
			transform.LerpPosition(nwePos,heightDamping * nowTimeDelta);

			transform.LookAt(target, target.up);

		}

		// Keeps the camera at or above world height 0 in both modes.
		if(transform.position.y < 0){
			transform.SetPY(0);
		}
	}
	
	void LateUpdate()
	{
		DealCamera();
	}
}
