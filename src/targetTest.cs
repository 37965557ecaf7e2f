/*
 * Moves its object along its own local z axis each frame at speed units per second, using the
 * transform cached in Start.
 */
using UnityEngine;

public class targetTest : MonoBehaviour
{
    private Transform _trans;

    public float speed = 5;
    // Use this for initialization
    void Start()
    {
        _trans = this.gameObject.transform;
    }

    // Update is called once per frame
    void Update()
    {
        _trans.Translate(0, 0, speed * Time.deltaTime);
    }
}
