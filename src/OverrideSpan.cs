using UnityEngine;

// Puts the Spanish texts in place of the English ones.
public static class OverrideSpan {
	public static void Override() {
		OverridePor.CopyFrom(typeof(TextsAndMessagesSpan));
	}
}
