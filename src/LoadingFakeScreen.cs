using UnityEngine;

public class LoadingFakeScreen : MonoBehaviour {

    [SerializeField]
    GameObject Menu;

	// Use this for initialization
	void Start () 
	{
        if (GoogleAdMob.videoFailedToLoad)
        {
            gameObject.SetActive(false);
            Menu.SetActive(true);
        }
	}
	
	// Update is called once per frame
	void Update () 
	{

	}

	void VideoEnded()
	{
		Debug.Log("Selratia:    LoadingFakeScreen:   VideoEnded() ");
	}

	void VideoStarted()
	{
		Debug.Log("Selratia:    LoadingFakeScreen:   VideoStarted() ");
	}
}
