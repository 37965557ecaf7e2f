using UnityEngine;

/// <summary>
/// Mirrors its own enable and disable state onto ToHide, when it is set.
/// </summary>
public class HideOlso : MonoBehaviour {

	public GameObject ToHide;

	void OnEnable()
	{
		if (ToHide != null)
		{
			ToHide.SetActive(true);
		}
	}

	void OnDisable()
	{
		if (ToHide != null)
		{
			ToHide.SetActive(false);
		}
	}
}
