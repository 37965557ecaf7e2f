// Stand-in for the NGUI user-interface plug-in: the members the scripts call. Widgets keep their
// state; NGUI's clicks, presses and drags arrive as SendMessage("OnClick"/"OnPress"/"OnDrag") on
// the touched object, which the host sends.
using System;
using UnityEngine;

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
}

public class UISlider : MonoBehaviour
{
	public UIWidget foregroundWidget;
	private float current;
	public float value { get { return current; } set { current = Mathf.Clamp01(value); } }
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
