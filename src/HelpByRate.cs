/*
 * On start, resets Time.timeScale to 1 and fills both labels from TextsAndMessages.
 */
using UnityEngine;

public class HelpByRate : MonoBehaviour {
    
    [SerializeField] UILabel label;
    [SerializeField] UILabel label1;

    void Start () {
        Time.timeScale = 1;
        label1.text = TextsAndMessages.FiveStars;
        label.text = TextsAndMessages.HelpByRating;
    }
}
