/*
 * Sends an animal AI to random points from Refrences.AnimalRunningPoints. Each point is stored in
 * the AI working memory as TargetRun, and a fresh one is drawn when the animal comes within 5
 * units of it. Legacy Animation clips, chosen by name from the run flag in working memory, stand
 * in for the animator controllers used on other characters. Player triggers toggle
 * DontRunChildTrigger.
 */
using UnityEngine;
using RAIN.Core;

public class RandomTargetSelectionAnimal : MonoBehaviour {

	public bool CheckPath;
	private AIRig ai;
	private int RandomNumber;
	private Refrences Data;	
	[HideInInspector]public bool DontRunChildTrigger;
	public AnimationClip Run;
	public AnimationClip walk;
	// Use this for initialization
	void Awake () 
	{
		Data = FindObjectOfType<Refrences>();
		ai = gameObject.GetComponentInChildren<AIRig>();	
	}
		void Start()
	{
		// Waypoints are read here and not in Awake, since Refrences.Awake fills AnimalRunningPoints and
		// may run after this Awake.
		GenerateRandomNumber();
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		if (ai.AI.WorkingMemory.GetItem<bool> ("run")) 
		{
			Debug.Log("run=true");
			// Play is called by clip name on every frame, looking up the Animation component each
			// time; the Run and walk clips must exist on that component under these names.
			gameObject.GetComponent<Animation>().Play(Run.name);
		} 
		else 
		{
			Debug.Log("run=false");
			gameObject.GetComponent<Animation>().Play(walk.name);
		}
	
	
	}

	void LateUpdate()
	{
		// The distance test uses the index from the last draw, so the array must not change length
		// after Start.
		if (Vector3.Distance(this.transform.position,Data.AnimalRunningPoints[RandomNumber].transform.position)<5.0f)
		{
			GenerateRandomNumber();
		}
	}

	public void GenerateRandomNumber()
	{
	 // With 6 animal points the upper bound 6 is excluded, giving an index from 0 to 5.
	 RandomNumber= Random.Range(0,Data.AnimalRunningPoints.Length);

	 if(ai)
	  {
		 // The AI is told only if an AIRig was found among the children; the index is stored
		 // either way.
		 ai.AI.WorkingMemory.SetItem<GameObject>("TargetRun",Data.AnimalRunningPoints[RandomNumber]);
	  }
	}

	void OnTriggerEnter(Collider Collide)
	{
	 if(Collide.CompareTag("Player"))
	 {
		DontRunChildTrigger = true;
	 }
	}

	void OnTriggerExit(Collider Collide)
	{
	 if(Collide.CompareTag("Player"))
	 {
		 DontRunChildTrigger = false;
	 } 
	}
	
}
