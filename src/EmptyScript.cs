using UnityEngine;

/// <summary>
/// No behaviour; attaching it changes nothing at runtime.
/// </summary>
public class EmptyScript : MonoBehaviour {
    // Use this for initialization
    void Start () {
    }

    // Update is called once per frame
    void Update () {
    }
}
