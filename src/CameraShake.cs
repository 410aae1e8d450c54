/*
 * Shakes the camera while the shared Constants.isShake timer is positive, offsetting the transform
 * randomly around the local position captured in OnEnable and draining the timer by decreaseFactor
 * per second.
 */
using UnityEngine;

public class CameraShake : MonoBehaviour {

	public Transform camTransform;
	
	public float shakeAmount;
	
	public float decreaseFactor;
	
	Vector3 originalPos;

	void Awake()
	{
		if (camTransform == null) {
			camTransform = GetComponent(typeof(Transform)) as Transform;
		}
	}
	
	void OnEnable()
	{
		originalPos = camTransform.localPosition;
	}

	void Update()
	{
		if (Constants.isShake > 0)
		{
			camTransform.localPosition = originalPos + Random.insideUnitSphere * shakeAmount;

			Constants.isShake -= Time.deltaTime * decreaseFactor;
		}
		else
		{
			Constants.isShake = 0f;
			camTransform.localPosition = originalPos;
		}
	}
}
