/*
 * A scene-wide store of twenty flags indexed by ID, reached through a static instance set in
 * Awake. Each SetBool notifies OnValueChange subscribers with the changed ID.
 */
using UnityEngine;

public class IDBools : MonoBehaviour 
{

	private static IDBools instance;
	public delegate void change(int id);
	public static change OnValueChange;
	bool[] bools = new bool[20];

	void Awake()
	{
		instance = this;
	}

	void OnDestroy()
	{
		instance = null;
		OnValueChange = null;
	}

	public static bool GetBool(int ID)
	{
		return instance.bools[ID];
	}

	public static void SetBool(int ID, bool value=true)
	{
		instance.bools[ID]=value;
		if (OnValueChange!=null)
		OnValueChange(ID);
	}
}
