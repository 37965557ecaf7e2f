/*
 * The static Shake call turns this component on and plays a camera shake animation with an
 * explosion overlay. While enabled, Update copies Fader into the overlay's alpha each frame. Once
 * the animation stops playing, it disables itself and hides the overlay.
 */
using UnityEngine;

public class CamShake : MonoBehaviour {

	
	private static CamShake instance;
	
	[SerializeField]
	private UISprite ExplosionFx;
	public float Fader = 0;
	
	private Animation anim;	
	
	void Awake () 
	{
		instance = this;
		anim = this.GetComponent<Animation>();
	}
	
	void Start () 
	{
		anim.enabled = false;
		this.enabled = false;
		ExplosionFx.gameObject.SetActive(false);
	}
	
	void OnDestroy()
	{
		instance = null;
	}
	
	public static void Shake()
	{
		instance.enabled = true;
		instance.anim.enabled = true;
		instance.ExplosionFx.gameObject.SetActive(true);
		instance.anim.Play("CameraShake1");
	}
	
	void Update () 
	{
		Color c = ExplosionFx.color;
		c.a = Fader;
		ExplosionFx.color = c;
		
		if(anim && !anim.isPlaying)
		{
			this.enabled = false;
			ExplosionFx.gameObject.SetActive(false);
		}
	}
}
