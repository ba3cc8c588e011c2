using UnityEngine;

/// <summary>
/// Camera follow script. CameraSwitch points it at a new target with its own distance and height.
/// </summary>
public class SmoothFollow : MonoBehaviour
{
	public Transform target;
	public float distance;
	public float height;

	public void CameraSwitch (Transform target, float distance, float height)
	{
		this.target = target;
		this.distance = distance;
		this.height = height;
	}
}
