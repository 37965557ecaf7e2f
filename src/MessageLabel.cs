/*
 * Drives one static message label. ShowMessage sets text and colour, makes the label opaque, drops
 * it to y = -10 and can play a clip at the player. Update slides the label back to its start
 * height and fades it out three seconds later.
 */
using UnityEngine;

public class MessageLabel : MonoBehaviour
{
	public AudioClip clip;
	static UILabel label;
	static float alfa;
	static float Y;
	static bool isActive;
	static MessageLabel instance;

	void Awake()
	{
		alfa = 0;
		label = null;
		label = GetComponent<UILabel>();
		instance=this;
	}

	void OnDestroy()
	{
		label = null;
		alfa = 0;
		instance = null;
	}

	// Use this for initialization
	void Start()
	{
		label.width = Screen.width * 95 / 100;
		label.text = string.Empty;
		Y = label.gameObject.transform.localPosition.y;
	}

	void Update()
	{
		if (alfa > 0)
		{
			Vector3 localPos = label.gameObject.transform.localPosition;
			localPos.y = Mathf.SmoothStep(localPos.y, Y, 50 * Time.deltaTime);
			label.gameObject.transform.localPosition = localPos;
		}

		if (alfa > 0 && isActive)
		{
			Color col = label.color;
			// Alpha drops 0.2 per second, so a full fade takes five seconds.
			alfa = Mathf.MoveTowards(alfa, 0, 0.2f * Time.deltaTime);
			if (alfa == 0)
			{
				isActive = false;
			}

			col.a = alfa;
			label.color=col;
		}
	}



	public static void ShowMessage(string text, Color col, bool sound = true)
	{
		label.text = text;
		label.color = col;
		alfa = 1;
		isActive = false;
		// Cancelling first makes a new message restart the three-second hold.
		instance.CancelInvoke("Activate");
		Vector3 localPos = label.gameObject.transform.localPosition;
		localPos.y = -10;
		label.gameObject.transform.localPosition = localPos;
		instance.Invoke("Activate", 3);
		if (sound)
		{
			AudioSource.PlayClipAtPoint(instance.clip, Singles.Player.position);
		}
	}

	public static void ShowMessage(string text,bool sound = true)
	{
		ShowMessage(text, Color.white, sound);
	}



	void Activate()
	{
		isActive = true;
	}

	
}
