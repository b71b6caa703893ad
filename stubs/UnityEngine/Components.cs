// Stand-in for the Unity engine's built-in components and attributes (with UnityEngine.Serialization's FormerlySerializedAs): they keep the state the scripts set and render, simulate or play nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component { public bool enabled = true; }
    public class BoxCollider : Collider { }

    public class Rigidbody : Component { public bool isKinematic; }

    public class Renderer : Component { public bool enabled = true; }
    public class MeshRenderer : Renderer { }

    public class Animator : Behaviour
    {
        /// <summary>The triggers set so far, in order.</summary>
        public List<string> triggers = new List<string>();
        /// <summary>
        /// Only records the name. Unlike Unity's Animator, no state machine reads or resets the
        /// trigger.
        /// </summary>
        public void SetTrigger(string name) => triggers.Add(name);
    }

    public class Camera : Behaviour { public float fieldOfView = 60; }

    public class AudioSource : Behaviour
    {
        public bool isPlaying;
        /// <summary>
        /// isPlaying stays true here. In Unity it turns false when the clip ends.
        /// </summary>
        public void Play() => isPlaying = true;
    }

    public class ParticleSystem : Component
    {
        float lifetime, speed = 1, rate;
        public bool isPlaying;
        public MainModule main => new MainModule(this);
        public EmissionModule emission => new EmissionModule(this);
        public void Play() => isPlaying = true;

        public struct MainModule
        {
            readonly ParticleSystem system;
            internal MainModule(ParticleSystem system) { this.system = system; }
            /// <summary>
            /// A plain float here. In Unity, startLifetime is a MinMaxCurve.
            /// </summary>
            public float startLifetime { get => system.lifetime; set => system.lifetime = value; }
            public float simulationSpeed { get => system.speed; set => system.speed = value; }
        }

        public struct EmissionModule
        {
            readonly ParticleSystem system;
            internal EmissionModule(ParticleSystem system) { this.system = system; }
            public float rateOverTime { get => system.rate; set => system.rate = value; }
        }
    }

    public class ScriptableObject : Object { }

    public class HideInInspector : Attribute { }
    public class ExecuteInEditMode : Attribute { }
    public class DisallowMultipleComponent : Attribute { }
    public class CreateAssetMenu : Attribute { public string menuName; }
    public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
}

namespace UnityEngine.Serialization
{
    public class FormerlySerializedAsAttribute : Attribute { public FormerlySerializedAsAttribute(string oldName) { } }
}
