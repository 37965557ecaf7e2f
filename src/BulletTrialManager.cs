/*
 * Keeps fixed pools of bullet trail and bullet mark objects, sized by the arrays set in the
 * Inspector and filled with inactive instances at Start. Static Trial and Mark calls on the single
 * scene instance hand these objects out round-robin. Each call moves to the next slot, wrapping to
 * 0, and reuses that object even if it is still active.
 */
using UnityEngine;

public class BulletTrialManager : MonoBehaviour 
{	
	public GameObject BulletTrial;
	public GameObject BulletMark;
	public BulletTrail[] Trials;
	public GameObject[] Marks;
	
	private  static BulletTrialManager instance;
	
	private int index;		
	private int index2;	
	
	void Awake()
	{
		instance = this;
	}
	
	void OnDestroy()
	{
		instance = null;
	}	
	
	public static void Trial(Vector3 point, Vector3 direction, float dist)
	{
		// index starts at 0 and is incremented before use, so the first call takes slot 1; with 3
		// slots the order is 1, 2, 0, 1.
		instance.index++;
		
		if(instance.index == instance.Trials.Length)
			instance.index = 0;
			
		instance.Trials[instance.index].transform.position = point;
		instance.Trials[instance.index].transform.rotation = Quaternion.LookRotation(direction);
		instance.Trials[instance.index].Enable(dist);
	
	}
	
	public static void Mark(Vector3 point, Quaternion rotation)
	{
		instance.index2++;
		
		if(instance.index2 == instance.Marks.Length)
			instance.index2 = 0;
			
		instance.Marks[instance.index2].transform.position = point;
		instance.Marks[instance.index2].transform.rotation = rotation;
		instance.Marks[instance.index2].SetActive(true);
	}	
	
	void Start () 
	{
	
		for(int i = 0; i < Trials.Length; i++)
		{
			GameObject g = (GameObject)Instantiate(BulletTrial, Vector3.zero, Quaternion.identity);
			g.SetActive(false);
			g.transform.parent = this.transform;
			Trials[i] = g.GetComponent<BulletTrail>();
		}
		
		for(int i = 0; i < Marks.Length; i++)
		{
			GameObject g = (GameObject)Instantiate(BulletMark, Vector3.zero, Quaternion.identity);
			g.SetActive(false);
			g.transform.parent = this.transform;
			Marks[i] = g;
		}
	}
	
}
