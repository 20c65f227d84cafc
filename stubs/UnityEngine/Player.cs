// Stand-in for the Unity engine: the player loop that loads the scenes, runs the frames and takes
// the mouse. The start (example/) and the tests drive it; the scripts never call it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Player
    {
        /// <summary>
        /// Each frame advances time by exactly this much, whatever real time passed, unlike Unity's
        /// measured frame time.
        /// </summary>
        public const float frameTime = 0.02f;
        public static int frameCount;
        public static float time;
        // Unity's build settings: scene n is built by scenes[n].
        public static List<Action> scenes = new List<Action>();
        public static List<GameObject> objects = new List<GameObject>();
        internal static List<(MonoBehaviour target, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
        internal static List<(GameObject target, string method)> clipEvents = new List<(GameObject, string)>();
        internal static int levelToLoad = -1;
        internal static bool mouseDown;
        static bool loaded;
        static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        public static bool Busy
        {
            get { return invokes.Count > 0 || clipEvents.Count > 0 || levelToLoad >= 0 || loaded; }
        }

        public static void LoadScene(int level)
        {
            objects.Clear();
            invokes.Clear();
            clipEvents.Clear();
            levelToLoad = -1;
            loaded = true;
            scenes[level]();
        }

        public static void Click(GameObject target)
        {
            Input.mousePosition = target.transform.position;
            mouseDown = true;
            Frame();
            mouseDown = false;
        }

        public static void Frame()
        {
            // Animation events queued in the last frame are all sent in this one, whatever their
            // times in the clip, unlike Unity, which fires each at its point in the clip.
            List<(GameObject target, string method)> events = clipEvents;
            clipEvents = new List<(GameObject, string)>();
            loaded = false;
            foreach (GameObject go in objects.Where(go => go.transform.parent == null).ToArray())
            {
                Activate(go);
            }
            List<MonoBehaviour> live = objects.ToArray().SelectMany(go => go.components.OfType<MonoBehaviour>()).Where(mb => mb.live).ToList();
            foreach (MonoBehaviour mb in live.Where(mb => !mb.started).ToList())
            {
                mb.started = true;
                Call(mb, "Start", null);
            }
            foreach (MonoBehaviour mb in live)
            {
                if (mb.live)
                {
                    Call(mb, "Update", null);
                }
            }
            foreach ((GameObject target, string method) e in events)
            {
                e.target.SendMessage(e.method);
            }
            for (int i = 0; i < invokes.Count; i++)
            {
                if (invokes[i].due <= time + 0.0001f)
                {
                    (MonoBehaviour target, string method, float due) call = invokes[i];
                    invokes.RemoveAt(i--);
                    Call(call.target, call.method, null);
                }
            }
            frameCount++;
            time = frameCount * frameTime;
            if (levelToLoad >= 0)
            {
                LoadScene(levelToLoad);
            }
        }

        // OnEnable or OnDisable for the behaviours of go and its children whose state has changed.
        internal static void Activate(GameObject go)
        {
            foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>())
            {
                bool on = go.activeInHierarchy && mb.enabled;
                if (on != mb.live)
                {
                    mb.live = on;
                    Call(mb, on ? "OnEnable" : "OnDisable", null);
                }
            }
            foreach (Transform child in go.transform.children.ToArray())
            {
                Activate(child.gameObject);
            }
        }

        // Calls the method if the behaviour has it, with the value only where it takes a parameter.
        internal static bool Call(object target, string name, object value)
        {
            if (!methods.TryGetValue((target.GetType(), name), out MethodInfo method))
            {
                method = target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                methods[(target.GetType(), name)] = method;
            }
            if (method == null)
            {
                return false;
            }
            object[] args = method.GetParameters().Length == 1 ? new[] { value } : null;
            method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
            return true;
        }
    }
}
