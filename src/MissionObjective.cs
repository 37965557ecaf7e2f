/*
 * Serializable data for one objective: visibility, completion, display color and text.
 */
using UnityEngine;

[System.Serializable]
public class MissionObjective : object
{
	public bool isVisible;
	public bool isComplete;
	public Color color;
	public string text;
}
