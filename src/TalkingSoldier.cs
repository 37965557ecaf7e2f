/*
 * Replays a soldier's scene each time it is enabled. The pose captured in Awake is restored and
 * the SceneStart trigger fires, so re-enabling restarts the scene from the same spot.
 */
using UnityEngine;

public class TalkingSoldier : MonoBehaviour
{

    private Vector3 position;
    private Quaternion rotation;
    private Animator animControler;
    private int StartHash;


    void Awake()
    {
        animControler = GetComponent<Animator>();
        position = transform.position;
        rotation = transform.rotation;
        StartHash = Animator.StringToHash("SceneStart");
    }

    void Start()
    {

    }

    void OnEnable()
    {
        transform.position = position;
        transform.rotation = rotation;
        animControler.SetTrigger(StartHash);
    }

    void OnDisable()
    {

    }

    void Update()
    {

    }

}
