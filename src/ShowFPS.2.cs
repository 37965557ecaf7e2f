/*
 * Counts frames and shows an FPS estimate twice a second. It shuts itself off whenever the setting
 * is off.
 */
using UnityEngine;

public class ShowFPS : MonoBehaviour {
    
    [SerializeField]
    private UILabel label;

    public int Fps;
    private float sek;

  
    // Use this for initialization
    void Start()
    {
        if (!MySettings.ShowFPS)
            gameObject.SetActive (false);
    }

    void Update()
    {
        if (!MySettings.ShowFPS)
            gameObject.SetActive(false);

        sek += Time.deltaTime;
                
        if (sek > 0.5f)
        {
            // Each window lasts about half a second, so the count is doubled. For example, 30
            // counted frames show as 60.
            label.text = (Fps * 2).ToString (); 
            sek = 0;
            Fps = 0; 
        }
        else
            Fps++;
    }		
}
