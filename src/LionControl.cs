/*
 * Drives a lion's animations and joystick speed from joystick callbacks and a jump button, and
 * plays a timed bite sequence when the shared static TargetScript.CaughtEnemy flag is set. Update
 * polls that flag, disables both joystick axes, plays the bite animation and uses
 * CatchTimersStarted to start two coroutines only once per catch. After two seconds the first
 * coroutine returns the lion to idle and clears both flags. After 3.5 seconds the second
 * re-enables the axes, so input stays locked 1.5 seconds after the reset.
 */
using UnityEngine;
using System.Collections;

public class LionControl : MonoBehaviour {

	public AnimationClip idle;
	public AnimationClip walk;
	public AnimationClip run;
	public AnimationClip jump;
	public AnimationClip JumpAttack;
	public AnimationClip bite;

	public GameObject JoyStick;

	bool CatchTimersStarted;

	void Start () {
	
	}
	
	void Update () {
		// The flag stays true until waitforAttackAnimationPlay clears it two seconds later, so
		// this block runs on every frame until then; the timers start once a catch.
		if (TargetScript.CaughtEnemy == true)
		{
			JoyStick.GetComponent<ETCJoystick>().axisY.enable = false;
			JoyStick.GetComponent<ETCJoystick>().axisX.enable = false;
	

			gameObject.GetComponent<Animation>().Play (bite.name);
			if (!CatchTimersStarted)
			{
				CatchTimersStarted = true;
				StartCoroutine (waitforAttackAnimationPlay ());
				StartCoroutine (waitforJoyStickenable ());
			}
		}
	}

	/// <summary>
	/// Forward sets the Y-axis speed to 10 and plays run, while the other directions set 5 or 4 and
	/// play walk.
	/// </summary>
	public void JoyStickMoveUP()
	{
		JoyStick.GetComponent<ETCJoystick>().axisY.speed = 10f;
		gameObject.GetComponent<Animation>().Play (run.name);

	}

	public void JoyStickMoveDown()
	{
		JoyStick.GetComponent<ETCJoystick>().axisY.speed = 5f;
		gameObject.GetComponent<Animation>().Play (walk.name);

	}

	public void JoyStickMoveLeft()
	{
		JoyStick.GetComponent<ETCJoystick>().axisY.speed = 5f;
		gameObject.GetComponent<Animation>().Play (walk.name);

	}

	public void JoyStickMoveRight()
	{
		JoyStick.GetComponent<ETCJoystick>().axisY.speed = 4f;
		gameObject.GetComponent<Animation>().Play (walk.name);
	}

	/// <summary>
	/// The catch timer also calls this to stop movement and return to idle.
	/// </summary>
	public void JoyStickPressedEnd()
	{
		JoyStick.GetComponent<ETCJoystick>().axisY.speed = 0f;
		gameObject.GetComponent<Animation>().Play (idle.name);
	}

	public void LionJumpButton()
	{
		gameObject.GetComponent<Animation>().Play (JumpAttack.name);
		// The jump attack gets one second before idle replaces it, and each press starts its own
		// timer, so a quick second press can be cut short by the first press's timer.
		StartCoroutine (waitforIdealAnimationPlayAfterjump ());
	}

	IEnumerator waitforIdealAnimationPlayAfterjump() {
		yield return new WaitForSeconds (1f);
		gameObject.GetComponent<Animation>().Play (idle.name);

	}

	IEnumerator waitforAttackAnimationPlay() {
		yield return new WaitForSeconds (2f);
		JoyStickPressedEnd ();
		// Clearing the shared flag stops Update from replaying the bite, and resetting
		// CatchTimersStarted lets a later catch start new timers.
		TargetScript.CaughtEnemy = false;
		CatchTimersStarted = false;
	}

	IEnumerator waitforJoyStickenable() {
		yield return new WaitForSeconds (3.5f);
		JoyStick.GetComponent<ETCJoystick>().axisY.enable = true;
		JoyStick.GetComponent<ETCJoystick>().axisX.enable = true;
	}


}
