/*
 * Gathers waypoints from three parent transforms into arrays at startup. The running points serve
 * people, the animal points serve animals and the jet ski points serve jet skis. Other scripts
 * find it with FindObjectOfType and read the arrays, which are filled in Awake. It also stores the
 * object tagged Player.
 */
using UnityEngine;

public class Refrences : MonoBehaviour {
	
	[HideInInspector]public GameObject Player;
	public Transform RunningPointsParent;
	public Transform AnimalRunningPointsParent;
	public Transform JetSkiMovePointsParent;
	[HideInInspector]public GameObject[] RunningPoints;
	[HideInInspector]public GameObject[] AnimalRunningPoints;
	/// <summary>
	/// Any values set in the inspector are replaced in Awake by the children of
	/// JetSkiMovePointsParent.
	/// </summary>
	public GameObject[] JetSkiMovePoints;

	// Use this for initialization
	void Awake () 
	{
		Player=GameObject.FindGameObjectWithTag("Player");
		// The array is sized from the child count before copying, so it holds one entry per child,
		// in sibling order.
		RunningPoints = new GameObject[RunningPointsParent.childCount];
    		for (int i = 0; i < RunningPointsParent.childCount; i++)
            RunningPoints[i] = RunningPointsParent.GetChild(i).gameObject;
    		// Detaching must come after the copy, since it leaves the parent with zero children
    		// and the points become root objects.
    		RunningPointsParent.DetachChildren();

		AnimalRunningPoints = new GameObject[AnimalRunningPointsParent.childCount];
    		for (int i = 0; i < AnimalRunningPointsParent.childCount; i++)
            AnimalRunningPoints[i] = AnimalRunningPointsParent.GetChild(i).gameObject;
    		AnimalRunningPointsParent.DetachChildren();


		JetSkiMovePoints = new GameObject[JetSkiMovePointsParent.childCount];
    		for (int i = 0; i < JetSkiMovePointsParent.childCount; i++)
            JetSkiMovePoints[i] = JetSkiMovePointsParent.GetChild(i).gameObject;
    		JetSkiMovePointsParent.DetachChildren();
	}
	
	// Update is called once per frame
	void Update ()
	 {
	 }
	void OnDrawGizmos()
	{
	}
		  
}
