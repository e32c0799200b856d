// A stand-in for the Unity engine: Component, Behaviour and MonoBehaviour, with Invoke by method name.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component : Object
    {
        /// <summary>
        /// gameObject is a public, writable field in this stub, while in Unity it is a read-only
        /// property.
        /// </summary>
        public GameObject gameObject;

        public Transform transform { get { return gameObject.transform; } }

        internal override bool IsAlive() { return !destroyed && gameObject != null && !gameObject.destroyed; }

        public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }

        /// <summary>Called on a copy made by Instantiate, so that it shares no state with its original.</summary>
        internal virtual void OnCopied() { }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// enabled is an internal field in this stub, so only the engine's own assembly can set it,
        /// while Unity's Behaviour.enabled is a public property.
        /// </summary>
        internal bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        internal List<PendingInvoke> invokes = new List<PendingInvoke>();

        internal class PendingInvoke
        {
            public string method;
            public double due;
            public float repeat;
            public bool cancelled;
        }

        internal override void OnCopied()
        {
            started = false;
            invokes = new List<PendingInvoke>();
        }

        public void Invoke(string methodName, float time)
        {
            invokes.Add(new PendingInvoke { method = methodName, due = Time.timeAsDouble + time, repeat = -1 });
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            invokes.Add(new PendingInvoke { method = methodName, due = Time.timeAsDouble + time, repeat = repeatRate });
        }

        public bool IsInvoking(string methodName) { return invokes.Exists(i => i.method == methodName); }

        public void CancelInvoke()
        {
            foreach (PendingInvoke i in invokes) i.cancelled = true;
            invokes.Clear();
        }

        public void CancelInvoke(string methodName)
        {
            foreach (PendingInvoke i in invokes) if (i.method == methodName) i.cancelled = true;
            invokes.RemoveAll(i => i.cancelled);
        }

        internal void RunDueInvokes()
        {
            foreach (PendingInvoke i in invokes.ToArray())
            {
                if (i.due > Time.timeAsDouble + 1e-6 || i.cancelled) continue;
                if (i.repeat > 0) i.due += i.repeat; else { i.cancelled = true; invokes.Remove(i); }
                World.Send(this, i.method);
            }
        }
    }
}
