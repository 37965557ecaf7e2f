/*
 * Writes the current screen size into its label every frame, as width X height.
 */
using UnityEngine;

public class ShowRes : MonoBehaviour {
	private UILabel label;

	// Use this for initialization
	void Start () {
		label = GetComponent <UILabel>();
	}
	
	// Update is called once per frame
	void Update () {
		label.text = Screen.width + " X " + Screen.height;
	}
}
