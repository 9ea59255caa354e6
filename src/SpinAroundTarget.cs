using UnityEngine;

public class SpinAroundTarget : MonoBehaviour {
    public Transform target;

    // Use this for initialization
    void Start () {
    }

    // Update is called once per frame
    void Update () {
	    // Same rule as orbiting: 30 degrees per second around the target's world up axis.
	    transform.RotateAround (target.position, Vector3.up, 30 * Time.deltaTime);    
    }
}
