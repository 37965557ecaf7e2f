/*
 * Holds one static scene name that lives across scene loads.
 */
using UnityEngine;

public static class LoadName {

	public static string LoadSceneName = string.Empty;
}
