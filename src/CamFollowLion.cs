using UnityEngine;

/// <summary>
/// The play camera. Every frame it sits height units up and distance units behind the target,
/// looking at it.
/// </summary>
public class CamFollowLion : MonoBehaviour {

	public Transform target;
	public float height;
	public float distance;

	void Start () {
	
	}

	void LateUpdate () {
		transform.position = target.position + (Vector3.up * height) - (target.forward * distance);
		transform.rotation = Quaternion.LookRotation(target.position - transform.position, Vector3.up);
	}
}
