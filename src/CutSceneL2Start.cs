/*
 * A cut scene that, when played, sets ForceShow on each CulingSys2 in forceShow. Clean does
 * nothing, and the reported length is fixed at 1.0.
 */
using UnityEngine;

public class CutSceneL2Start : MonoBehaviour, ICutScene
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

    public CulingSys2[] forceShow;


    public void Play()
    {
        ShowObjects();
    }

    public void Clean()
    {
    }

    void ShowObjects()
    {
        foreach (CulingSys2 o in forceShow)
        {
            o.ForceShow = true;
        }
    }

	public float Lenght { get { return 1.0f; } }
}
