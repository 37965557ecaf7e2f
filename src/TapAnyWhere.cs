/*
 * wasTap is true only during frames that have at least one touch.
 */
using UnityEngine;

public class TapAnyWhere : MonoBehaviour
{ 
    public bool wasTap;

    void Update()
    {
        if (Input.touchCount > 0)
            wasTap = true;
        else
            wasTap = false;
    }
}
