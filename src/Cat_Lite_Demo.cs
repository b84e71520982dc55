using UnityEngine;
using UnityEngine.UI;

public class Cat_Lite_Demo : MonoBehaviour {

	public Text camRotateCheck;
	private bool camRotate = true;


	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The camera turns about world origin on the y axis at 40 degrees per second, one full
		// orbit every 9 seconds.
		if(camRotate)
		{
			//If the var camRotate is true the camera will rotate around the model.
			Camera.main.transform.RotateAround(Vector3.zero, Vector3.up, 40 * Time.deltaTime);
		}
	}
	//Turns the var camRotate on and off when the targeted UI button is pressed.
	public void CamRotate()
	{
		if(camRotate)
		{ 
			//If the var camRotate is true disable the camera rotating around the model and switch the icon on the UI button to off.
			camRotate = false;
			// The label shows only while rotation is on. camRotate starts true, so the label
			// should start active.
			camRotateCheck.gameObject.SetActive(false);
		}
		else
		{
			//If the var camRotate is false enable the camera rotating around the model and switch the icon on the UI button to on.
			camRotate = true;
			camRotateCheck.gameObject.SetActive(true);
		}
	}
}
