/*
 * Build wires every object by hand into static fields, and Main steps Engine.Frame 1800 times. At
 * frames 600, 750 and 1200 (20, 25 and 40 s), Main sends trigger messages by hand. Each time it
 * first sends a collider the script should ignore, then the script's target, and prints where
 * things stand.
 */
using System;
using UnityEngine;

// Plays the engine's part: Build makes one scene of the scripts in src/ (the tests use it too), and
// Main runs it for 60 s of game time at 30 frames a second.
public static class Program {
    public static BeginningScript opening;
    public static CameraSequence cut;
    public static OrbitAroundTarget moon;
    public static SpinAroundTarget ring;
    public static CameraSwitchTrigger gate;
    public static TeleportOnTrigger portal;
    public static WaterRespawnScript swimmer1;
    public static waterBehaviorScript2 swimmer2;
    public static Collider rock, lake;

    /// <summary>
    /// Makes a new, active object of that name that holds a T beside its Transform; the component
    /// takes the object's name.
    /// </summary>
    static T Add<T>(string name) where T : Component, new() {
        return new GameObject(name).AddComponent<T>();
    }

    /// <summary>
    /// The object is inactive from the start, so Engine.Frame runs nothing on it and leaves it out
    /// of the camera list.
    /// </summary>
    static GameObject Hidden(string name) {
        GameObject go = new GameObject(name);
        go.active = false;
        return go;
    }

    public static void Build() {
        GameObject director = new GameObject("director");
        // The Opening test expects the opening sound to play at exactly this point.
        director.transform.position = new Vector3(0, 10, -20);
        opening = director.AddComponent<BeginningScript>();
        opening.avatar1 = new GameObject("avatar1");
        opening.avatar2 = new GameObject("avatar2");
        opening.gameCamera = Add<Camera>("gameCamera");
        opening.beginningSound = new AudioClip { name = "opening" };
        cut = director.AddComponent<CameraSequence>();
        cut.werewolf = Hidden("werewolf");
        cut.turnWolf = Hidden("turnWolf");
        // This is the only actor not hidden, yet the Cutscene test still expects it off until 18
        // s.
        cut.fallingMan = new GameObject("fallingMan");
        cut.walkingMan = Hidden("walkingMan");
        cut.cameraMan1 = Add<Camera>("cameraMan1");
        cut.cameraFace1 = Add<Camera>("cameraFace1");
        cut.cameraWolf1 = Add<Camera>("cameraWolf1");
        cut.cameraMoon1 = Add<Camera>("cameraMoon1");
        cut.cameraSky1 = Add<Camera>("cameraSky1");
        cut.cameraScene1 = Add<Camera>("cameraScene1");
        cut.cameraFall1 = Add<Camera>("cameraFall1");

        moon = Add<OrbitAroundTarget>("moon");
        moon.target = new GameObject("planet").transform;
        // The planet is at the origin, so the moon starts 10 out along x and the ring 5 out along
        // z at height 2.
        moon.transform.position = new Vector3(10, 0, 0);
        ring = Add<SpinAroundTarget>("ring");
        ring.target = moon.target;
        ring.transform.position = new Vector3(0, 2, 5);

        // The rock is untagged and no script's target, so Main and the tests send it first as a
        // collider that must change nothing.
        rock = Add<Collider>("rock");
        gate = Add<CameraSwitchTrigger>("gate");
        gate.transform.position = new Vector3(20, 3, 20);
        gate.target = Add<Collider>("walker");
        gate.gameCamera = opening.gameCamera;
        // newCamera1 is a GameObject and is checked by active, while newCamera2 is a Camera and is
        // checked by enabled.
        gate.newCamera1 = new GameObject("gateCamera1");
        gate.newCamera1.AddComponent<Camera>();
        gate.newCamera2 = Add<Camera>("gateCamera2");
        // The bridge starts active; the CameraSwitch test expects it hidden after the first frame
        // and shown once the walker enters.
        gate.toActivate = new GameObject("bridge").transform;
        gate.magicSound = new AudioClip { name = "magic" };
        portal = Add<TeleportOnTrigger>("portal");
        portal.target = Add<Collider>("traveller");
        portal.target.transform.position = new Vector3(-8, 0, 4);
        // (0, 1, 0, 0) is a half turn about y, which the Teleport test expects the ghost to copy.
        portal.target.transform.localRotation = new Quaternion { y = 1 };
        portal.toActivate = Hidden("ghost").transform;
        portal.magicSound = gate.magicSound;

        lake = Add<Collider>("lake");
        // The lake is the only tagged collider: a stay message from it puts a swimmer back, while
        // one from the untagged rock does not.
        lake.gameObject.tag = "Water";
        swimmer1 = Add<WaterRespawnScript>("swimmer1");
        swimmer1.target = swimmer1.gameObject.AddComponent<Collider>();
        swimmer1.splashSound = new AudioClip { name = "splash" };
        swimmer1.transform.position = new Vector3(1, 0, 0);
        swimmer2 = Add<waterBehaviorScript2>("swimmer2");
        swimmer2.target = swimmer2.gameObject.AddComponent<Collider>();
        swimmer2.splashSound = swimmer1.splashSound;
        swimmer2.transform.position = new Vector3(2, 0, 0);

        new GameObject("empty").AddComponent<EmptyScript>();
    }

    static void Enter(MonoBehaviour trigger, Collider other, Transform toActivate) {
        trigger.gameObject.SendMessage("OnTriggerEnter", other);
        Console.WriteLine($"{other.name} enters {trigger.name}: {trigger.name} at {trigger.transform.position}, "
            + $"{toActivate.name} {toActivate.gameObject.active} at {toActivate.position}, {other.name} {other.gameObject.active}");
    }

    static void Main() {
        Build();
        for (int frame = 1; frame <= 1800; frame++) {
            Engine.Frame(1f / 30);
            if (frame == 600) {
                Enter(gate, rock, gate.toActivate);
                Enter(gate, gate.target, gate.toActivate);
            }
            if (frame == 750) {
                Enter(portal, rock, portal.toActivate);
                Enter(portal, portal.target, portal.toActivate);
            }
            if (frame == 1200)
                foreach (Component swimmer in new Component[] { swimmer1, swimmer2 }) {
                    swimmer.transform.position = new Vector3(3, -1, 0);
                    swimmer.gameObject.SendMessage("OnTriggerStay", lake);
                    Console.WriteLine($"{swimmer.name} in the lake at (3.0, -1.0, 0.0), back at {swimmer.transform.position}");
                }
        }
        // Object's == makes this true for a destroyed portal, not just for a null reference.
        Console.WriteLine($"portal gone {portal == null}; moon at {moon.transform.position}, ring at {ring.transform.position}");
    }
}
