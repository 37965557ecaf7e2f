/*
 * Something that performs a single parameterless action when called.
 */
using UnityEngine;

public interface IAction {
	void Action();
}
