/*
 * Holds one static awareness bar. UpdateAwarnes stores the value, distance and soldier for the
 * getters and sets the slider and overlay colour. Start caches the foreground sprite and zeroes
 * its blue.
 */
using UnityEngine;

public class ShowAwarnes : MonoBehaviour {

	UISlider bar;
	UISprite overlay;
	EnamyAI SoldierWhoUpdats;
	public float LastAwarnes;
	public float LastTangensDisSqr=1000;
	Color col;

	static ShowAwarnes instance;
	
	void Awake()
	{
		instance = this;
	}

	void OnDestroy()
	{
		instance = null;
	}

	public static float GetLastAwarnes()
	{
		return instance.LastAwarnes;
	}

	public static float GetLastTang()
	{
		return instance.LastTangensDisSqr;
	}

	public static EnamyAI GetSoldier()
	{
		return instance.SoldierWhoUpdats;
	}

	public static void UpdateAwarnes(float awarnes,float tan,EnamyAI soldier)
	{
		instance.LastAwarnes=awarnes;
		instance.bar.value = awarnes;
		// Green is 1.3 minus 1.2 times awareness, clamped: 0.5 gives 0.7, 1 gives 0.1.
		instance.col.g = Mathf.Clamp01(1 - awarnes - awarnes * 0.2f+0.3f);
		instance.overlay.color = instance.col;
		instance.LastTangensDisSqr = tan;
		instance.SoldierWhoUpdats = soldier;
	}

	// Use this for initialization
	void Start ()
	{
		bar = gameObject.GetComponent<UISlider>();
		overlay = (UISprite)bar.foregroundWidget;
		col = overlay.color;
		col.b = 0;
	}
	

}
