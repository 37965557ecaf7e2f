/*
 * Cross-fades between the stealth track on this object's AudioSource and CombatSource, using
 * SwitchAction as a step counter that Update advances when each condition is met. Stealth plays
 * first. Awareness held above 0.9 fades combat in. Once awareness and shooting stay low for five
 * seconds, the music fades back and returns to waiting. Both fades move volumes at speed per
 * second toward the levels captured in Awake.
 */
using UnityEngine;

public class PlayAfretStart : MonoBehaviour
{

    bool IsPlay;
    AudioSource aud;
    public int SwitchAction = 0;
    float clock;
    float volumeStealth;
    float volumeCombat;
    public AudioSource CombatSource;
    public float speed = 0.5f;

    // Use this for initialization
    void Awake()
    {
        // The volumes set in the Inspector become the fade targets, so later fades restore those
        // levels rather than full volume.
        aud = GetComponent<AudioSource>();
        volumeCombat = CombatSource.volume;
        volumeStealth = aud.volume;
    }

    // Update is called once per frame
    void Update()
    {
        //1 - STEALTH
        //2 - COMBAT
        switch (SwitchAction)
        {
            case 0:
                {
                    // State 0 is left immediately, so the stealth track is started only this once.
                    aud.Play();
                    SwitchAction += 1;
                    break;
                }
            case 1: //Da Stealth za Borba
                {
                    if (ShowAwarnes.GetLastAwarnes() > 0.9f)
                    {
                        clock = 2;
                        SwitchAction += 1;
                    }
                    break;
                }
            // Awareness must stay above 0.9 for two seconds, and dropping below it sends the
            // counter back to state 1.
            case 2: //Timer za zvukot so borba da se vclopi
                {
                    clock -= Time.deltaTime;
                    if (ShowAwarnes.GetLastAwarnes() < 0.9f)
                    {
                        SwitchAction = 1;
                        break;
                    }
                    if (clock < 0)
                    {
                        // Combat starts silent so SwitchToCombat can fade it in from zero.
                        CombatSource.volume = 0f;
                        CombatSource.Play();
                        SwitchAction += 1;
                    }
                    break;
                }
            case 3:
                {
                    if (!SwitchToCombat())
                    {
                        SwitchAction += 1;
                        clock = 5;
                       
                    }

                    break;
                }
            case 4:
                {
                    if (ShowAwarnes.GetLastAwarnes() > 0.9f || Player.playerInfo.isPlayerShooting > 0.9f)
                    {
                        // Any alert or shooting frame restarts the five-second countdown, so calm
                        // must last five uninterrupted seconds.
                        clock = 5;
                    }
                    clock -= Time.deltaTime;
                    if (clock < 0)
                    {
                        SwitchAction += 1;
                        aud.volume = 0f;
                        aud.Play();
                    }
                    break;
                }
            case 5:
                {
                    if (!SwitchToStealth()) SwitchAction = 1;
                       
                    break;
                }
        }
    }

    bool SwitchToCombat()
    {
        // MoveTowards lands exactly on its target once within one step, which lets the equality
        // check below succeed; with speed 0.5 and a combat volume of 1, the fade takes two
        // seconds.
        aud.volume = Mathf.MoveTowards(aud.volume, 0, speed * Time.deltaTime);
        CombatSource.volume = Mathf.MoveTowards(CombatSource.volume, volumeCombat, speed * Time.deltaTime);
        if (aud.volume == 0 && CombatSource.volume == volumeCombat)
        {
            aud.Stop();
            return false;
        }
        return true;
    }
    bool SwitchToStealth()
    {
        aud.volume = Mathf.MoveTowards(aud.volume, volumeStealth, speed * Time.deltaTime);
        CombatSource.volume = Mathf.MoveTowards(CombatSource.volume, 0, speed * Time.deltaTime);
        if (aud.volume == volumeStealth && CombatSource.volume == 0)
        {
            CombatSource.Stop();
            return false;
        }
        return true;
    }

}
