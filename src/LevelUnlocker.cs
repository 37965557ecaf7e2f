/*
 * Drives the window where the player watches a reward video to unlock a level. UnlockLevel opens
 * the window on the single static instance and enables Update, which polls the ad state each
 * frame. Before watching, Update enables the watch button only when a video is loaded. After
 * WatchLU starts the video, the OnFinish and OnReword callbacks set flags that Update turns into a
 * success screen or a skipped screen. DoneLU then lets Update close the window, and only a
 * rewarded view records the level in LastUnlockedLevel and redraws MissionSelect.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelUnlocker : MonoBehaviour {

	/// <summary>
	/// The first instance to wake becomes the one that every static call uses.
	/// </summary>
	static LevelUnlocker instance = null;
	/// <summary>
	/// MissionSelect draws its frontier mission unlocked once this value is not below the frontier
	/// index.
	/// </summary>
	public static int LastUnlockedLevel;
	/// <summary>
	/// Level number passed to the latest UnlockLevel call; it is applied only when a video finishes
	/// with a reward.
	/// </summary>
	static int number;

	[SerializeField]
	int debugUnlockLevelNumber;

	[SerializeField]
	GameObject root;
	[SerializeField]
	GameObject window;
	[SerializeField]
	UILabel welcomeLabel;
	[SerializeField]
	UILabel youCanLabel;
	[SerializeField]
	UILabel wouldYouLabel;
	[SerializeField]
	UILabel ErrorLabel1;
	[SerializeField]
	UILabel ErrorLabel2;
	[SerializeField]
	UILabel unlockLabel;
	[SerializeField]
	UILabel Ifskipped;
	[SerializeField]
	GameObject buttonBack;
	[SerializeField]
	GameObject buttonDone;
	[SerializeField]
	GameObject connecting;
	[SerializeField]
	GameObject skippdeSprite;
	[SerializeField]
	GameObject successSprite;
	[SerializeField]
	UIButton buttonWatch;
	[SerializeField]
	GameObject unlockAnim;

	/// <summary>
	/// watchOnce is set when a video starts, finished and reword are set by the ad callbacks, and
	/// done is set by DoneLU; OnEnable clears all of them except started.
	/// </summary>
	public bool started = false;
	public bool finished = false;
	public bool reword = false;
	public bool watchOnce = false;
	public bool done = false;

	void Awake() {
		if (instance != null) return;
		instance = this;
		// Starts disabled, so Update and OnEnable wait for UnlockLevel.
		enabled = false;

		// A positive inspector value overrides the unlocked level for testing.
		if (debugUnlockLevelNumber > 0) {
			LastUnlockedLevel = debugUnlockLevelNumber;
			Debug.LogError("Jordan: LevelUnlocker is on Debug !!!");
		}

	}

	// Use this for initialization
	void Start () {

	}

	/// <summary>
	/// Static, so it is shared across instances and scenes; it throttles retry requests.
	/// </summary>
	static float lastVideoRequestTime = 0;

	void Error() {
		if (GoogleAdMob.videoFailedToLoad) {
			ErrorLabel1.gameObject.SetActive(true);
			ErrorLabel2.gameObject.SetActive(true);
			ErrorLabel1.text = TextsAndMessages.CheckConnectivity;
			ErrorLabel2.text = GoogleAdMob.lastFailedMessage;

			// Retries at most every 5 seconds: with the stamp at 5.1, a failure at time 8 waits,
			// and one after 10.1 requests again.
			if (lastVideoRequestTime + 5 < Time.time)
			{
				GoogleAdMob.RequestRewardVideo();
				lastVideoRequestTime = Time.time;
			}
		}
		else {
			ErrorLabel1.gameObject.SetActive(false);
			ErrorLabel2.gameObject.SetActive(false);
		}
	}
	/// <summary>
	/// Runs each time UnlockLevel switches the component from disabled to enabled, and resets the
	/// flags and labels to the pre-watch state.
	/// </summary>
	void OnEnable () {
		connecting.SetActive(true);
		watchOnce = false;
		finished = false;
		reword = false;
		done = false;
		Ifskipped.gameObject.SetActive(false);
		Ifskipped.text = TextsAndMessages.IfSkipped;
		skippdeSprite.SetActive(false);
		welcomeLabel.gameObject.SetActive(true);
		welcomeLabel.text = TextsAndMessages.Welcome;
		buttonBack.SetActive(true);
		buttonDone.SetActive(false);
		buttonWatch.gameObject.SetActive(true);
		wouldYouLabel.gameObject.SetActive(true);
		wouldYouLabel.text = TextsAndMessages.WouldYou;
		successSprite.SetActive(false);
	}

	// Update is called once per frame
	void Update () {
		Error();

		// After a video starts, nothing changes until OnFinish sets finished; the Done button then
		// appears, and the screen shows whether OnReword fired.
		if (watchOnce) {
			if (finished) {
				buttonDone.SetActive(true);

				if (reword) {
					welcomeLabel.text = TextsAndMessages.Thanks;
					skippdeSprite.SetActive(false);
					successSprite.SetActive(true);
				} else {
					welcomeLabel.gameObject.SetActive(false);
					youCanLabel.gameObject.SetActive(true);
					youCanLabel.text = TextsAndMessages.Skipped;
					skippdeSprite.SetActive(true);
					successSprite.SetActive(false);
				}

				// done is set by DoneLU. Disabling here ends the polling, and a fresh video is
				// requested for the next unlock.
				if (done) {
					enabled = false;
					GoogleAdMob.RequestRewardVideo();
					window.SetActive(false);

					// On a skipped video, root is hidden too; a rewarded one leaves root active
					// and shows unlockAnim.
					if (reword) {
						LastUnlockedLevel = number;
						unlockLabel.text = TextsAndMessages.LevelUnlocked;
						unlockAnim.SetActive(true);
						MissionSelect.Redraw();
					} else {
						root.SetActive(false);
					}

				}
			}
		}
		else {
			// Before watching, the watch button stays disabled and the connecting indicator shows
			// until a video is loaded.
			if (GoogleAdMob.IsVideoLoaded ()) {
				buttonWatch.isEnabled = true;
				youCanLabel.text = TextsAndMessages.YouCanUnlockLevel;
				wouldYouLabel.gameObject.SetActive(true);
				Ifskipped.gameObject.SetActive(true);
				connecting.SetActive(false);
			} else {
				youCanLabel.text = TextsAndMessages.VideoComming;
				buttonWatch.isEnabled = false;
				Ifskipped.gameObject.SetActive(false);
				wouldYouLabel.gameObject.SetActive(false);
				connecting.SetActive(true);
			}

		}
	}

	/// <summary>
	/// Needs an instance that has already woken. Setting enabled to true triggers OnEnable if the
	/// component was off.
	/// </summary>
	public static void UnlockLevel(int Number) {
		instance.root.SetActive(true);
		instance.window.SetActive(true);
		instance.enabled = true;
		number = Number;

		Debug.Log ("UnlockLevel:  Number: " + Number);
	}

	void WatchLU() {
		// Prevents a second video from starting for the same window.
		if (watchOnce) return;
		buttonWatch.gameObject.SetActive(false);
		buttonBack.SetActive(false);
		Ifskipped.gameObject.SetActive(false);
		youCanLabel.gameObject.SetActive(false);
		welcomeLabel.text = TextsAndMessages.Playing;
		watchOnce = true;
		connecting.SetActive(false);
		wouldYouLabel.gameObject.SetActive(false);
		// OnFinish and OnReword are passed to GoogleAdMob; they only set flags, which Update reads
		// on the following frames.
		GoogleAdMob.ShowRewardVideo(OnFinish, OnReword);
	}

	/// <summary>
	/// Cancels without watching: hides the window and root and stops the polling.
	/// </summary>
	void BackLU() {
		window.SetActive(false);
		root.SetActive(false);
		enabled = false;
	}

	void DoneLU() {
		// Ignored until the video has finished.
		if (finished) {
			done = true;
		}
	}

	/// <summary>
	/// Both callbacks can also be fired from the inspector context menu.
	/// </summary>
	[ContextMenu("OnFinish")]
	void OnFinish() {
		finished = true;
	}
	[ContextMenu("OnReword")]
	void OnReword() {
		reword = true;
	}
}
