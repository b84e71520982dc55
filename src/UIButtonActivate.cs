using UnityEngine;

/// <summary>
/// Simple button that can be used to toggle the visibility of something.
/// </summary>

[AddComponentMenu("NGUI/Interaction/Button Activate")]
public class UIButtonActivate : MonoBehaviour
{
	public GameObject target;
	public bool state = true;

	/// <summary>
	/// Each click sets target to state rather than toggling it. A click with no target does
	/// nothing.
	/// </summary>
	void OnClick () { if (target != null) NGUITools.SetActive(target, state); }
}
