/*
 * Keeps a marker Y units above Follow, facing the first-person camera and fading as the camera
 * nears. It switches itself off once IDBools reports true for ID, or when DeactivateThis is set
 * and Follow is inactive.
 */
using UnityEngine;

public class Pointer : MonoBehaviour
{

    MeshRenderer pointerRenderer;
    public GameObject Follow;
    Transform trans;
    public float Y = 2.2f;
    public bool DeactivaFallower;
    public bool DeactivateThis;
    public int ID;
    // Use this for initialization
    void Start()
    {
        pointerRenderer = GetComponentInChildren<MeshRenderer>();
        trans = transform;
    }

    // Update is called once per frame
    void Update()
    {
        if (IDBools.GetBool(ID))
        {
            gameObject.SetActive(false);
            if (DeactivaFallower)
            {
                Follow.SetActive(false);

            }
            if (DeactivateThis)
            {
                gameObject.SetActive(false);
            }
        }
        if (DeactivateThis)
        {
            if (Follow != null && !Follow.activeInHierarchy)
            {
                gameObject.SetActive(false);
            }
        }
        // Nothing past here runs while no camera sees the renderer, so rotation, fade and position
        // update only while visible.
        if (!pointerRenderer.isVisible)
        {
            return;
        }
        if (!pointerRenderer.enabled) return;
        Color c = pointerRenderer.material.GetColor("_Color");
        Vector3 dist = Player.playerComponents.FpsCameraTrans.position - trans.position;

        trans.rotation = Quaternion.LookRotation(dist);
        // Alpha is the squared distance minus 2, clamped: a squared distance of 2.5 gives 0.5,
        // fully clear within about 1.41 units and opaque beyond about 1.73.
        c.a = Mathf.Clamp01(dist.sqrMagnitude - 2);
        pointerRenderer.material.SetColor("_Color", c);

        if (Follow == null) return;
        Vector3 newPos = Follow.transform.position;
        newPos.y += Y;

        trans.position = newPos;
    }
     void Disable()
    {
        gameObject.SetActive(false);

    }
}
