using UnityEngine;
using System.Collections;

public class TargetScript : MonoBehaviour {

	/// <summary>
	/// This is shared by all instances and becomes true on each catch; LionControl sets it back
	/// two seconds later.
	/// </summary>
	public static bool CaughtEnemy;
	public GameObject TargetRagdoll;
	public GameObject RAINAIOwn;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	/// <summary>
	/// Only objects tagged Enemy react, and only to a collider tagged Player, once: the AI goes off
	/// at the catch.
	/// </summary>
	void OnTriggerEnter(Collider mycollider)
	{
		if(this.gameObject.tag == "Enemy" && mycollider.gameObject.tag == "Player" && RAINAIOwn.activeSelf)
		{
			RAINAIOwn.SetActive(false);
			// The 1 s delay must outlast the 0.5 s coroutine, because destroying this object stops
			// its coroutines before the ragdoll spawns.
			Destroy(gameObject,1f);
			StartCoroutine(WaitForInstainateTargetRagdoll());
			CaughtEnemy = true;
			// This needs an object named NGUICamera that carries GamePlay.
			GameObject.Find("NGUICamera").GetComponent<GamePlay>().EnemyDeadDecrement();
			Debug.Log(" Enemy Caught");
		}
	}
	
	IEnumerator WaitForInstainateTargetRagdoll()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject rag =  Instantiate (TargetRagdoll, transform.position, transform.rotation) as GameObject;
		Destroy(rag, 5.0f);
	}
}
