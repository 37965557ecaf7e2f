/*
 * Sets the attached label's width to the current screen width once at start.
 */
using UnityEngine;

public class ClampLabel : MonoBehaviour
{
    void Start()
    {
        UILabel label = GetComponent<UILabel>();
        label.width = Screen.width;
    }	
}
