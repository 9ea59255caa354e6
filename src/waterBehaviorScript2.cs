/*
 * Returns the target to a periodically saved position, with a splash sound, while this object
 * touches a Water-tagged collider.
 */
using UnityEngine;

public class waterBehaviorScript2 : MonoBehaviour {
    public Vector3 lastPosition;
    public int counter;
    public Collider target;
    public AudioClip splashSound;

    // Use this for initialization
    void Start () {
    }

    // Update is called once per frame
    void Update () {
	    counter++;
	    // The counter passes 75 on the 76th frame after a reset, so the position is saved about
	    // every 76 frames.
	    if (counter > 75) {
		    lastPosition = target.gameObject.transform.position;
		    counter = 0;
	    }
    }

    void OnTriggerStay(Collider other) {
	    if (other.tag == "Water") {
		    target.gameObject.transform.position = lastPosition;
		    AudioSource.PlayClipAtPoint(splashSound, transform.position);
		    // Restarting the count delays the next save by a full interval.
		    counter = 0;
	    }
    }
}
