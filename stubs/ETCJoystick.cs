// Plain stand-in for the touch joystick (a device): two axes that keep whether they are enabled
// and their speed. The host's move command plays the locomotion.
using UnityEngine;

public class ETCJoystick : MonoBehaviour
{
	public class Axis
	{
		public bool enable = true;
		public float speed;
	}

	public Axis axisX = new Axis();
	public Axis axisY = new Axis();
}
