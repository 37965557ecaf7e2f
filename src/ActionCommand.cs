/*
 * Keeps a vertical column of registered commands on pooled labels, with a CancelComm always first.
 * While the touch zone is held, the drag slides the column and the label nearest the first label's
 * starting height turns yellow. On release that command runs and the column snaps back. The static
 * register methods forward to the one live instance, so they need Awake and Start to have run
 * first.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ActionCommand : MonoBehaviour {
	public float delta;
	public GameObject CommLabelsContainer;
	public GameObject Window;
	public UITouchZone zone;
	public TouchLook look;

	/// <summary>
	/// Pool of spare labels, filled in Start: InsertComm pops and DeleteComm pushes back, so the
	/// child label count caps how many commands fit, and popping an empty stack throws.
	/// </summary>
	Stack<UILabel> labelStack = new Stack<UILabel>();
	List<ICommand> comms = new List<ICommand>();
	private ICommand lastComm, CancelComm;
	public float arangeDistance = 18;
	static ActionCommand instance;
	Color White = new Color(1, 1, 1), Yellow = new Color(1, 1, 0);

	void Awake() {
		instance = this;
	}

	void OnDestroy() {
		instance = null;
	}

	static public void RegisterComm(ICommand c) {
		instance.InsertComm(c);
	}

	static public void UnRegisterComm(ICommand c) {
		instance.DeleteComm(c);
	}

	float vel;
	float zero;

	// Use this for initialization
	void Start () {
		UILabel[] labels = CommLabelsContainer.GetComponentsInChildren<UILabel>();

		foreach (UILabel l in labels) {
			labelStack.Push(l);
			l.gameObject.SetActive(false);
		}
		CancelComm c = new CancelComm();
		lastComm = c;
		InsertComm(c);
		Window.SetActive(false);
		// The world height of the first label is the selection line that GetComm measures against.
		zero = comms[0].label.transform.position.y;
		this.CancelComm = lastComm;
	}

	bool wasTouch = false;
	// Update is called once per frame
	void Update () {
		if (comms.Count > 1) {
			for (int i = 0; i < comms.Count; i++) {
				if (comms[i] == null) {
					Debug.Log("dead");
				}
				if (comms[i].IsValid() == false) {
					DeleteComm(comms[i]);
					i = 0;
				}
			}
		}

		if (comms.Count > 1) {
			zone.gameObject.SetActive(true);
		} else {
			zone.gameObject.SetActive(false);
			look.canControl = true;
			return;
		}
		if (zone.isHold) {
			wasTouch = true;
			look.canControl = false;
			Window.SetActive(true);
			Vector3 pos = CommLabelsContainer.transform.localPosition;
			// The drag is scaled against a 736-pixel-high screen, then clamped between
			// -(count-1)*arangeDistance and 0; with three commands 18 apart, k runs from -36 to 0,
			// lowering higher labels onto the selection line.
			float k = 0.4f * zone.DeltaPosition.y * (736.0f / Screen.height);
			float MaxDistance = (comms.Count - 1) * this.arangeDistance * -1;
			if (k > 0) {
				k = 0;
			}
			if (k < MaxDistance) {
				k = MaxDistance;
			}
			pos.y = k;
			CommLabelsContainer.transform.localPosition = pos;

			ICommand newLast = GetComm();
			lastComm.label.color = Yellow;
			if (lastComm != newLast) {
				lastComm.label.color = White;
				lastComm = newLast;
				lastComm.label.color = Yellow;
			}
		}
		// On release the nearest command runs even if it is the cancel entry, whose Command does
		// nothing; then position, colour and selection reset.
		if (wasTouch && !zone.isHold) {
			lastComm = GetComm();
			lastComm.Command();
			look.canControl = true;
			if (comms.Count == 1) {
				Window.SetActive(false);
			}

			wasTouch = false;
			delta = 0;
			Vector3 pos = CommLabelsContainer.transform.localPosition;
			pos.y = 0;
			CommLabelsContainer.transform.localPosition = pos;
			lastComm.label.color = White;
			lastComm = CancelComm;
		}
	}

	ICommand GetComm() {
		ICommand res = null;
		// A strict comparison means the earlier command wins a tie.
		float resVal = 10000000000;
		for (int i = 0; i < comms.Count; i++) {
			float val = Mathf.Abs(comms[i].label.transform.position.y - zero);
			if (val < resVal) {
				res = comms[i];
				resVal = val;
			}
		}
		return res;
	}

	public void DeleteComm(ICommand c) {
		if (lastComm == c) {
			lastComm = CancelComm;
		}
		if (c.label != null) {
			c.label.color = White;
			c.label.gameObject.SetActive(false);
			labelStack.Push(c.label);
			c.label = null;
		}
		comms.Remove(c);
		c.OnRemove();
		RearangeComms();
		if (comms.Count == 1) {
			Window.SetActive(false);
		}
	}

	void InsertComm(ICommand c) {
		Window.SetActive(true);
		zone.gameObject.SetActive(true);
		UILabel l = labelStack.Pop();
		l.gameObject.SetActive(true);
		l.text = c.GetCommName();
		c.label = l;
		comms.Add(c);
		RearangeComms();
	}

	/// <summary>
	/// Places label i at height i*arangeDistance in insertion order, so the first-added CancelComm
	/// sits at the selection line.
	/// </summary>
	void RearangeComms() {
		float lastPosition = 0;
		for (int i = 0; i < comms.Count; i++) {
			Vector3 pos = comms[i].label.transform.localPosition;
			pos.y = lastPosition;
			comms[i].label.transform.localPosition = pos;
			lastPosition += arangeDistance;
		}
	}
}

class CancelComm : ICommand {
	private string text = TextsAndMessages.Cancel;
	#region ICommand implementation
	public UILabel label { get; set; }
	public string GetCommName() {
		return text;
	}
	public void OnRemove() {}
	public bool IsValid() {
		return true;
	}
	public void Command() {}
	#endregion

}
