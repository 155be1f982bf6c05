// Stand-in for the Unity engine: the frame loop that Unity's player runs. Not a Unity API: the
// host program and the tests drive the engine through it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public static class EngineLoop
    {
        /// <summary>The parts of a frame, in order; Idle is the time between frames.</summary>
        internal enum Phase
        {
            Start,
            FixedUpdate,
            FixedCoroutines,
            Update,
            UpdateCoroutines,
            LateUpdate,
            EndOfFrame,
            Destroy,
            Idle,
        }

        private sealed class Message
        {
            public MethodInfo Method;
            public Type ParameterType;
        }

        internal static readonly List<GameObject> GameObjects = new List<GameObject>();
        private static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        private static readonly List<MonoBehaviour> s_PendingStart = new List<MonoBehaviour>();
        private static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        private static readonly List<KeyValuePair<Object, float>> s_PendingDestroy = new List<KeyValuePair<Object, float>>();
        private static readonly Dictionary<Type, Dictionary<string, Message>> s_Messages = new Dictionary<Type, Dictionary<string, Message>>();
        private static string s_StreamingAssetsPath;

        internal static bool InFrame;
        internal static Phase CurrentPhase = Phase.Idle;

        public static bool QuitRequested { get; private set; }

        /// <summary>Application.dataPath; by default the program's folder.</summary>
        public static string DataPath { get; set; } = Path.TrimEndingDirectorySeparator(AppContext.BaseDirectory);

        /// <summary>Application.streamingAssetsPath; by default StreamingAssets under DataPath.</summary>
        public static string StreamingAssetsPath
        {
            get { return s_StreamingAssetsPath ?? Path.Combine(DataPath, "StreamingAssets"); }
            set { s_StreamingAssetsPath = value; }
        }

        /// <summary>Application.persistentDataPath; by default a folder under the system temp folder.</summary>
        public static string PersistentDataPath { get; set; } = Path.Combine(Path.GetTempPath(), "UnityEngineStandIn", "PersistentData");

        /// <summary>
        /// Runs one frame: pending Starts, FixedUpdate, WaitForFixedUpdate coroutines, Update, the
        /// other coroutines, LateUpdate, WaitForEndOfFrame coroutines, then deferred destroys.
        /// </summary>
        public static void Frame(float deltaTime = 1f / 60f)
        {
            if (InFrame)
            {
                throw new InvalidOperationException("A frame is already running.");
            }
            Time.BeginFrame(deltaTime);
            InFrame = true;
            try
            {
                CurrentPhase = Phase.Start;
                RunStarts();
                float frameDeltaTime = Time.SetDeltaTime(Time.fixedDeltaTime);
                CurrentPhase = Phase.FixedUpdate;
                // FixedUpdate is sent exactly once per frame here, whatever deltaTime is, while
                // Unity runs it zero or more times per frame to keep pace with
                // Time.fixedDeltaTime; no physics step and no collision or trigger messages follow
                // it, as they do in Unity.
                Broadcast("FixedUpdate");
                CurrentPhase = Phase.FixedCoroutines;
                ResumeCoroutines();
                Time.SetDeltaTime(frameDeltaTime);
                CurrentPhase = Phase.Update;
                Broadcast("Update");
                CurrentPhase = Phase.UpdateCoroutines;
                ResumeCoroutines();
                CurrentPhase = Phase.LateUpdate;
                Broadcast("LateUpdate");
                CurrentPhase = Phase.EndOfFrame;
                ResumeCoroutines();
                CurrentPhase = Phase.Destroy;
                RunDestroys();
            }
            finally
            {
                InFrame = false;
                CurrentPhase = Phase.Idle;
            }
        }

        /// <summary>
        /// Runs frames until Application.Quit() is called or maxFrames have run, and returns how
        /// many ran; after a quit every live object is destroyed, as the player does. Frames are
        /// paced to real time at Application.targetFrameRate (60 when it is not set), and
        /// Time.deltaTime is the real time since the previous frame.
        /// </summary>
        public static int Run(int maxFrames)
        {
            int frames = 0;
            Stopwatch clock = Stopwatch.StartNew();
            double last = 0.0;
            while (frames < maxFrames && !QuitRequested)
            {
                int rate = Application.targetFrameRate > 0 ? Application.targetFrameRate : 60;
                double next = last + 1.0 / rate;
                double now = clock.Elapsed.TotalSeconds;
                if (now < next)
                {
                    Thread.Sleep(TimeSpan.FromSeconds(next - now));
                    now = clock.Elapsed.TotalSeconds;
                }
                float deltaTime = frames == 0 ? 1f / rate : (float)Math.Min(now - last, Time.maximumDeltaTime);
                last = now;
                Frame(deltaTime);
                frames++;
            }
            if (QuitRequested)
            {
                Quit();
            }
            return frames;
        }

        /// <summary>
        /// What the player does when it quits: OnApplicationQuit (once), then every live object
        /// is destroyed (OnDisable and OnDestroy are sent).
        /// </summary>
        public static void Quit()
        {
            RequestQuit();
            DestroyAll();
        }

        private static void DestroyAll()
        {
            foreach (GameObject go in GameObjects.ToArray())
            {
                if (ReferenceEquals(go.transform.parent, null))
                {
                    DestroyNow(go);
                }
            }
            foreach (GameObject go in GameObjects.ToArray())
            {
                DestroyNow(go);
            }
        }

        /// <summary>
        /// Destroys every live object at once (OnDisable and OnDestroy are sent), drops coroutines
        /// and pending work, and resets Time, the quit flag, logging and the loaded PlayerPrefs.
        /// </summary>
        public static void Reset()
        {
            InFrame = false;
            CurrentPhase = Phase.Idle;
            s_PendingDestroy.Clear();
            DestroyAll();
            foreach (Coroutine co in s_Coroutines)
            {
                co.Stop();
            }
            GameObjects.Clear();
            s_Behaviours.Clear();
            s_PendingStart.Clear();
            s_Coroutines.Clear();
            s_PendingDestroy.Clear();
            Time.Reset();
            SceneManagement.SceneManager.Reset();
            QuitRequested = false;
            Debug.unityLogger.logEnabled = true;
            PlayerPrefs.Unload();
        }

        internal static void Register(GameObject go)
        {
            GameObjects.Add(go);
        }

        internal static void Register(Component component)
        {
            if (component is MonoBehaviour behaviour)
            {
                s_Behaviours.Add(behaviour);
            }
        }

        /// <summary>Sends OnApplicationQuit to every live behaviour that has woken, once.</summary>
        internal static void RequestQuit()
        {
            if (QuitRequested)
            {
                return;
            }
            QuitRequested = true;
            foreach (MonoBehaviour behaviour in s_Behaviours.ToArray())
            {
                if (!behaviour.destroyed && behaviour.awoken)
                {
                    SendMessage(behaviour, "OnApplicationQuit", null);
                }
            }
        }

        /// <summary>Awake once, then OnEnable if the behaviour is enabled and its object active.</summary>
        internal static void Awaken(Component component)
        {
            MonoBehaviour behaviour = component as MonoBehaviour;
            if (behaviour == null || behaviour.destroyed)
            {
                return;
            }
            if (!behaviour.awoken)
            {
                behaviour.awoken = true;
                s_PendingStart.Add(behaviour);
                SendMessage(behaviour, "Awake", null);
            }
            if (!behaviour.destroyed && behaviour.enabled && !behaviour.enableCalled && behaviour.gameObject.activeInHierarchy)
            {
                behaviour.enableCalled = true;
                SendMessage(behaviour, "OnEnable", null);
            }
        }

        /// <summary>OnDisable if OnEnable was sent; deactivating an object also stops its coroutines.</summary>
        internal static void Disable(Component component, bool stopCoroutines)
        {
            MonoBehaviour behaviour = component as MonoBehaviour;
            if (behaviour == null)
            {
                return;
            }
            if (behaviour.enableCalled)
            {
                behaviour.enableCalled = false;
                SendMessage(behaviour, "OnDisable", null);
            }
            if (stopCoroutines)
            {
                StopCoroutines(behaviour);
            }
        }

        private static void RunStarts()
        {
            foreach (MonoBehaviour behaviour in s_PendingStart.ToArray())
            {
                if (behaviour.destroyed)
                {
                    s_PendingStart.Remove(behaviour);
                }
                else if (behaviour.isActiveAndEnabled)
                {
                    s_PendingStart.Remove(behaviour);
                    behaviour.started = true;
                    SendMessage(behaviour, "Start", null);
                }
            }
        }

        private static void Broadcast(string methodName)
        {
            foreach (MonoBehaviour behaviour in s_Behaviours.ToArray())
            {
                if (!behaviour.destroyed && behaviour.started && behaviour.isActiveAndEnabled)
                {
                    SendMessage(behaviour, methodName, null);
                }
            }
        }

        /// <summary>
        /// Calls a message method, found by name over the type chain whatever its access, with
        /// value as its argument when it takes one. An exception is logged; a returned enumerator
        /// starts as a coroutine. Returns whether the behaviour has such a method.
        /// </summary>
        internal static bool SendMessage(MonoBehaviour behaviour, string methodName, object value)
        {
            Message message = FindMessage(behaviour.GetType(), methodName);
            if (message == null)
            {
                return false;
            }
            try
            {
                object[] args = null;
                if (message.ParameterType != null)
                {
                    args = new object[] { value ?? (message.ParameterType.IsValueType ? Activator.CreateInstance(message.ParameterType) : null) };
                }
                object result = message.Method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, args, null);
                // Any message method that returns an enumerator is started as a coroutine here,
                // Update and Awake included, while Unity runs only some messages, such as Start,
                // as coroutines and refuses the others.
                if (result is IEnumerator routine && !behaviour.destroyed && behaviour.gameObject.activeInHierarchy)
                {
                    StartCoroutine(behaviour, routine);
                }
            }
            catch (Exception e)
            {
                Debug.LogException(e, behaviour);
            }
            return true;
        }

        private static Message FindMessage(Type type, string methodName)
        {
            Dictionary<string, Message> messages;
            if (!s_Messages.TryGetValue(type, out messages))
            {
                messages = new Dictionary<string, Message>();
                s_Messages[type] = messages;
            }
            Message message;
            if (!messages.TryGetValue(methodName, out message))
            {
                message = LookUpMessage(type, methodName);
                messages[methodName] = message;
            }
            return message;
        }

        private static Message LookUpMessage(Type type, string methodName)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo withArgument = null;
                foreach (MethodInfo method in t.GetMethods(flags))
                {
                    if (method.Name != methodName || method.IsGenericMethodDefinition)
                    {
                        continue;
                    }
                    ParameterInfo[] parameters = method.GetParameters();
                    if (parameters.Length == 0)
                    {
                        return new Message { Method = method };
                    }
                    // Without a parameterless overload, the first one-parameter method found is
                    // called, with value or the parameter type's default, even for engine events
                    // such as Update; Unity does not call event methods like Update that declare
                    // parameters and reports a script error instead.
                    if (parameters.Length == 1 && withArgument == null)
                    {
                        withArgument = method;
                    }
                }
                if (withArgument != null)
                {
                    return new Message { Method = withArgument, ParameterType = withArgument.GetParameters()[0].ParameterType };
                }
            }
            return null;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine(owner, routine);
            s_Coroutines.Add(coroutine);
            coroutine.Step();
            if (coroutine.done)
            {
                s_Coroutines.Remove(coroutine);
            }
            return coroutine;
        }

        internal static void StopCoroutine(MonoBehaviour owner, Coroutine coroutine, IEnumerator routine)
        {
            foreach (Coroutine co in s_Coroutines.ToArray())
            {
                if (ReferenceEquals(co.owner, owner) && (ReferenceEquals(co, coroutine) || (routine != null && ReferenceEquals(co.routine, routine))))
                {
                    co.Stop();
                    s_Coroutines.Remove(co);
                }
            }
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (Coroutine co in s_Coroutines.ToArray())
            {
                if (ReferenceEquals(co.owner, owner))
                {
                    co.Stop();
                    s_Coroutines.Remove(co);
                }
            }
        }

        /// <summary>A coroutine that waits on one that just ended goes on at once.</summary>
        internal static void ResumeWaiters(Coroutine finished)
        {
            foreach (Coroutine co in s_Coroutines.ToArray())
            {
                if (!co.done && co.WaitsFor(finished))
                {
                    co.Step();
                    if (co.done)
                    {
                        s_Coroutines.Remove(co);
                    }
                }
            }
        }

        private static void ResumeCoroutines()
        {
            foreach (Coroutine co in s_Coroutines.ToArray())
            {
                if (!co.done)
                {
                    bool ready;
                    try
                    {
                        ready = co.IsReady(CurrentPhase);
                    }
                    catch (Exception e)
                    {
                        Debug.LogException(e, co.owner);
                        co.Stop();
                        ready = false;
                    }
                    if (ready)
                    {
                        co.Step();
                    }
                }
                if (co.done)
                {
                    s_Coroutines.Remove(co);
                }
            }
        }

        /// <summary>Destroy(obj, t): at the end of the frame t seconds on, or at once between frames.</summary>
        internal static void ScheduleDestroy(Object obj, float t)
        {
            if (!InFrame && t <= 0f)
            {
                DestroyNow(obj);
                return;
            }
            s_PendingDestroy.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
        }

        private static void RunDestroys()
        {
            while (true)
            {
                List<Object> due = new List<Object>();
                for (int i = s_PendingDestroy.Count - 1; i >= 0; i--)
                {
                    if (s_PendingDestroy[i].Value <= Time.time)
                    {
                        due.Insert(0, s_PendingDestroy[i].Key);
                        s_PendingDestroy.RemoveAt(i);
                    }
                }
                if (due.Count == 0)
                {
                    return;
                }
                foreach (Object obj in due)
                {
                    DestroyNow(obj);
                }
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed || obj.destroying)
            {
                return;
            }
            obj.destroying = true;
            if (obj is GameObject go)
            {
                DestroyGameObject(go);
            }
            else if (obj is Component component)
            {
                DestroyComponent(component);
            }
            else
            {
                obj.OnDestroyObject();
            }
        }

        private static void DestroyGameObject(GameObject go)
        {
            if (go.activeInHierarchy)
            {
                go.Deactivate();
            }
            List<GameObject> tree = new List<GameObject>();
            CollectTree(go, tree);
            foreach (GameObject node in tree)
            {
                foreach (Component component in node.ComponentList.ToArray())
                {
                    if (component is MonoBehaviour behaviour && behaviour.awoken && !behaviour.destroyed)
                    {
                        SendMessage(behaviour, "OnDestroy", null);
                    }
                }
            }
            foreach (GameObject node in tree)
            {
                foreach (Component component in node.ComponentList.ToArray())
                {
                    Unregister(component);
                }
                node.OnDestroyObject();
                GameObjects.Remove(node);
            }
            go.transform.LinkParent(null);
        }

        private static void CollectTree(GameObject go, List<GameObject> tree)
        {
            tree.Add(go);
            foreach (Transform child in go.transform)
            {
                CollectTree(child.gameObject, tree);
            }
        }

        private static void DestroyComponent(Component component)
        {
            if (component is Transform)
            {
                component.destroying = false;
                Debug.LogError("Can't destroy Transform component of '" + component.name + "'. If you want to destroy the game object, please call 'Destroy' on the game object instead. Destroying the transform component is not allowed.");
                return;
            }
            if (component is MonoBehaviour behaviour)
            {
                Disable(behaviour, true);
                if (behaviour.awoken)
                {
                    SendMessage(behaviour, "OnDestroy", null);
                }
            }
            component.gameObject.ComponentList.Remove(component);
            Unregister(component);
        }

        private static void Unregister(Component component)
        {
            component.OnDestroyObject();
            if (component is MonoBehaviour behaviour)
            {
                s_Behaviours.Remove(behaviour);
                s_PendingStart.Remove(behaviour);
                StopCoroutines(behaviour);
            }
        }
    }
}
