// Stand-in for Unity's built-in components (UnityEngine): sound, physics, cameras and animation.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;

        public void PlayOneShot(AudioClip clip)
        {
        }
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
    }

    public class Camera : Behaviour
    {
        /// <summary>The first active and enabled Camera tagged MainCamera.</summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject o in UnityHost.objects)
                {
                    Camera camera = o.GetComponent<Camera>();
                    if (o.tag == "MainCamera" && o.activeInHierarchy && camera != null && camera.enabled)
                    {
                        return camera;
                    }
                }
                return null;
            }
        }
    }

    public class AnimationClip : Object
    {
    }

    public class AnimationState
    {
        public float speed = 1f;
    }

    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        public void AddClip(AnimationClip clip, string newName) => states[newName] = new AnimationState();

        /// <summary>The state of a clip that the object holds, null for one it lacks.</summary>
        public AnimationState this[string name] => states.TryGetValue(name, out AnimationState state) ? state : null;
    }
}
