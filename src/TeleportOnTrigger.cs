using UnityEngine;

public class TeleportOnTrigger : MonoBehaviour {
    public Collider target;
    public Transform toActivate;
    public AudioClip magicSound;

    // Use this for initialization
    void Start () {
    }

    // Update is called once per frame
    void Update () {
    }

    /// <summary>
    /// Only the configured collider counts. This object is destroyed first; the rest of the method
    /// still runs in this call.
    /// </summary>
    void OnTriggerEnter(Collider other) {
	    if (other != target)
		    return;
	    Destroy(gameObject);
	    toActivate.gameObject.SetActiveRecursively(true);
	    target.gameObject.SetActiveRecursively(false);

	    toActivate.position = target.gameObject.transform.position;
	    // Puts the activated object one unit above the target so it does not spawn inside the
	    // ground.
	    toActivate.position = new Vector3(toActivate.position.x, target.gameObject.transform.position.y+1, toActivate.position.z);

	    // The activated object takes over the target's facing before the magic sound plays.
	    toActivate.localRotation = target.gameObject.transform.localRotation;

	    AudioSource.PlayClipAtPoint(magicSound, transform.position);
    }
}
