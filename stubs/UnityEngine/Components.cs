// Stand-in for the Unity engine: the built-in components that the scripts use. Nothing is drawn
// and no sound is played; the start prints the scene instead.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite;
    }

    public class AudioSource : Behaviour
    {
        public void Play()
        {
        }
    }

    // A circle around the object's position.
    public class Collider2D : Behaviour
    {
        public float radius = 0.03f;

        public bool OverlapPoint(Vector3 point)
        {
            Vector3 d = point - transform.position;
            return d.x * d.x + d.y * d.y <= radius * radius;
        }
    }

    public class Animator : Behaviour
    {
        // The clips that the scene set up: a trigger, and the animation events that its clip sends.
        public Dictionary<string, string[]> clips = new Dictionary<string, string[]>();
        public string lastTrigger;

        public void SetTrigger(string name)
        {
            lastTrigger = name;
            if (clips.TryGetValue(name, out string[] events))
            {
                Player.clipEvents.AddRange(events.Select(e => (gameObject, e)));
            }
        }
    }

    public class Camera : Behaviour
    {
        public static Camera main
        {
            get { return Player.objects.Where(go => go.activeInHierarchy).Select(go => go.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return position;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }
}
