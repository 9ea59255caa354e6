/*
 * Swaps the view when the assigned collider enters this trigger. Start hides the first alternate
 * camera's object, the second camera and an object; a matching entry then shows the camera object
 * and that object, turns off the game camera, hides the target and plays a sound.
 */
using UnityEngine;

public class CameraSwitchTrigger : MonoBehaviour {
    public Collider target;
    public Camera gameCamera;
    public GameObject newCamera1; // Camera 1
    public Camera newCamera2; // Camera 2
    public Transform toActivate;
    public AudioClip magicSound;
    public int timer;

    // Use this for initialization
    void Start () {
	    newCamera1.gameObject.SetActiveRecursively(false); // Camera 1
	    newCamera2.enabled = false; // Camera 2
	    toActivate.gameObject.SetActiveRecursively(false);
	    timer = 0;
    }

    // Update is called once per frame
    void Update () {
    }

    void OnTriggerEnter(Collider other) {
	    // Any collider other than the assigned target is ignored.
	    if (other != target)
		    return;

	    //only change y posit to 0
	    gameObject.transform.position = new Vector3(gameObject.transform.position.x, 0, gameObject.transform.position.z);

	    newCamera1.gameObject.SetActiveRecursively(true); // Camera 1
	    gameCamera.enabled = false;
	    toActivate.gameObject.SetActiveRecursively(true);
	    // Hides the object that entered, after everything else has been switched on.
	    target.gameObject.SetActiveRecursively(false);
	    AudioSource.PlayClipAtPoint(magicSound, transform.position);
    }
}
