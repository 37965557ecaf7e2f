/*
 * Shows the player's disguise or alarm state as an icon, and whenever that state changes it blinks
 * the icon for three seconds by fading its green and blue channels.
 */
using UnityEngine;

public class Helmet : MonoBehaviour
{
    private UISprite sprite;
    private int Uniform;
    private bool blink;
    private float blinkclock;
    private float temp;
    private float target;
    private Color white = Color.white;

	// Use this for initialization
	void Start () {
        sprite = GetComponent<UISprite>();
	}
	
	// Update is called once per frame
	void Update () {

        int newUniform = 0;

        if (!AlarmTrigger.IsAlarmOn && Player.playerInfo.isWermaht) { newUniform = 1; }
        // Officer is checked last, so it wins over Wermaht; an active alarm always leaves 0.
        if (!AlarmTrigger.IsAlarmOn && Player.playerInfo.isOfficer) { newUniform = 2; }
        

        if (newUniform != Uniform)
        {
            Uniform = newUniform;

            if (Uniform == 2) { sprite.spriteName = "Officer_Ikon"; }
            if (Uniform == 1) { sprite.spriteName = "Wermaht_Ikon"; }
            if (Uniform == 0) { sprite.spriteName = "Alarm_Ikon"; }

            blink = true;
            blinkclock = 3;
        }

        if (blink)
        {
            blinkclock -= Time.deltaTime;

            Color color = sprite.color;

            temp = color.g;
            // Moving 3 units per second, one fade between 1 and 0 takes about a third of a second;
            // reaching either end flips the target.
            temp = Mathf.MoveTowards(temp, target, 3 * Time.deltaTime);

            if (temp == 0) { target = 1; }
            if (temp == 1) { target = 0; }

            color.b = temp;     color.g = temp;

            sprite.color = color;

            // Once the three seconds run out, the tint is reset to plain white so the icon isn't
            // left part-faded.
            if (blinkclock < 0)
            {
                blink = false;
                sprite.color = white;
            }
        }
    }
}
