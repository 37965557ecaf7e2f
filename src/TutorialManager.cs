using UnityEngine;

// Runs the training: each lesson (tut01 ... tut07a, in order) starts when TutorialNumber reaches
// it, the lessons choose which of the five HUD groups show, and the skip button ends them and
// gives the player back his look, his motor and his weapon change.
public class TutorialManager : MonoBehaviour {
	public static int TutorialNumber;
	public static bool SkipTutorial;

	static TutorialManager instance;

	[SerializeField]
	GameObject[] hudGroups = new GameObject[5];
	[SerializeField]
	GameObject[] lessons;

	int started = -1;

	void Awake() {
		instance = this;
		TutorialNumber = 0;
		SkipTutorial = false;
	}

	void OnDestroy() {
		instance = null;
	}

	public static void HudElemenst(bool group0, bool group1, bool group2, bool group3, bool group4) {
		bool[] show = { group0, group1, group2, group3, group4 };
		for (int i = 0; i < show.Length; i++) {
			instance.hudGroups[i].SetActive(show[i]);
		}
	}

	void Update() {
		if (SkipTutorial) {
			SkipTutorial = false;
			if (started >= 0 && started < lessons.Length)
				lessons[started].SetActive(false);
			TutorialNumber = lessons.Length;
			HudElemenst(true, true, true, true, true);
			Player.LookON();
			Player.MotorON();
			Player.playerInfo.canPlayerChangeWeapon = true;
			enabled = false;
			return;
		}
		if (TutorialNumber != started && TutorialNumber < lessons.Length) {
			started = TutorialNumber;
			lessons[started].SetActive(true);
		}
	}
}
