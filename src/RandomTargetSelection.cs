/*
 * Sends an AI character to random running points. A point is drawn from the shared Refrences list
 * and written to the AI working memory as TargetRun, and a new one is drawn once the character
 * gets near it. Each frame the run flag in that memory picks the run or walk animator controller.
 * A Player trigger toggles DontRunChildTrigger.
 */
using UnityEngine;
using RAIN.Core;

public class RandomTargetSelection : MonoBehaviour {

	public bool CheckPath;
	private AIRig ai;
	private int RandomNumber;
	private Refrences Data;	
	[HideInInspector]public bool DontRunChildTrigger;
	public Animator animator;
	public RuntimeAnimatorController animatorcontrollerRun;
	public RuntimeAnimatorController animatorcontrollerwalk;

	// Use this for initialization
	void Awake () 
	{
		Data = FindObjectOfType<Refrences>();
		ai = gameObject.GetComponentInChildren<AIRig>();	
	}
	void Start()
	{
		// The first target is drawn here rather than in Awake, after every Awake has run, so
		// Refrences has had its chance to fill RunningPoints.
		GenerateRandomNumber();
	
	}

	// Update is called once per frame
	void Update () 
	{
		
		// The run flag is read from working memory every frame, so whatever sets it there decides
		// which controller the animator uses.
		if (ai.AI.WorkingMemory.GetItem<bool> ("run")) 
		{
			Debug.Log("run=true");
			animator.runtimeAnimatorController = animatorcontrollerRun;
		} 
		else 
		{
			Debug.Log("run=false");
			animator.runtimeAnimatorController = animatorcontrollerwalk;
		}
	}

	void LateUpdate()
	{
		// Arrival means being closer than 5 units to the chosen point; the new draw may return the
		// same index again.
		if (Vector3.Distance(this.transform.position,Data.RunningPoints[RandomNumber].transform.position)<5.0f)
		{
			GenerateRandomNumber();
		}
	}

	public void GenerateRandomNumber()
	{
	 // Integer Random.Range excludes its upper bound, so with 4 points the index is 0 to 3.
	 RandomNumber= Random.Range(0,Data.RunningPoints.Length);

	 if(ai)
	  {
		 ai.AI.WorkingMemory.SetItem<GameObject>("TargetRun",Data.RunningPoints[RandomNumber]);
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
