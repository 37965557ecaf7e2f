/*
 * Component holding only a static field typed as itself.
 */
using UnityEngine;

public class UnityAds : MonoBehaviour {
	static UnityAds instance;
}
