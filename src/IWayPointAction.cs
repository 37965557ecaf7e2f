/*
 * A parameterless action, declared apart from IAction but with the same shape.
 */
using UnityEngine;

public interface IWayPointAction {
	void Action();
}
