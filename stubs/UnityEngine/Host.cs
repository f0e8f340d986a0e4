// The host's part of the Unity engine, shared by the scene stand-in, the example and the tests:
// the scene, one frame (Start once on each new MonoBehaviour, then Update on each) and a print of the screen.
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using UnityEngine.Audio;

namespace UnityEngine
{
    public static class Host
    {
        internal static List<GameObject> scene = new List<GameObject>();
        internal static List<AudioMixer> mixers = new List<AudioMixer>();
        static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static MainThread mainThread = new MainThread();

        public static void Clear()
        {
            scene.Clear();
            mixers.Clear();
            started.Clear();
        }

        // true while an async method a script started has not ended (a download)
        public static bool Busy { get { return mainThread.pending > 0; } }

        public static void Frame()
        {
            SynchronizationContext old = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(mainThread);
            mainThread.Run();
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (GameObject o in scene)
                foreach (Component c in o.components)
                    if (c is MonoBehaviour b && o.activeInHierarchy)
                        behaviours.Add(b);
            // Awake and OnEnable are never called here, unlike Unity.
            foreach (MonoBehaviour b in behaviours)
                if (started.Add(b))
                    Call(b, "Start");
            foreach (MonoBehaviour b in behaviours)
                Call(b, "Update");
            SynchronizationContext.SetSynchronizationContext(old);
        }

        // as Unity, an exception in a script is logged and the frames go on
        static void Call(MonoBehaviour b, string method)
        {
            try
            {
                b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(b, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
            }
        }

        // one line per active object: its path and state; then each mixer's floats and snapshot
        public static string Screen()
        {
            string screen = "";
            foreach (GameObject o in scene)
                if (o.transform.parent == null)
                    screen += Print(o, "");
            foreach (AudioMixer mixer in mixers)
            {
                screen += mixer.name + ":";
                foreach (KeyValuePair<string, float> f in mixer.floats)
                    screen += " " + f.Key + " " + f.Value;
                screen += " snapshot " + mixer.snapshot?.name + "\n";
            }
            return screen;
        }

        static string Print(GameObject o, string path)
        {
            if (!o.active)
                return "";
            path += o.name;
            string line = path + ":";
            foreach (Component c in o.components)
                if (c.State() != null)
                    line += " " + c.State();
            line += "\n";
            foreach (Transform child in o.transform.children)
                line += Print(child.gameObject, path + "/");
            return line;
        }
    }

    // Unity's main thread: what an await in a script goes on with runs at the next frame
    class MainThread : SynchronizationContext
    {
        internal int pending;
        ConcurrentQueue<(SendOrPostCallback, object)> queue = new ConcurrentQueue<(SendOrPostCallback, object)>();

        public override void Post(SendOrPostCallback d, object state) { queue.Enqueue((d, state)); }
        public override void OperationStarted() { Interlocked.Increment(ref pending); }
        public override void OperationCompleted() { Interlocked.Decrement(ref pending); }

        internal void Run()
        {
            while (queue.TryDequeue(out (SendOrPostCallback d, object state) work))
                work.d(work.state);
        }
    }
}
