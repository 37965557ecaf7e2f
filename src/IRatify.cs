/*
 * A condition object whose only member is a validity check.
 */
using UnityEngine;

public interface IRatify {
	bool IsValid();
}
