/*
 * Runs an animal selection screen with a camera that follows the chosen animal. LeftArrow and
 * RightArrow move a shared index through four entries. Each Update applies that index by pointing
 * the camera at the matching animal, showing only its model, setting the name and speed labels and
 * the body and hair textures, and muting or unmuting the roar. LateUpdate then moves and turns the
 * camera toward a spot above and behind the target at capped rates.
 */
using UnityEngine;

public class SmoothFollowLionCam : MonoBehaviour{
	/// <summary>
	/// Selection index, kept from 0 to 3 by the arrow methods; it indexes selectAnimal, SelectLion
	/// and Bodytextures1.
	/// </summary>
	int count;
	public Transform target;
	public float height;
	public GameObject[] selectAnimal;
	public GameObject[] SelectLion;
	public float positionDamping;
	public UILabel LIonName;
	public UILabel LionSpeed;
	public Material LionforBodychangeTexture1;
	public Material LionforHAirChangeTexrure;
	public Texture[] Bodytextures1;
	public Texture[] Hairtextures1;
	public GameObject LionRoarSound;
	public float rotationDamping;
	public float distance;
	
	void Start(){
		SelectLion[0].SetActive(true);
		SelectLion[1].SetActive(false);
		SelectLion[2].SetActive(false);
		SelectLion[3].SetActive(false);
		LIonName.text = "ACHASHVEROSH";
		LionSpeed.text = "50km/h";
		LionforBodychangeTexture1.mainTexture = Bodytextures1[0];
		LionforHAirChangeTexrure.mainTexture = Hairtextures1[0];
		LionRoarSound.GetComponent<AudioSource>().mute =false;
	}

	void Update(){
		// The target is reassigned every frame, so a change of index shows up on the next frame.
		target = selectAnimal[count].transform;

		// Every branch sets the complete state on each frame, not just when the index changes.
		if (count == 0) {
			SelectLion[0].SetActive (true);
			SelectLion[1].SetActive (false);
			SelectLion[2].SetActive (false);
			SelectLion[3].SetActive(false);
			LIonName.text = "ACHASHVEROSH";
			LionSpeed.text = "50km/h";
			Debug.Log ("Simple Lion");
			LionforBodychangeTexture1.mainTexture = Bodytextures1[0];
			LionforHAirChangeTexrure.mainTexture = Hairtextures1[0];
			LionRoarSound.GetComponent<AudioSource>().mute =false;
		}
		else if (count == 1) {
			SelectLion[0].SetActive (false);
			SelectLion[1].SetActive (true);
			SelectLion[2].SetActive (false);
			SelectLion[3].SetActive(false);
			LIonName.text = "ANBESSA";
			LionSpeed.text = "60km/h";
			Debug.Log ("Brown Tiger");
			LionforBodychangeTexture1.mainTexture = Bodytextures1[1];
			// Entries 1 and 3 leave the hair material untouched, so it keeps the texture from the
			// last entry that set it.
			LionRoarSound.GetComponent<AudioSource>().mute =true;
		}
		else if(count == 2) {
			SelectLion[0].SetActive (false);
			SelectLion[1].SetActive (false);
			SelectLion[2].SetActive (true);
			SelectLion[3].SetActive(false);
			LIonName.text = "ARIEH";
			LionSpeed.text = "70km/h";
			Debug.Log ("Black Lion");
			LionforBodychangeTexture1.mainTexture = Bodytextures1[2];
			LionforHAirChangeTexrure.mainTexture = Hairtextures1[1];
			LionRoarSound.GetComponent<AudioSource>().mute =false;
		}
		else if(count == 3) {
			SelectLion[0].SetActive (false);
			SelectLion[1].SetActive (false);
			SelectLion[2].SetActive (false);
			SelectLion[3].SetActive(true);
			LIonName.text = "ARTACHSHASHTA";
			LionSpeed.text = "80km/h";
			Debug.Log ("White Tiger");
			LionforBodychangeTexture1.mainTexture = Bodytextures1[3];
			LionRoarSound.GetComponent<AudioSource>().mute =false;
		}
	}

	public void RightArrow(){
		// Wraps forward: 0, 1, 2, 3, then back to 0.
		if (count < 3) {
			count++;
		} else {
			count = 0;
		}
		Debug.Log (count);
	}
	public void LeftArrow(){
		// Wraps backward: from 0 it goes to 3.
		if(count == 0){
			count = 3;
		}
		else{
			count--;
		}
		Debug.Log (count);
	}

	
	public void LateUpdate() {
		// With a height of 2 and a distance of 5, the goal lies 2 units along the target's up axis
		// and 5 units behind it.
		var wantedPosition = target.position + (target.up * height) - (target.forward * distance);
		// The rotation aims from the camera's current position rather than the goal, so the camera
		// keeps facing the target while it moves.
		var wantedRotation = Quaternion.LookRotation(target.position - transform.position, target.up);
		// MoveTowards caps each step, so positionDamping is a speed: 10 at 60 fps moves at most
		// about 0.17 units per frame.
		transform.position = Vector3.MoveTowards(transform.position, wantedPosition, positionDamping * Time.deltaTime);
		// rotationDamping is likewise a maximum turn rate in degrees per second.
		transform.rotation = Quaternion.RotateTowards(transform.rotation, wantedRotation, rotationDamping * Time.deltaTime);
	}
}
