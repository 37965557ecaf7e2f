/*
 * Fades the scene out by lowering audio volume toward 0 and raising the sprite's alpha toward 1.
 * After one second it also slows time toward 0.15. Time.deltaTime shrinks with the time scale, so
 * every fade slows down as time slows.
 */
using UnityEngine;

public class ScreenSize : MonoBehaviour {

    UISprite sprite;
    Color color;
    public float colorSpeed = 1, timeScaleSpeed = 1, volumeSpeed = 1;
    bool activated;

    	// Use this for initialization
	void Start ()
	{
        sprite = GetComponent<UISprite>();
        color = sprite.color; 
        Invoke("Activate", 1);
	}

    // Update is called once per frame
    void Update()
    {
        // At volumeSpeed 1, full volume reaches silence in about one second of scaled time.
        AudioListener.volume = Mathf.MoveTowards(AudioListener.volume, 0, volumeSpeed * Time.deltaTime);

        color.a = Mathf.MoveTowards(color.a, 1, colorSpeed * Time.deltaTime);
        sprite.color = color; 

        if (activated)
            Time.timeScale = Mathf.MoveTowards(Time.timeScale, 0.15f, timeScaleSpeed * Time.deltaTime); 
    }

    void Activate()
    {
        activated = true; 
    }
}
