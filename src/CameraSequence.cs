using UnityEngine;

public class CameraSequence : MonoBehaviour {
    public GameObject werewolf;
    public GameObject turnWolf;
    public GameObject fallingMan;

    public GameObject walkingMan;
    public Camera cameraMan1;

    public Camera cameraFace1;
    public Camera cameraWolf1;
    public Camera cameraMoon1;
    public Camera cameraSky1;

    public Camera cameraScene1;
    public Camera cameraFall1;


    // Use this for initialization
    void Start () {
	    // Apagar Cameras
	    cameraMan1.enabled = false;
	    cameraFace1.enabled = false;
	    cameraWolf1.enabled = false;
	    cameraMoon1.enabled = false;
	    cameraFall1.enabled = false;
	    cameraSky1.enabled = false;

	    // Prender 1
	    cameraScene1.enabled = true;
	    fallingMan.active = false;
    }

    // Update is called once per frame
    void Update () {
	    // First Time
	    if (Time.time > 5) {
		    cameraScene1.enabled = false;
		    cameraMan1.enabled = true;
		    walkingMan.active = true;
	    }
	    if (Time.time > 10) {
		    cameraMan1.enabled = false;
		    cameraSky1.enabled = true;
	    }
	    if (Time.time > 13) {
		    // arriba a cara
		    cameraSky1.enabled = false;
		    cameraFace1.enabled = true;
	    }
	    if (Time.time > 15) {
		    // abajo a sky
		    cameraFace1.enabled = false;
		    cameraSky1.enabled = true;
	    }
	    if (Time.time > 18) {
		    // a fall
		    cameraSky1.enabled = false;
		    cameraFall1.enabled = true;
		    fallingMan.active = true;
	    }
	    if (Time.time > 28) {
		    // a sky
		    cameraFall1.enabled = false;
		    cameraSky1.enabled = true;
	    }
	    if (Time.time > 33) {
		    // a wolf
		    cameraSky1.enabled = false;
		    cameraWolf1.enabled = true;
		    // The werewolf appears one second after the wolf camera takes over.
		    if (Time.time > 34)
			    werewolf.active = true;
	    }
	    if (Time.time > 37) {
		    // a moon
		    cameraWolf1.enabled = false;
		    cameraMoon1.enabled = true;
	    }
	    // Goes back to the opening scene camera, which the blocks after 5 seconds keep disabling and
	    // this block keeps enabling.
	    if (Time.time > 43) {
		    // a first
		    cameraMoon1.enabled = false;
		    cameraScene1.enabled = true;
	    }
	    if (Time.time > 50) {
		    // a wolf again
		    cameraScene1.enabled = false;
		    cameraWolf1.enabled = true;
		    turnWolf.active = true;
	    }
	    // Last step; from 58 seconds on, the sky camera stays on for good.
	    if (Time.time > 58) {
		    // a sky again
		    cameraWolf1.enabled = false;
		    cameraSky1.enabled = true;
	    }



    }
}
