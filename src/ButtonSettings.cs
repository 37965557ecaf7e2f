/*
 * Pauses the game by zeroing the time scale, pausing audio, disabling look and motor, and swapping
 * the hud for the restart window. In first-time mode only the continue button is shown. A static
 * instance, set in Awake and cleared in OnDestroy, lets static Blink and ShowBriefing reach the
 * live object, so they throw if none exists. Blink pulses the sprite for three seconds in Update.
 */
using UnityEngine;

public class ButtonSettings : MonoBehaviour
{
    Color white = Color.white;
    public GameObject RestartWindow,ResumeButton,ContinueButton,Buttons,hud;
    public TouchLook look;
    public SimpleCharacterMotor motor;
    UISprite sprite;
    bool blink = false;
    float blinkclock;
    static ButtonSettings instance = null;
    void Awake()
    {
        instance = this;
    }
    void OnDestroy()
    {
        instance = null;
    }

    public static void Blink()
    {
        instance.blink = true;
        instance.blinkclock = 3;
    }
    public static void ShowBriefing()
    {
        instance.Settings(true);
    }

    public void Settings(bool first = false)
    {
        if(first)
        {
            ContinueButton.SetActive(true);
            Buttons.SetActive(false);
        }
        else
        {
            ContinueButton.SetActive(false);
            Buttons.SetActive(true);
        }
        MySettings.curentTimeScale = Time.timeScale;
        Time.timeScale = 0;
        AudioListener.pause = true;
        MySettings.Pause = true;
        look.enabled = false;
        motor.enabled = false;
        if (hud != null && RestartWindow!=null)
        {
            RestartWindow.SetActive(true);
            hud.SetActive(false);
        }
        else Debug.LogError("Need Restart or hud (ButtonSettings)");
    }
    // Use this for initialization
    void Start()
    {
        sprite = GetComponent<UISprite>();
    }
    float temp;
    float target;

    // Update is called once per frame
    void Update()
    {
      
        if(blink)
        {
            blinkclock -= Time.deltaTime;
            Color c = sprite.color;
            temp = c.g;
            // The green channel moves toward the target at 3 per second, so a swing between 0 and
            // 1 takes about a third of a second. The target starts at 0.
            temp = Mathf.MoveTowards(temp, target, 3 * Time.deltaTime);
            // Exact comparison works because MoveTowards lands exactly on the target.
            if(temp==0)
            {
                target = 1; 
            }
            if (temp == 1)
            {
                target = 0; 
            }
            // Only blue and green change, so a white sprite pulses toward red.
            c.b = temp;
            c.g = temp;
            sprite.color = c;
            if(blinkclock<0)
            {
                blink = false;
                // When the timer ends, the sprite resets to plain white whatever its earlier
                // color.
                sprite.color = white;
            }
        }
    }

    public void SettingsNoResume()
    {
        // Settings never re-enables this button, so it stays hidden afterwards.
        ResumeButton.SetActive(false);
        Settings(false);
    }
}
