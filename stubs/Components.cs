// Stand-in for Unity's built-in components that the scripts use: Animator, AudioSource,
// AudioClip, ParticleSystem, Rigidbody, Renderer, MeshRenderer, Collider, BoxCollider, Camera.
// None draws, sounds or simulates: each prints what a player would see or hear.
using System;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        string state;

        /// <summary>Playing the state it is already in changes nothing.</summary>
        public void Play(string stateName)
        {
            if (state != stateName)
            {
                state = stateName;
                Host.Print(name + " plays " + stateName);
            }
        }

        /// <summary>Ends the playback of a recording; the stand-in records none.</summary>
        public void StopPlayback()
        {
        }

        public override string ToString()
        {
            return "Animator at " + state;
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        /// <summary>A disabled source, or one with no clip, stays silent.</summary>
        public void Play()
        {
            if (enabled && clip != null)
            {
                Host.Print(name + " plays " + clip.name);
            }
        }
    }

    public class ParticleSystem : Component
    {
        bool playing;

        public void Play()
        {
            playing = true;
            Host.Print(name + " particles play");
        }

        public void Stop()
        {
            if (playing)
            {
                playing = false;
                Host.Print(name + " particles stop");
            }
        }
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
        public bool useGravity = true;
    }

    public class Renderer : Behaviour
    {
    }

    public class MeshRenderer : Renderer
    {
    }

    public class Collider : Behaviour
    {
    }

    /// <summary>A box around the transform's position; the stand-in does not rotate it.</summary>
    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = new Vector3(1f, 1f, 1f);

        internal bool Overlaps(BoxCollider other)
        {
            Vector3 gap = transform.position + center - other.transform.position - other.center;
            Vector3 reach = (size + other.size) * 0.5f;
            return Math.Abs(gap.x) <= reach.x && Math.Abs(gap.y) <= reach.y && Math.Abs(gap.z) <= reach.z;
        }
    }

    /// <summary>Looks along +z from its position over a screen of Host.width by Host.height.</summary>
    public class Camera : Behaviour
    {
        public static Camera main { get { return GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>(); } }

        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray(transform.position, new Vector3(position.x - Host.width / 2f, position.y - Host.height / 2f, Host.height).normalized);
        }
    }
}
