// Stand-in for the Unity engine, not Unity's code: colliders with a ray test, rigidbodies,
// animations and audio sources. No physics is simulated, nothing is animated and no sound is made;
// each keeps the state that the scripts set and read.
using System;
using System.Collections.Generic;
using N = System.Numerics;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public static class Physics
    {
        // Each enabled collider is a sphere of radius 0.5 about its object's position; the ray hits
        // the nearest whose sphere it enters, not one that holds the origin.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            float nearest = float.MaxValue;
            N.Vector3 ray = N.Vector3.Normalize(direction.num);
            foreach (var c in Engine.Live<Collider>())
            {
                N.Vector3 toCentre = (c.transform.position - origin).num;
                float along = N.Vector3.Dot(toCentre, ray);
                float miss = toCentre.LengthSquared() - along * along;
                if (c.enabled && toCentre.Length() > 0.5f && along > 0 && miss <= 0.25f && along - MathF.Sqrt(0.25f - miss) < nearest)
                {
                    nearest = along - MathF.Sqrt(0.25f - miss);
                    hitInfo.collider = c;
                }
            }
            return hitInfo.collider != null;
        }
    }

    [Flags]
    public enum RigidbodyConstraints
    {
        None = 0,
        FreezePosition = 14,
        FreezeRotation = 112
    }

    public class Rigidbody : Component
    {
        public bool useGravity = true;
        public RigidbodyConstraints constraints;
        public Vector3 position { get => transform.position; set => transform.position = value; }

        public void MovePosition(Vector3 position)
        {
            transform.position = position;
        }
    }

    public enum WrapMode
    {
        Once = 1,
        Loop = 2
    }

    public class AnimationClip : Object
    {
        public float length;
    }

    public class AudioClip : Object
    {
        public float length;
    }

    public class AnimationState
    {
        public WrapMode wrapMode;
        public int layer;
        public float length;
    }

    // One clip plays at a time, until it is stopped or another plays.
    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        string playing;

        public AnimationState this[string name]
        {
            get
            {
                if (!states.ContainsKey(name))
                {
                    states[name] = new AnimationState();
                }
                return states[name];
            }
        }

        public void Play(string animation)
        {
            playing = animation;
        }

        public void CrossFade(string animation)
        {
            playing = animation;
        }

        public void Stop(string name)
        {
            if (playing == name)
            {
                playing = null;
            }
        }

        public bool IsPlaying(string name)
        {
            return playing == name;
        }
    }

    public class Animator : Behaviour
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1, minDistance = 1;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void PlayOneShot(AudioClip clip, float volumeScale = 1f)
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }
}
