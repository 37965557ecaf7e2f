/*
 * Clicking activates the assigned root object.
 */
using UnityEngine;

public class OpenPrivate : MonoBehaviour {

	[SerializeField] GameObject root;

	void OnClick() {
		root.SetActive(true);
	}
}
