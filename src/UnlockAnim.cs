/*
 * Three seconds after being enabled, deactivates itself and the root object; OnEnable rearms the
 * timer on each reactivation.
 */
using UnityEngine;

public class UnlockAnim : MonoBehaviour {
    public GameObject root;
    public UILabel label;

    private float timer;

    void Start () {
        timer = Time.time + 3;
    }

    private void OnEnable () {
        timer = Time.time + 3;
    }

    // Update is called once per frame
    void Update () {
        if (timer > Time.time)
            return;

        gameObject.SetActive (false);
        root.SetActive (false);
    }
}
