/*
 * Fades a texture out to reveal the scene, then, after Deley seconds or a tap, fades it back in
 * and loads Menu. The clock only starts once the opening fade has ended, and a tap (unless
 * ignoreTap is set) cuts straight to the closing fade.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadMenu : MonoBehaviour {

	public float Deley = 3.0f;
	public float speed = 1;
	private bool startD = true;
	private bool endD = false;
	private bool veryEnd = false;
	public bool ignoreTap = false;
	public bool dontFadeOut = false;
	private float cloack = 0;
	public UITexture texture;
	private TapAnyWhere tap;
    public GameObject oj;


	

	void Start() {
        tap = GetComponent<TapAnyWhere>();
	}
	
	void Update () {
		if (!startD) {
			cloack+= Time.deltaTime;
		}
        if (tap.wasTap && !ignoreTap) {
            endD = true; 
            startD = false;
        }

		if (cloack > Deley){
			endD = true;
		}

		if (startD) {
			Color c = texture.color;
			// Clamp01 lets alpha land exactly on 0, so the equality check can end this phase.
			c.a = Mathf.Clamp01(c.a - speed * Time.deltaTime);
            if (c.a == 0) {
				startD = false;
            }
            texture.color = c;
        }

        if (endD && !dontFadeOut) {
            Color c = texture.color;
            c.a = Mathf.Clamp01(c.a + speed * Time.deltaTime);

            // veryEnd is set only here, so loading Menu depends on this fade running.
            if (c.a == 1) { 
				veryEnd = true;
			}
            texture.color = c;
        }

        if (veryEnd) {
           SceneManager.LoadScene("Menu");
        }
	}
}
