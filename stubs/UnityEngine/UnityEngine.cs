// A stand-in for the Unity engine, which can't be had here: the members that the scripts in src/
// call, and Engine.Frame for the frame loop. There is no physics: triggers come by SendMessage.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using static System.FormattableString;
using N = System.Numerics;

#pragma warning disable CS0660, CS0661

namespace UnityEngine {
    public class Object {
        public string name;
        internal bool destroyed;

        // Takes effect at the end of the frame; from then on the object compares equal to null.
        public static void Destroy(Object obj) {
            Engine.doomed.Add(obj);
        }

        public static bool operator ==(Object a, Object b) {
            return a is null || b is null ? (a is null || a.destroyed) && (b is null || b.destroyed) : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) {
            return !(a == b);
        }
    }

    public class GameObject : Object {
        public string tag = "Untagged";
        public bool active = true;
        public Transform transform;
        internal List<Component> components = new List<Component>();

        public GameObject(string name) {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.scene.Add(this);
        }

        public GameObject gameObject => this;

        /// <summary>
        /// Only this object's flag changes, since the stub has no child objects; Unity's
        /// SetActiveRecursively also sets every child.
        /// </summary>
        public void SetActiveRecursively(bool state) {
            active = state;
        }

        public T AddComponent<T>() where T : Component, new() {
            T component = new T { name = name, gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>
        /// A method name that no component has is skipped silently here, whereas Unity's
        /// SendMessage logs an error by default when nothing receives it.
        /// </summary>
        public void SendMessage(string methodName, object value) {
            foreach (Component component in components.ToArray())
                Engine.Call(component, methodName, value);
        }
    }

    public class Component : Object {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
    }

    public class Behaviour : Component {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour {
        internal bool started;
    }

    public class Camera : Behaviour { }

    public class Collider : Component { }

    public class AudioClip : Object { }

    public class Transform : Component {
        public Vector3 position;
        public Quaternion localRotation = new Quaternion { w = 1 };

        /// <summary>
        /// Only the position moves here; Unity's RotateAround also turns the transform's rotation
        /// by the same angle.
        /// </summary>
        public void RotateAround(Vector3 point, Vector3 axis, float angle) {
            N.Vector3 turned = N.Vector3.Transform(new N.Vector3(position.x - point.x, position.y - point.y, position.z - point.z),
                N.Quaternion.CreateFromAxisAngle(new N.Vector3(axis.x, axis.y, axis.z), angle * MathF.PI / 180));
            position = new Vector3(point.x + turned.X, point.y + turned.Y, point.z + turned.Z);
        }
    }

    public struct Vector3 {
        public static readonly Vector3 up = new Vector3(0, 1, 0);
        public float x, y, z;

        public Vector3(float x, float y, float z) {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public override string ToString() {
            return Invariant($"({x:F1}, {y:F1}, {z:F1})");
        }
    }

    public struct Quaternion {
        public float x, y, z, w;
    }

    public static class Time {
        public static float time, deltaTime;
    }

    public static class AudioSource {
        /// <summary>
        /// The stub writes a line with the clock and the clip's name instead of playing sound,
        /// where Unity plays the clip from a temporary object at that point.
        /// </summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) {
            Console.WriteLine(Invariant($"{Time.time:F2} s: sound {clip.name} at {position}"));
        }
    }

    // In place of the renderer, writes the enabled cameras on active objects when they change.
    public static class Engine {
        internal static List<GameObject> scene = new List<GameObject>();
        internal static List<Object> doomed = new List<Object>();
        static string shown;

        public static void Frame(float seconds) {
            Time.deltaTime = seconds;
            Time.time += seconds;
            foreach (GameObject go in scene.ToArray())
                foreach (Component component in go.components.ToArray())
                    if (go.active && component is MonoBehaviour script && script.enabled) {
                        if (!script.started) {
                            script.started = true;
                            Call(script, "Start", null);
                        }
                        Call(script, "Update", null);
                    }
            foreach (Object obj in doomed) {
                obj.destroyed = true;
                if (obj is GameObject go && scene.Remove(go))
                    go.components.ForEach(component => component.destroyed = true);
            }
            doomed.Clear();
            string cameras = string.Join(", ", scene.Where(go => go.active).SelectMany(go => go.components)
                .OfType<Camera>().Where(camera => camera.enabled).Select(camera => camera.name));
            if (cameras != shown) {
                shown = cameras;
                Console.WriteLine(Invariant($"{Time.time:F2} s: cameras {cameras}"));
            }
        }

        internal static void Call(Component component, string method, object value) {
            MethodInfo m = component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            m?.Invoke(component, value == null ? null : new[] { value });
        }
    }
}
