// Stand-in for the NGUI user-interface plug-in: the members the scripts call. Widgets keep their
// state; NGUI's clicks, presses and drags arrive as SendMessage("OnClick"/"OnPress"/"OnDrag") on
// the touched object, which the host sends. Buttons and sliders also run the callbacks of their
// event lists (onClick, onChange), as a scene wires them.
using System;
using System.Collections.Generic;
using UnityEngine;

public class EventDelegate
{
	public delegate void Callback();
	private readonly Callback callback;

	public EventDelegate(Callback call) { callback = call; }

	public static void Add(List<EventDelegate> list, Callback call) { list.Add(new EventDelegate(call)); }

	public static void Execute(List<EventDelegate> list)
	{
		foreach (EventDelegate d in list.ToArray()) d.callback();
	}
}

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
	public int width = 100, height = 100;
	public float alpha { get { return color.a; } set { color.a = value; } }
}

public class UILabel : UIWidget
{
	private string content = "";
	// Host side: told of each text change (the start prints them).
	public static event Action<UILabel> textChanged;
	public string text
	{
		get { return content; }
		set
		{
			string v = value ?? "";
			if (v == content) return;
			content = v;
			textChanged?.Invoke(this);
		}
	}
}

public class UISprite : UIWidget
{
	public string spriteName;
}

public class UITexture : UIWidget
{
	public Texture mainTexture;
}

public class UIButton : MonoBehaviour
{
	public bool isEnabled = true;
	public Color defaultColor = Color.white;
	public List<EventDelegate> onClick = new List<EventDelegate>();

	void OnClick() { if (isEnabled) EventDelegate.Execute(onClick); }
}

public class UISlider : MonoBehaviour
{
	public UIWidget foregroundWidget;
	public List<EventDelegate> onChange = new List<EventDelegate>();
	private float current;
	public float value
	{
		get { return current; }
		set
		{
			float v = Mathf.Clamp01(value);
			if (v == current) return;
			current = v;
			EventDelegate.Execute(onChange);
		}
	}

	// A drag moves the thumb along the bar (the foreground widget's full width).
	void OnDrag(Vector2 delta) { value += delta.x / foregroundWidget.width; }
}

public class UIToggle : MonoBehaviour
{
	public bool value;
	void OnClick() { value = !value; }
}

public class UIScrollView : MonoBehaviour
{
	public void InvalidateBounds() { }
	public void ResetPosition() { }
}

public class TweenColor : MonoBehaviour
{
	public Color from = Color.white, to = Color.white;
	public float duration = 1f;
}

public static class NGUITools
{
	public static void SetActive(GameObject go, bool state)
	{
		if (go != null) go.SetActive(state);
	}
}

public static class RealTime
{
	public static float deltaTime { get { return Time.unscaledDeltaTime; } }
}
