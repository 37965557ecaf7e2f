using System.Reflection;
using UnityEngine;

// Puts the Portuguese texts in place of the English ones.
public static class OverridePor {
	public static void Override() {
		CopyFrom(typeof(TextsAndMessagesPor));
	}

	// Copies every text of the table onto the TextsAndMessages field of the same name.
	internal static void CopyFrom(System.Type table) {
		foreach (FieldInfo field in table.GetFields(BindingFlags.Public | BindingFlags.Static)) {
			typeof(TextsAndMessages).GetField(field.Name).SetValue(null, field.GetValue(null));
		}
	}
}
