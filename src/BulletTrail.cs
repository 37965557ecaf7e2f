/*
 * Moves the trail forward at speed units per second and deactivates it once it has covered the
 * distance passed to Enable.
 */
using UnityEngine;

public class BulletTrail : MonoBehaviour {

	public float speed=60;
	 	
	private float dis = 100;

	void Start () 
	{
		
	}
	
	void Update () 
	{
		this.transform.Translate(0,0,speed * Time.deltaTime);
		dis -= speed * Time.deltaTime;
		if(dis < 0)
			this.gameObject.SetActive(false);
	}
	
	public void Enable(float dist)
	{
		dis = dist;
		this.gameObject.SetActive(true);
	}
}
