/*
 * A command tied to a label: named, checked for validity, run and removed.
 */
using UnityEngine;

public interface ICommand {
	UILabel label { get; set; }
	string GetCommName();
	void OnRemove();
	bool IsValid();
	void Command();
}
