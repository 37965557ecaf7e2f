/*
 * Enables an attached TweenColor at start, if one exists; clicking opens MySettings.patreonAdress.
 */
using UnityEngine;

public class GoToYoutube : MonoBehaviour {
	void Start()
	{
		TweenColor tc = GetComponent<TweenColor>();
		if (tc)
			tc.enabled = true;
	}

	void OnClick()
	{
		Application.OpenURL(MySettings.patreonAdress);
	}
}
