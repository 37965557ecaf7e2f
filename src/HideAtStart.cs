using UnityEngine;

/// <summary>
/// Deactivates its game object in its first Update.
/// </summary>
public class HideAtStart : MonoBehaviour {

	void Update()
	{
		enabled = false;
		gameObject.SetActive(false);
	}
}
