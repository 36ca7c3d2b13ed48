// Stands in for the game engine's runtime API (UnityEngine): game objects, their components and the scene they live in.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        // Every object of the scene, in creation order; assets (loaded prefabs) are not in it.
        internal static readonly List<GameObject> all = new List<GameObject>();

        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfValue = true;
        internal bool placeholder;
        // The assembly of the scripts that the placeholder's prefab names: it holds no others of it.
        internal System.Reflection.Assembly namedScripts;
        internal bool asset;
        internal bool keptOnLoad;
        readonly Transform transformValue;
        string tagValue = "Untagged";

        public GameObject() : this("New Game Object") { }

        public GameObject(string name) : this(name, true) { }

        public GameObject(string name, params Type[] components) : this(name, true)
        {
            foreach (Type type in components) AddComponent(type);
        }

        internal GameObject(string name, bool refresh)
        {
            this.name = name;
            transformValue = new Transform();
            transformValue.gameObjectValue = this;
            components.Add(transformValue);
            all.Add(this);
        }

        internal static GameObject NewAsset(string name)
        {
            GameObject go = new GameObject(name, false);
            all.Remove(go);
            go.asset = true;
            go.placeholder = true;
            return go;
        }

        public Transform transform { get { return transformValue; } }
        public GameObject gameObject { get { return this; } }
        /// <summary>
        /// Any number is kept, where the engine accepts only layers 0 to 31.
        /// </summary>
        public int layer { get; set; }
        public bool isStatic { get; set; }
        /// <summary>
        /// Any string is kept, where the engine throws when the tag is not defined in its tag list.
        /// </summary>
        public string tag { get { return tagValue; } set { tagValue = value; } }
        public bool activeSelf { get { return activeSelfValue; } }
        public bool activeInHierarchy
        {
            get { return activeSelfValue && (transformValue.parent == null || transformValue.parent.gameObject.activeInHierarchy); }
        }
        public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

        // Whether its behaviours run: active, in the scene, not destroyed.
        internal bool Live { get { return !destroyed && activeInHierarchy && !transformValue.root.gameObject.asset; } }

        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
        public Camera camera { get { return GetComponent<Camera>(); } }
        public Animation animation { get { return GetComponent<Animation>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public Light light { get { return GetComponent<Light>(); } }

        public bool CompareTag(string tag) { return tagValue == tag; }

        public void SetActive(bool value)
        {
            if (activeSelfValue == value) return;
            activeSelfValue = value;
            RefreshTree();
        }

        public void SetActiveRecursively(bool state)
        {
            activeSelfValue = state;
            foreach (Transform child in transformValue.children.ToArray()) child.gameObject.SetActiveRecursively(state);
            RefreshTree();
        }

        // Brings every behaviour below here in step with its object's state (Awake, OnEnable, OnDisable).
        internal void RefreshTree()
        {
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour) ((MonoBehaviour)c).Refresh();
            foreach (Transform child in transformValue.children.ToArray()) child.gameObject.RefreshTree();
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type componentType)
        {
            Component c = (Component)Activator.CreateInstance(componentType, true);
            c.gameObjectValue = this;
            components.Add(c);
            if (c is MonoBehaviour) ((MonoBehaviour)c).Refresh();
            return c;
        }

        // The engine finds a script class by its name in the loaded assemblies; none found adds nothing.
        public Component AddComponent(string className)
        {
            foreach (System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(className);
                if (type != null && typeof(Component).IsAssignableFrom(type) && !type.IsAbstract) return AddComponent(type);
            }
            return null;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

        /// <summary>
        /// The engine gives null when no component matches. A placeholder here instead adds one of
        /// the asked type when that type is a concrete component outside namedScripts, apart from
        /// the UICamera case below.
        /// </summary>
        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
                if (type.IsInstanceOfType(c)) return c;
            // The widget kit's event camera sits on the object "Camera" only, as the interface prefabs hold it.
            if (placeholder && typeof(Component).IsAssignableFrom(type) && !type.IsAbstract && type.Assembly != namedScripts && (type.Name != "UICamera" || name == "Camera")) return AddComponent(type);
            return null;
        }

        public Component GetComponent(string type)
        {
            foreach (Component c in components)
                if (c.GetType().Name == type || c.GetType().FullName == type) return c;
            // A placeholder makes a component named by its class as it makes one asked for by type
            // (a class of the program's own load).
            if (placeholder)
                foreach (System.Reflection.Assembly assembly in System.Runtime.Loader.AssemblyLoadContext.GetLoadContext(typeof(GameObject).Assembly).Assemblies)
                {
                    Type named = assembly.GetType(type);
                    if (named != null) return GetComponent(named);
                }
            return null;
        }

        public T[] GetComponents<T>() { return Array.ConvertAll(GetComponents(typeof(T)), c => (T)(object)c); }

        public Component[] GetComponents(Type type) { return components.FindAll(type.IsInstanceOfType).ToArray(); }

        public T GetComponentInChildren<T>() { return (T)(object)GetComponentInChildren(typeof(T)); }

        /// <summary>
        /// The engine gives null when nothing is found. A placeholder here instead adds the
        /// component, putting cameras and UICamera on its child "Camera".
        /// </summary>
        public Component GetComponentInChildren(Type type)
        {
            Component found = FindInChildren(type);
            // A placeholder's camera sits on its child "Camera", as the interface prefabs hold it.
            if (found == null && placeholder && (typeof(Camera).IsAssignableFrom(type) || type.Name == "UICamera")) return transform.Find("Camera").gameObject.AddComponent(type);
            if (found == null && placeholder && typeof(Component).IsAssignableFrom(type) && !type.IsAbstract && type.Assembly != namedScripts) return AddComponent(type);
            return found;
        }

        Component FindInChildren(Type type)
        {
            if (!activeInHierarchy && !asset && !transform.root.gameObject.asset) return null;
            foreach (Component c in components)
                if (type.IsInstanceOfType(c)) return c;
            foreach (Transform child in transformValue.children)
            {
                Component found = child.gameObject.FindInChildren(type);
                if (found != null) return found;
            }
            return null;
        }

        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            return Array.ConvertAll(GetComponentsInChildren(typeof(T), includeInactive), c => (T)(object)c);
        }

        public Component[] GetComponentsInChildren(Type type, bool includeInactive)
        {
            List<Component> found = new List<Component>();
            CollectInChildren(type, includeInactive, found);
            return found.ToArray();
        }

        void CollectInChildren(Type type, bool includeInactive, List<Component> found)
        {
            if (!includeInactive && !activeSelfValue) return;
            foreach (Component c in components)
                if (type.IsInstanceOfType(c)) found.Add(c);
            foreach (Transform child in transformValue.children) child.gameObject.CollectInChildren(type, includeInactive, found);
        }

        public T GetComponentInParent<T>() { return (T)(object)GetComponentInParent(typeof(T)); }

        /// <summary>
        /// Every object up the chain is searched, active or not, where the engine's
        /// GetComponentInParent without includeInactive skips inactive objects.
        /// </summary>
        public Component GetComponentInParent(Type type)
        {
            for (Transform t = transformValue; t != null; t = t.parent)
                foreach (Component c in t.gameObject.components)
                    if (type.IsInstanceOfType(c)) return c;
            return null;
        }

        public T[] GetComponentsInParent<T>() { return GetComponentsInParent<T>(false); }

        public T[] GetComponentsInParent<T>(bool includeInactive)
        {
            List<T> found = new List<T>();
            for (Transform t = transformValue; t != null; t = t.parent)
                if (includeInactive || t.gameObject.activeInHierarchy)
                    foreach (Component c in t.gameObject.components)
                        if (c is T) found.Add((T)(object)c);
            return found.ToArray();
        }

        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            if (!Deliver(methodName, value) && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        public void SendMessageUpwards(string methodName) { SendMessageUpwards(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessageUpwards(string methodName, object value) { SendMessageUpwards(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessageUpwards(string methodName, SendMessageOptions options) { SendMessageUpwards(methodName, null, options); }

        public void SendMessageUpwards(string methodName, object value, SendMessageOptions options)
        {
            bool received = false;
            for (Transform t = transformValue; t != null; t = t.parent) received |= t.gameObject.Deliver(methodName, value);
            if (!received && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        public void BroadcastMessage(string methodName) { BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void BroadcastMessage(string methodName, object parameter) { BroadcastMessage(methodName, parameter, SendMessageOptions.RequireReceiver); }
        public void BroadcastMessage(string methodName, SendMessageOptions options) { BroadcastMessage(methodName, null, options); }

        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
        {
            if (!Broadcast(methodName, parameter) && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
        }

        bool Broadcast(string methodName, object parameter)
        {
            bool received = Deliver(methodName, parameter);
            foreach (Transform child in transformValue.children.ToArray())
                if (child.gameObject.activeSelf) received |= child.gameObject.Broadcast(methodName, parameter);
            return received;
        }

        // Messages reach every behaviour of an active object, enabled or not; inactive objects get none.
        bool Deliver(string methodName, object value)
        {
            bool received = false;
            if (!Live) return false;
            foreach (Component c in components.ToArray())
            {
                MonoBehaviour b = c as MonoBehaviour;
                if (b != null && !b.destroyed) received |= b.CallMessage(methodName, value, true);
            }
            return received;
        }

        public static GameObject Find(string name)
        {
            string[] parts = name.TrimStart('/').Split('/');
            bool fromRoot = name.StartsWith("/");
            // An object the path already reaches comes first; only then does a placeholder make it.
            foreach (bool make in new bool[] { false, true })
                foreach (GameObject go in all.ToArray())
                {
                    if (go.name != parts[0] || !go.activeInHierarchy || (fromRoot && go.transform.parent != null)) continue;
                    if (parts.Length == 1) return go;
                    Transform found = go.transform.Find(name.TrimStart('/').Substring(parts[0].Length + 1), make);
                    if (found != null && found.gameObject.activeInHierarchy) return found.gameObject;
                }
            return null;
        }

        public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (GameObject go in all)
                if (go.tagValue == tag && go.activeInHierarchy) return go;
            return null;
        }

        public static GameObject[] FindGameObjectsWithTag(string tag) { return all.FindAll(go => go.tagValue == tag && go.activeInHierarchy).ToArray(); }

        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            GameObject go = new GameObject(type.ToString());
            go.AddComponent<MeshFilter>();
            go.AddComponent<MeshRenderer>();
            // Every shape but Sphere gets a BoxCollider, where the engine gives Capsule and
            // Cylinder a CapsuleCollider and Plane and Quad a MeshCollider.
            go.AddComponent(type == PrimitiveType.Sphere ? typeof(SphereCollider) : typeof(BoxCollider));
            return go;
        }

        internal override void DestroyNow()
        {
            if (destroyed) return;
            foreach (Transform child in transformValue.children.ToArray()) child.gameObject.DestroyNow();
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour) ((MonoBehaviour)c).Shutdown();
            foreach (Component c in components) c.destroyed = true;
            destroyed = true;
            if (transformValue.parent != null) transformValue.parent.children.Remove(transformValue);
            all.Remove(this);
        }
    }

    public enum SendMessageOptions
    {
        RequireReceiver,
        DontRequireReceiver
    }

    public enum PrimitiveType
    {
        Sphere,
        Capsule,
        Cylinder,
        Cube,
        Plane,
        Quad
    }
}
