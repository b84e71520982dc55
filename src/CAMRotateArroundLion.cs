using UnityEngine;

/// <summary>
/// The ending camera. GamePlay turns it on when a level is won or lost; it orbits the target on the
/// up axis at speed degrees per second.
/// </summary>
public class CAMRotateArroundLion : MonoBehaviour {

	public Transform target;
	public float speed;

	void Start () {
	
	}

	void Update () {
		transform.RotateAround(target.position, Vector3.up, speed * Time.deltaTime);
	}
}
