/*
 * Single on-screen cover button shared through static fields. Covers call ShowButton and
 * HideButton; when several covers compete, the button keeps the one with the smaller sDis. A click
 * forwards to the current cover. The static GameObject is only set in Start, so ShowButton and
 * HideButton need this component to have started first.
 */
using UnityEngine;

public class CoverButton : MonoBehaviour {
	public KeyCode Editor_Key = KeyCode.N;
	
	private static PlayerCover curentCover;
	private static GameObject g;
	
	private bool isHold;

	public static void ShowButton(PlayerCover newCover){
		// Repeated calls from the same cover do nothing.
		if(curentCover == newCover){
			return;
		}
		// A new cover takes over only if the current one is empty or has a larger sDis. For
		// example, current 4 and new 2 switch to the new cover.
		if(curentCover == null || curentCover.sDis > newCover.sDis){
			curentCover = newCover;
			g.SetActive(true);
		}
	}
	
	public static void HideButton(PlayerCover newCover){
		// Only the cover that owns the button can hide it; other covers are ignored.
		if(curentCover == newCover){
			g.SetActive(false);
			curentCover = null;
		}
	}
	
	void Start () {
		curentCover = null;
		g = gameObject;
		g.SetActive(false);
	}
	
	void OnDestroy(){
		// Statics are cleared so a reloaded scene does not keep references to destroyed objects.
		curentCover = null;
		g = null;
	}

	public void OnClick(){
		if(curentCover){
			curentCover.ButtonClick();
		}else{
			gameObject.SetActive(false);
		}
	}
}
