/*
 * Plays a weapon's legacy Animation clips with matching 2D sounds for reload, aiming, wall and
 * hide poses, and reads those sounds from the Weapon on the same object. HideWeapon plays the hide
 * clip and schedules DisableWeapon after DeleyOnDisable seconds. DisableWeapon activates any
 * object given to SetWeaponToActivate, then deactivates this one. Re-enabling runs OnEnable, which
 * plays the draw clip, and CancelHideWeapon stops the pending disable and replays the draw.
 */
using UnityEngine;

public class AnimateWeapon : MonoBehaviour 
{
	private Animation _anim;
	public float DeleyOnEnable = 0.4f;
	public float DeleyOnDisable = 0.4f;

	private AudioClip soundReload;
	private AudioClip soundReady;
	
	private Weapon weapon; 
	private GameObject weaponToEnable;
	
	[System.Serializable]
	public class AnimNames
	{		 
		public string Iron = "Iron";
		public string IronToWall = "IronToWall";
		public string IronToPose="IronToPose";
		public string HideWeapon = "HideWeapon";
		public string Reload= "Thompson";
		public string WallIn= "WallIn";
		public string WallOut= "WallOut";
		public string BringInWeapon= "BringInWeapon";
	}	
	[SerializeField]
	private AnimNames animNames;	
	
    /// <summary>
    /// Weapon and Animation must sit on this same object; the two sounds are read only here, so
    /// later changes on Weapon are not seen.
    /// </summary>
    private void  Awake()
    {               
		weapon      = gameObject.GetComponent<Weapon>();
		_anim 	    = gameObject.GetComponent<Animation>();
		
		soundReload = weapon.SoundReload;
		soundReady	= weapon.SoundReady;
    }
	
	#region Animates
	public void AnimateReload()
	{								
		Player.playerComponents.FpsCamera.fieldOfView = Player.playerInfo.FOV_fps;
		Player.playerComponents.WeaponCamera.fieldOfView = Player.playerInfo.FOV_weapon;
		
		Audio2D.PlayClip(soundReload);
		_anim.CrossFade(animNames.Reload, 0.25f);
	}
	
	public void HideWeapon()
	{		
        _anim.Play(animNames.HideWeapon); 
		weapon.SetTimeToFire(DeleyOnDisable);
        Invoke("DisableWeapon", DeleyOnDisable);		
	}
	
    /// <summary>
    /// up wins over iron; iron only selects IronToPose when up is false.
    /// </summary>
    public void WeaponUp(bool up, bool iron = false)
    {
		if(up)
			_anim.CrossFade(animNames.WallIn, 0.25f);
		else if(iron)
			_anim.CrossFade(animNames.IronToPose, 0.25f);
		else
			_anim.CrossFade(animNames.WallOut, 0.25f);
		
		Audio2D.PlayClip(soundReady);
	}
	
	public void WeaponIron(bool iron)
	{
		if(iron)	
			_anim.CrossFade(animNames.Iron, 0.25f);
		else
			_anim.CrossFade(animNames.IronToWall, 0.25f);
		
		Audio2D.PlayClip(soundReady);
	}
	#endregion
	
	private void DisableWeapon()
	{
		// Cleared after use so a later hide does not activate the same object again.
		if(weaponToEnable != null)
		{
			weaponToEnable.SetActive(true);
			weaponToEnable = null;
		}
		
		gameObject.SetActive(false);		
	}
	
    private void OnEnable()            
    {	
		if(PlayerClass.PullQuickly)
		{
			// The speed is set on the clip named literally BringInWeapon. The flag is cleared so
			// only this draw is quick, and the fire delay is halved to match, e.g. 0.4 becomes
			// 0.2.
			_anim["BringInWeapon"].speed = 2;
			PlayerClass.PullQuickly = false;
			weapon.SetTimeToFire(DeleyOnEnable * 0.5f);
		}else
		{
			_anim["BringInWeapon"].speed = 1;
			weapon.SetTimeToFire(DeleyOnEnable);			
		}
		
        _anim.Play(animNames.BringInWeapon);
		Audio2D.PlayClip(soundReady);		
    }
	
	public void CancelHideWeapon()
	{
		CancelInvoke("DisableWeapon");
		OnEnable();
	}	
	
	public void SetWeaponToActivate(GameObject g)
	{
		weaponToEnable = g;
	}
}
