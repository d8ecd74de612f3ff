// Stand-in for the Unity engine: the host side that the editor and player do in Unity. It holds
// the scene, runs frames (input, trigger physics, Start/Update, coroutines, destroys), sends
// messages by reflection, clones prefabs, and runs the console player. Used by play/ and the
// tests only. Written for this project; it is not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Host
    {
        class Routine
        {
            internal MonoBehaviour owner;
            internal IEnumerator steps;
            internal double resumeAt;
            internal long frame;
        }

        static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
        static readonly List<(Object target, double due)> destroys = new List<(Object, double)>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        static long frame;

        /// <summary>Registers an asset for Resources.Load; a GameObject leaves the scene and only its clones live.</summary>
        public static void Register(string path, Object asset)
        {
            if (asset is GameObject prefab) RemoveRoot(prefab);
            assets[path] = asset;
        }

        /// <summary>Clears the scene, time, input and assets. PlayerPrefs are read again from the file at next use.</summary>
        public static void Reset()
        {
            foreach (var root in roots.ToArray()) DestroyNow(root);
            assets.Clear();
            destroys.Clear();
            routines.Clear();
            Time.Reset();
            Input.keys.Clear();
            Input.nextKeys.Clear();
            Input.click = Input.nextClick = false;
            Physics.Reset();
            PlayerPrefs.Forget();
            Application.quitting = false;
        }

        /// <summary>Every component of type T on the scene's active objects, in hierarchy order.</summary>
        internal static T[] InScene<T>() => roots.ToArray().SelectMany(r => r.transform.GetComponentsInChildren<T>()).ToArray();

        internal static void AddRoot(GameObject go)
        {
            go.inScene = true;
            roots.Add(go);
        }

        internal static void RemoveRoot(GameObject go)
        {
            go.inScene = false;
            roots.Remove(go);
        }

        /// <summary>One frame: input, trigger physics, Start/Update, coroutines whose wait is over, destroys that are due.</summary>
        public static void Frame()
        {
            frame++;
            Time.Step();
            Input.BeginFrame();
            Physics.Step();
            var behaviours = InScene<MonoBehaviour>();
            foreach (var b in behaviours.Where(b => !b.started && b.gameObject.Live && !b.destroyed))
            {
                b.started = true;
                Send(b, "Start");
            }
            // Only Start and Update are sent each frame; this stub has no FixedUpdate or
            // LateUpdate step, whereas Unity also calls those on behaviours that define them.
            foreach (var b in behaviours.Where(b => b.started && b.gameObject.Live && !b.destroyed))
                Send(b, "Update");
            foreach (var r in routines.ToArray())
            {
                if (r.owner.destroyed || !r.owner.gameObject.Live) routines.Remove(r);
                else if (r.frame < frame && Time.now >= r.resumeAt - 1e-6 && !Advance(r)) routines.Remove(r);
            }
            foreach (var d in destroys.Where(d => d.due <= Time.now + 1e-6).ToArray())
            {
                destroys.Remove(d);
                DestroyNow(d.target);
            }
        }

        internal static void DestroyLater(Object target, double due) => destroys.Add((target, due));

        static void DestroyNow(Object target)
        {
            if (target.destroyed) return;
            if (target is Component c)
            {
                // Destroying a Transform is silently ignored in this stub, while Unity refuses it
                // and logs an error to the console.
                if (c is Transform) return;
                // The component is only marked and unlisted; no OnDestroy message is sent, unlike
                // Unity, which calls OnDestroy on a destroyed behaviour that has awoken.
                c.destroyed = true;
                c.gameObject.components.Remove(c);
                return;
            }
            var go = (GameObject)target;
            foreach (var child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
            // No OnDisable or OnDestroy is sent to the object's behaviours here, while Unity calls
            // them when an active object is destroyed.
            foreach (var k in go.components) k.destroyed = true;
            if (go.transform.parentTransform != null) go.transform.parentTransform.children.Remove(go.transform);
            else RemoveRoot(go);
            go.destroyed = true;
        }

        /// <summary>Awake on every behaviour of a live object's active subtree that has not had it.</summary>
        internal static void Wake(GameObject go)
        {
            if (!go.Live) return;
            foreach (var b in go.transform.GetComponentsInChildren<MonoBehaviour>()) Wake(b);
        }

        internal static void Wake(MonoBehaviour b)
        {
            if (b.awoken) return;
            b.awoken = true;
            Send(b, "Awake");
        }

        static MethodInfo Message(Type type, string name)
        {
            if (!messages.TryGetValue((type, name), out var method))
            {
                const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
                for (var t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType) method = t.GetMethod(name, flags);
                messages[(type, name)] = method;
            }
            return method;
        }

        /// <summary>Calls the most derived method of that name, private ones too; an exception is printed.</summary>
        static object Send(MonoBehaviour b, string name, params object[] args)
        {
            var method = Message(b.GetType(), name);
            try
            {
                return method?.Invoke(b, method.GetParameters().Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                LogException(e.InnerException);
                return null;
            }
        }

        internal static void SendToAll(GameObject go, string name, object arg)
        {
            foreach (var b in go.components.OfType<MonoBehaviour>().ToArray()) Send(b, name, arg);
        }

        /// <summary>As Unity's console shows an exception: its type and message, then where it was thrown.</summary>
        static void LogException(Exception e)
        {
            var where = e.StackTrace?.Split('\n')[0].Trim();
            // Only the first line of the stack trace is printed, while Unity's console keeps the
            // whole trace.
            Console.WriteLine($"{e.GetType().Name}: {e.Message}{(where == null ? "" : "\n  " + where)}");
        }

        internal static void StartCoroutine(MonoBehaviour owner, string name)
        {
            if (Send(owner, name) is IEnumerator steps)
            {
                var r = new Routine { owner = owner, steps = steps };
                if (Advance(r)) routines.Add(r);
            }
            else Console.WriteLine($"Coroutine '{name}' couldn't be started!");
        }

        /// <summary>Runs a coroutine to its next yield; false once it has ended.</summary>
        static bool Advance(Routine r)
        {
            try
            {
                if (!r.steps.MoveNext()) return false;
            }
            catch (Exception e)
            {
                LogException(e);
                return false;
            }
            r.frame = frame;
            // Only WaitForSeconds delays the resume; any other yielded value, a nested IEnumerator
            // included, resumes on the next frame, whereas Unity waits for a yielded coroutine to
            // finish.
            r.resumeAt = Time.now + (r.steps.Current is WaitForSeconds wait ? wait.seconds : 0);
            return true;
        }

        /// <summary>
        /// Clones a GameObject with its children and components (fields copied, references inside the
        /// clone pointed at the clone), puts it in the scene and wakes it.
        /// </summary>
        internal static GameObject Clone(GameObject original, Transform parent)
        {
            var map = new Dictionary<Object, Object>();
            var copies = new List<Component>();
            GameObject Copy(GameObject o)
            {
                var c = new GameObject(o.name, false) { tag = o.tag, layer = o.layer };
                c.SetActive(o.activeSelf);
                c.transform.local = o.transform.local;
                c.transform.localRotation = o.transform.localRotation;
                map[o] = c;
                map[o.transform] = c.transform;
                foreach (var k in o.components.Skip(1))
                {
                    var copy = k.CloneFor(c);
                    c.components.Add(copy);
                    copies.Add(copy);
                    map[k] = copy;
                }
                foreach (var child in o.transform.children)
                {
                    var cc = Copy(child.gameObject);
                    cc.transform.parentTransform = c.transform;
                    c.transform.children.Add(cc.transform);
                }
                return c;
            }
            var clone = Copy(original);
            if (parent == null)
            {
                AddRoot(clone);
                clone.transform.local = original.transform.position;
                clone.transform.localRotation = original.transform.rotation;
            }
            else
            {
                clone.transform.parentTransform = parent;
                parent.children.Add(clone.transform);
            }
            foreach (var k in copies)
                for (var t = k.GetType(); t != typeof(Component); t = t.BaseType)
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (f.GetValue(k) is Object v && map.TryGetValue(v, out var inClone)) f.SetValue(k, inClone);
            Wake(clone);
            return clone;
        }

        /// <summary>
        /// The console player: a first frame, then one command a line until the input ends or the game
        /// quits. An exception from the game is printed as Unity's console does.
        /// </summary>
        public static void Run(TextReader input)
        {
            Frame();
            string line;
            while (!Application.quitting && (line = input.ReadLine()) != null)
            {
                var words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0) continue;
                try
                {
                    Console.Write(Command(words));
                }
                catch (Exception e)
                {
                    LogException(e);
                }
            }
        }

        const string usage = "commands: wait S | click X Y | key K | press PATH | slide PATH V | show [PATH]\n";

        /// <summary>Carries out one command; returns what it has to say when it cannot.</summary>
        static string Command(string[] words)
        {
            var numbers = words.Skip(1).Select(w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out var f) ? f : float.NaN).ToArray();
            switch (words[0])
            {
                case "wait" when numbers.Length == 1 && numbers[0] >= 0:
                    for (int n = (int)Math.Round(numbers[0] / Time.step); n > 0 && !Application.quitting; n--) Frame();
                    return "";
                case "click" when numbers.Length == 2 && !float.IsNaN(numbers[0] + numbers[1]):
                    Input.nextClick = true;
                    Input.mousePosition = new Vector3(numbers[0], numbers[1], 0);
                    break;
                case "key" when words.Length == 2:
                    if (!Enum.TryParse(words[1], out KeyCode key)) return "no such key: " + words[1] + "\n";
                    Input.nextKeys.Add(key);
                    break;
                case "press" when words.Length == 2:
                    var pressed = Find(words[1]);
                    if (pressed == null || !pressed.activeInHierarchy) return "not shown: " + words[1] + "\n";
                    if (pressed.GetComponent<Button>() is Button button) button.onClick.Invoke();
                    else if (pressed.GetComponent<Toggle>() is Toggle toggle) toggle.isOn = !toggle.isOn;
                    break;
                case "slide" when words.Length == 3 && !float.IsNaN(numbers[1]):
                    var slider = Find(words[1])?.GetComponent<Slider>();
                    if (slider == null) return "no slider at " + words[1] + "\n";
                    slider.value = numbers[1];
                    break;
                case "show" when words.Length <= 2:
                    var from = words.Length == 2 ? Find(words[1]) : null;
                    if (words.Length == 2 && from == null) return "nothing at " + words[1] + "\n";
                    foreach (var root in from == null ? roots.ToArray() : new[] { from }) Show(root.transform, 0);
                    return "";
                default:
                    return usage;
            }
            Frame();
            return "";
        }

        /// <summary>A hierarchy path such as Canvas/开始Button: a scene root, then children by name, inactive ones too.</summary>
        public static GameObject Find(string path)
        {
            var names = path.Split('/');
            var t = roots.FirstOrDefault(r => r.name == names[0])?.transform;
            foreach (var n in names.Skip(1)) t = t?.Find(n);
            return t?.gameObject;
        }

        static void Show(Transform t, int depth)
        {
            var go = t.gameObject;
            if (!go.activeInHierarchy) return;
            var shown = new List<string> { new string(' ', depth * 2) + go.name, t.position.ToString() };
            foreach (var k in go.components)
                shown.Add(k switch
                {
                    Text text => $"\"{text.text}\"",
                    Toggle toggle => toggle.isOn ? "on" : "off",
                    Slider slider => "value " + slider.value.ToString(CultureInfo.InvariantCulture),
                    AudioSource audio => $"volume {audio.volume.ToString(CultureInfo.InvariantCulture)} {(audio.isPlaying ? "playing" : "stopped")}",
                    LineRenderer line => $"line {line.start} to {line.end}",
                    _ => null,
                });
            Console.WriteLine(string.Join(" ", shown.Where(s => s != null)));
            foreach (var child in t.children.ToArray()) Show(child, depth + 1);
        }
    }
}
