// A stand-in for the Unity engine: Animator, Light, Camera, AudioSource and AudioClip.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        internal string state = "";
        internal float stateTime;
        internal Dictionary<string, bool> bools = new Dictionary<string, bool>();
        internal List<ClipEvent> events = new List<ClipEvent>();

        internal class ClipEvent
        {
            public string state;
            public float time;
            public Action<GameObject> action;
        }

        internal override void OnCopied()
        {
            bools = new Dictionary<string, bool>(bools);
            events = new List<ClipEvent>(events);
        }

        public void Play(string stateName)
        {
            if (stateName == state) return;
            state = stateName;
            stateTime = 0f;
        }

        public void SetBool(string name, bool value) { bools[name] = value; }

        public bool GetBool(string name)
        {
            bool v;
            return bools.TryGetValue(name, out v) && v;
        }

        /// <summary>
        /// layerIndex is ignored, so every layer reports the one state; in Unity each layer has its
        /// own.
        /// </summary>
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(state); }

        /// <summary>The host's part: an animation clip's event, run on the object once the state has played for time seconds.</summary>
        public void AddEvent(string stateName, float time, Action<GameObject> action)
        {
            events.Add(new ClipEvent { state = stateName, time = time, action = action });
        }

        /// <summary>The state now playing, for the host's display.</summary>
        public string CurrentState { get { return state; } }

        /// <summary>The bools now set true (what a controller's transitions would play), for the host's display.</summary>
        public string BoolsOn
        {
            get
            {
                List<string> on = new List<string>();
                foreach (KeyValuePair<string, bool> b in bools) if (b.Value) on.Add(b.Key);
                return string.Join(" ", on);
            }
        }

        internal void Advance(float dt)
        {
            float before = stateTime;
            string playing = state;
            stateTime += dt;
            foreach (ClipEvent e in events.ToArray())
                if (e.state == playing && state == playing && e.time >= before && e.time < stateTime)
                    e.action(gameObject);
        }
    }

    public struct AnimatorStateInfo
    {
        readonly string state;

        internal AnimatorStateInfo(string state) { this.state = state; }

        public bool IsName(string name) { return state == name; }
    }

    public class Light : Behaviour
    {
        public float intensity = 1f;
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        /// <summary>
        /// A writable field here; in Unity, isPlaying is a read-only property.
        /// </summary>
        public bool isPlaying;

        public void Play() { isPlaying = true; }

        public void Pause() { isPlaying = false; }
    }
}
