// Stand-in for the Unity engine: Object, GameObject, Component, Transform and MonoBehaviour,
// with only the members the game's scripts call. Written for this project from how the scripts
// use them; it is not Unity's code.
using System.Collections.Generic;
using System.Linq;
using N = System.Numerics;

namespace UnityEngine
{
    /// <summary>
    /// Models the scene graph: each GameObject owns its components, starting with its Transform,
    /// and transforms chain into parent and child lists from which world position and rotation are
    /// worked out. Destroy, Instantiate and waking a newly activated or newly added MonoBehaviour
    /// are handed to Host.
    /// </summary>
    public class Object
    {
        internal bool destroyed;
        string ownName;

        public virtual string name { get => ownName; set => ownName = value; }

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b) => Alive(a) ? ReferenceEquals(a, b) : !Alive(b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => Alive(o);
        static bool Alive(Object o) => !ReferenceEquals(o, null) && !o.destroyed;

        public static void Destroy(Object obj) => Destroy(obj, 0);

        public static void Destroy(Object obj, float t)
        {
            if (Alive(obj)) Host.DestroyLater(obj, Time.now + t);
        }

        /// <summary>
        /// Only a GameObject can be cloned in this stub: any other original throws
        /// InvalidCastException at the cast, whereas Unity's Instantiate also copies a lone
        /// component or other asset.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object => (T)(Object)Host.Clone((GameObject)(Object)original, null);

        public static T Instantiate<T>(T original, Transform parent) where T : Object =>
            (T)(Object)Host.Clone((GameObject)(Object)original, parent);
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;
        internal bool inScene;

        public string tag = "Untagged";
        public int layer;
        public Transform transform { get; }

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool addToScene)
        {
            this.name = name;
            transform = new Transform { go = this };
            components.Add(transform);
            if (addToScene) Host.AddRoot(this);
        }

        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        internal bool Live => !destroyed && activeInHierarchy && transform.Root.gameObject.inScene;

        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            if (value) Host.Wake(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { go = this };
            components.Add(c);
            if (c is MonoBehaviour b && Live) Host.Wake(b);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>The first active object with that name in the scene.</summary>
        public static GameObject Find(string name) =>
            Host.InScene<Transform>().Select(t => t.gameObject).FirstOrDefault(g => g.name == name);
    }

    public class Component : Object
    {
        internal GameObject go;

        public GameObject gameObject => go;
        public Transform transform => go.transform;
        public override string name { get => go.name; set => go.name = value; }
        /// <summary>
        /// Read-only in this stub, whereas Unity's Component.tag can also be set, which sets the
        /// tag of the GameObject.
        /// </summary>
        public string tag => go.tag;

        public T GetComponent<T>() => go.GetComponent<T>();

        /// <summary>Itself first, then its descendants depth-first, active objects only.</summary>
        public T[] GetComponentsInChildren<T>()
        {
            var found = new List<T>();
            void Walk(Transform t)
            {
                if (!t.gameObject.activeInHierarchy) return;
                found.AddRange(t.gameObject.components.OfType<T>());
                foreach (var child in t.children) Walk(child);
            }
            Walk(transform);
            return found.ToArray();
        }

        /// <summary>A copy for a clone of its GameObject; components with state of their own override it.</summary>
        internal virtual Component CloneFor(GameObject owner)
        {
            var copy = (Component)MemberwiseClone();
            copy.go = owner;
            return copy;
        }
    }

    public class Transform : Component
    {
        internal Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        internal N.Vector3 local;
        internal N.Quaternion localRotation = N.Quaternion.Identity;

        internal Transform() { }

        internal Transform Root => parentTransform == null ? this : parentTransform.Root;

        /// <summary>Setting it keeps the world position, as in Unity.</summary>
        public Transform parent
        {
            get => parentTransform;
            set
            {
                var world = position;
                var worldRotation = rotation;
                if (parentTransform != null) parentTransform.children.Remove(this);
                else Host.RemoveRoot(go);
                parentTransform = value;
                if (value != null) value.children.Add(this);
                else Host.AddRoot(go);
                position = world;
                rotation = worldRotation;
                Host.Wake(go);
            }
        }

        public Vector3 localPosition { get => local; set => local = value; }

        public Vector3 position
        {
            get => parentTransform == null ? local : parentTransform.position + (Vector3)N.Vector3.Transform(local, parentTransform.rotation);
            set => local = parentTransform == null ? value : N.Vector3.Transform(value - parentTransform.position, N.Quaternion.Inverse(parentTransform.rotation));
        }

        internal N.Quaternion rotation
        {
            get => parentTransform == null ? localRotation : N.Quaternion.Concatenate(localRotation, parentTransform.rotation);
            set => localRotation = parentTransform == null ? value : N.Quaternion.Concatenate(value, N.Quaternion.Inverse(parentTransform.rotation));
        }

        /// <summary>A direct child by name, inactive ones too.</summary>
        public Transform Find(string n) => children.FirstOrDefault(c => c.name == n);

        /// <summary>Turns the forward (+z) axis toward the target, keeping world up as up.</summary>
        public void LookAt(Transform target)
        {
            N.Vector3 forward = target.position - position;
            if (forward.LengthSquared() < 1e-12f) return;
            forward = N.Vector3.Normalize(forward);
            var right = N.Vector3.Cross(N.Vector3.UnitY, forward);
            right = right.LengthSquared() < 1e-12f ? N.Vector3.UnitX : N.Vector3.Normalize(right);
            var up = N.Vector3.Cross(forward, right);
            var m = new N.Matrix4x4(right.X, right.Y, right.Z, 0, up.X, up.Y, up.Z, 0, forward.X, forward.Y, forward.Z, 0, 0, 0, 0, 1);
            rotation = N.Quaternion.Normalize(N.Quaternion.CreateFromRotationMatrix(m));
        }

        /// <summary>Moves along its own axes.</summary>
        public void Translate(float x, float y, float z) =>
            position = position + (Vector3)N.Vector3.Transform(new N.Vector3(x, y, z), rotation);
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;

        /// <summary>
        /// Returns nothing in this stub, whereas Unity's StartCoroutine gives back a Coroutine.
        /// </summary>
        public void StartCoroutine(string methodName) => Host.StartCoroutine(this, methodName);

        internal override Component CloneFor(GameObject owner)
        {
            var copy = (MonoBehaviour)base.CloneFor(owner);
            copy.awoken = copy.started = false;
            return copy;
        }
    }
}
