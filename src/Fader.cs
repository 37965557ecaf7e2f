using UnityEngine;

// The full-screen fader: black at once, clear at once, or fading at speed (alpha per second).
public class Fader : MonoBehaviour {
	static Fader instance;

	public UIWidget fader;
	float target;
	float speed;

	void Awake() {
		instance = this;
		target = fader.color.a;
	}

	void OnDestroy() {
		instance = null;
	}

	public static void MakeBlack() {
		instance.fader.color = Color.black;
		instance.target = 1;
	}

	public static void MakeWhite() {
		instance.fader.color = new Color(1, 1, 1, 0);
		instance.target = 0;
	}

	/// <summary>
	/// The picture comes out of black.
	/// </summary>
	public static void FadeIn(float speed) {
		instance.target = 0;
		instance.speed = speed;
	}

	/// <summary>
	/// The picture goes into black.
	/// </summary>
	public static void FadeOut(float speed) {
		instance.target = 1;
		instance.speed = speed;
	}

	void Update() {
		Color c = fader.color;
		if (c.a == target)
			return;
		c.a = Mathf.MoveTowards(c.a, target, speed * Time.deltaTime);
		fader.color = c;
	}
}
