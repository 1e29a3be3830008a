// Stand-in for the Unity engine: the members that src/ calls, and what the example needs to play the
// host. No renderer: drawing does nothing.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        /// <summary>
        /// Removes a GameObject from the scene at once and does nothing for a component; Unity
        /// destroys either kind, after the current Update loop.
        /// </summary>
        public static void Destroy(Object o) => GameObject.scene.Remove(o as GameObject);
        public static Object FindObjectOfType(Type t) => FindObjectsOfType(t).FirstOrDefault();
        public static Object[] FindObjectsOfType(Type t)
        {
            var found = GameObject.scene.SelectMany(g => g.components).Where(t.IsInstanceOfType).ToArray();
            var a = (Object[])Array.CreateInstance(t, found.Length);
            Array.Copy(found, a, found.Length);
            return a;
        }
    }

    public class GameObject : Object
    {
        public static List<GameObject> scene = new();
        public string tag;
        public Transform transform = new Transform();
        public List<Component> components = new();
        public GameObject() { scene.Add(this); }
        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public AudioSource audio => GetComponent<AudioSource>();
        public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
    }

    public class Behaviour : Component { public bool enabled = true; }
    public class MonoBehaviour : Behaviour { }
    public class Collider : Component { }
    public class Light : Behaviour { }
    public class Texture : Object { }
    public class AudioClip : Object { }
    public class AnimationClip : Object { }
    public class Collision { public GameObject gameObject; }

    public class Animation : Behaviour
    {
        public AnimationClip clip;
        public string playing;
        public void CrossFade(string animation) => playing = animation;
        public void Stop() => playing = null;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying;
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public enum Space { World, Self }

    public class Transform
    {
        public Vector3 position, right = new(1, 0, 0), up = new(0, 1, 0), forward = Vector3.forward;
        public void LookAt(Vector3 target)
        {
            forward = (target - position).normalized;
            right = Vector3.Cross(new Vector3(0, 1, 0), forward).normalized;
            up = Vector3.Cross(forward, right);
        }
        public void Translate(float x, float y, float z, Space relativeTo = Space.Self)
        {
            var d = new Vector3(x, y, z);
            position += relativeTo == Space.World ? d : TransformDirection(d);
        }
        public Vector3 TransformDirection(Vector3 d) => right * d.x + up * d.y + forward * d.z;
    }

    public struct Vector3(float x, float y, float z)
    {
        public float x = x, y = y, z = z;
        public static Vector3 zero => new(0, 0, 0);
        public static Vector3 forward => new(0, 0, 1);
        public float magnitude => (float)Math.Sqrt(Dot(this, this));
        public Vector3 normalized => this * (1 / magnitude);
        public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
        public static Vector3 Cross(Vector3 a, Vector3 b) => new(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
        public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
        /// <summary>
        /// Exact comparison, unlike Unity, where == treats vectors within about 1e-5 of each other
        /// as equal.
        /// </summary>
        public static bool operator ==(Vector3 a, Vector3 b) => a.x == b.x && a.y == b.y && a.z == b.z;
        public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
        public override string ToString() => string.Format("({0:0.0#}, {1:0.0#}, {2:0.0#})", x, y, z);
    }

    public struct Rect(float x, float y, float width, float height) { public float x = x, y = y, width = width, height = height; }

    public struct Color { public static Color green; }

    public struct Ray(Vector3 origin, Vector3 direction) { public Vector3 origin = origin, direction = direction; }

    public struct RaycastHit { public Collider collider; }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hit, float distance) => Raycast(ray.origin, ray.direction, out hit, distance);

        // Each collider is a ball of radius 0.5 around its object; a ball missed or holding the origin gives NaN or < 0.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance)
        {
            hit = new RaycastHit();
            direction = direction.normalized;
            foreach (Collider c in Object.FindObjectsOfType(typeof(Collider)))
            {
                var toCentre = c.transform.position - origin;
                float along = Vector3.Dot(toCentre, direction), aside = Vector3.Dot(toCentre, toCentre) - along * along;
                float enter = along - (float)Math.Sqrt(.25f - aside);
                if (enter >= 0 && enter <= distance) { hit.collider = c; distance = enter; }
            }
            return hit.collider != null;
        }
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// First Camera in the scene, whereas Unity's Camera.main is the first enabled camera
        /// tagged MainCamera.
        /// </summary>
        public static Camera main => FindObjectOfType(typeof(Camera)) as Camera;

        // A 90 degree view: the screen's top and bottom edges lie one unit aside for each unit ahead.
        public Ray ScreenPointToRay(Vector3 p) => new Ray(transform.position, transform.TransformDirection(
            (p - new Vector3(Screen.width, Screen.height, 0) * .5f) * (2f / Screen.height) + Vector3.forward));
    }

    public enum KeyCode { F, LeftShift }

    // The host fills held and axes each frame; a press is down on the first frame that holds it.
    public static class Input
    {
        public static HashSet<string> held = new(), heldBefore = new();
        public static Dictionary<string, float> axes = new();
        public static Vector3 mousePosition; // GUI pixels, from the top left
        static bool Down(string name) => held.Contains(name) && !heldBefore.Contains(name);
        public static bool GetKey(KeyCode key) => held.Contains(key.ToString());
        public static bool GetKeyDown(KeyCode key) => Down(key.ToString());
        public static bool GetMouseButtonDown(int button) => Down("Mouse" + button);
        public static bool GetButtonDown(string buttonName) => Down(buttonName);
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var v) ? v : 0;
    }

    /// <summary>
    /// Fixed at 0.1, whereas Unity measures each frame.
    /// </summary>
    public static class Time { public static float deltaTime = .1f; }
    public static class Screen { public static int width = 800, height = 600; }

    public static class GUI
    {
        public static void DrawTexture(Rect position, Texture image) { }
        /// <summary>
        /// True on the frame mouse button 0 goes down inside the rect; Unity's GUI.Button reports a
        /// click when the button is released over it.
        /// </summary>
        public static bool Button(Rect r, string text) => Input.GetMouseButtonDown(0) && Input.mousePosition is var m
            && m.x >= r.x && m.x <= r.x + r.width && m.y >= r.y && m.y <= r.y + r.height;
    }

    public static class Application
    {
        public static string levelToLoad;
        public static bool quit;
        public static void LoadLevel(string name) => levelToLoad = name;
        public static void Quit() => quit = true;
    }

    public static class Debug { public static void DrawRay(Vector3 start, Vector3 dir, Color color) { } }
}
