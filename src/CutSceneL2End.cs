using UnityEngine;

public class CutSceneL2End : MonoBehaviour, ICutScene
{

    [SerializeField]
    Transform cameraParent;

    public Transform CameraParent
    {
        get
        {
            return cameraParent;
        }
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Play()
    {
        // turn mussic down 
        AmbientSound.Mute(0.2f);
    }

    public void Clean()
    {
        // Do Nothing
    }

	public float Lenght { get { return 1.0f; } }
}
