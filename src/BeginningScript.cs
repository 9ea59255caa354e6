using UnityEngine;

public class BeginningScript : MonoBehaviour {
    public GameObject avatar1;
    public GameObject avatar2;
    public Camera gameCamera;
    public AudioClip beginningSound;

    // Use this for initialization
    void Start () {
	    // Both avatars start hidden and the game camera off, so the opening plays through the
	    // cutscene cameras alone.
	    avatar1.SetActiveRecursively(false);
	    avatar2.SetActiveRecursively(false);
	    gameCamera.enabled = false;
	    AudioSource.PlayClipAtPoint(beginningSound, transform.position);
    }
	
    // Update is called once per frame
    void Update () {
    }
}
