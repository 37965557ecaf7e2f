using UnityEngine;

public class SubtitleLabel : MonoBehaviour
{
    UILabel label;

    // Singleton instance of the script class
    static SubtitleLabel instance;

    // Use this for initialization
    void Awake()
    {
        instance = this;
        label = GetComponent<UILabel>();
    }

    void OnDestroy()
    {
        instance = null;
    }

    void Start()
    {
        
    }

    public static void ShowText(string text)
    {        
        instance.label.enabled = true;

        instance.label.text = text;

        if (text == string.Empty)
        {
            instance.label.enabled = false;
        }
    }


    
    // Update is called once per frame
    void Update()
    {

    }
}
