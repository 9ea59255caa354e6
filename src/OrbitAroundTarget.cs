using UnityEngine;

public class OrbitAroundTarget : MonoBehaviour {
    public Transform target;

    // Use this for initialization
    void Start () {
    }

    // Update is called once per frame
    void Update () {
	    // Orbits the target about the world up axis at 30 degrees per second, one full circle
	    // every 12 seconds.
	    transform.RotateAround (target.position, Vector3.up, 30 * Time.deltaTime);    
    }
}
