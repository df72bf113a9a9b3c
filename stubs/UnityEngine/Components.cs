// Stand-in for the Unity engine, not Unity: components that keep their state and show it, with no
// physics, rendering or sound device behind them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        public Rigidbody attachedRigidbody => GetComponent<Rigidbody>();
    }

    public class Rigidbody : Component
    {
        public bool useGravity = true;
        public bool isKinematic;
        // The sum of the forces added.
        public Vector3 force;

        /// <summary>
        /// This only sums the forces: unlike Unity, nothing here ever moves the body.
        /// </summary>
        public void AddForce(Vector3 added)
        {
            force = force + added;
        }

        public override string ToString()
        {
            return $"Rigidbody gravity {useGravity}, kinematic {isKinematic}, force {force}";
        }
    }

    public class Animator : Behaviour
    {
        public readonly HashSet<string> triggers = new HashSet<string>();

        public void SetTrigger(string name)
        {
            // A trigger stays in the set for good, unlike Unity, which clears a trigger once a
            // transition uses it.
            triggers.Add(name);
        }

        public override string ToString()
        {
            return string.Join(" ", triggers.Prepend("Animator"));
        }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
        }

        public override string ToString()
        {
            return "ParticleSystem" + (isPlaying ? " playing" : "");
        }
    }

    public class Camera : Behaviour
    {
    }

    public class Material : Object
    {
    }

    public class MeshRenderer : Component
    {
        public Material material;

        public override string ToString()
        {
            return "MeshRenderer " + material?.name;
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public float pitch = 1f;
        public bool loop;

        // Prints the sound in place of playing it.
        public void Play()
        {
            Console.WriteLine($"Sound {clip?.name} plays at volume {volume:0.##}");
        }

        public override string ToString()
        {
            return $"AudioSource {clip?.name} volume {volume:0.##}";
        }
    }
}
