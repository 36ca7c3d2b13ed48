// Stands in for the game engine's runtime API (UnityEngine): assets read from the data folder, blank placeholders for missing art.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    // Files under <data folder>/Resources are read; an asset the data folder does not hold is a
    // blank placeholder.
    public static class Resources
    {
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();
        static readonly string[] textExtensions = { ".txt", ".bytes", ".xml", ".json", ".csv", ".html", ".htm", ".yaml" };
        static readonly string[] imageExtensions = { ".png", ".jpg", ".jpeg" };

        public static Object Load(string path) { return Load(path, typeof(Object)); }

        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

        public static Object Load(string path, Type systemTypeInstance)
        {
            string key = path + "|" + systemTypeInstance.FullName;
            Object asset;
            if (loaded.TryGetValue(key, out asset) && asset) return asset;
            asset = LoadFile(path, systemTypeInstance) ?? Placeholder(path, systemTypeInstance);
            if (asset != null) loaded[key] = asset;
            return asset;
        }

        static Object LoadFile(string path, Type type)
        {
            string folder = Path.Combine(FrameLoop.DataFolder, "Resources");
            // The game's own Resources, built into the player (beside the program), come after the data folder's.
            foreach (string root in new[] { folder, Path.Combine(AppContext.BaseDirectory, "Resources") })
                foreach (string extension in textExtensions)
                {
                    string file = Path.Combine(root, path + extension);
                    if (File.Exists(file) && type.IsAssignableFrom(typeof(TextAsset))) return new TextAsset(File.ReadAllBytes(file)) { name = Path.GetFileName(path) };
                }
            foreach (string extension in imageExtensions)
            {
                string file = Path.Combine(folder, path + extension);
                if (File.Exists(file) && type.IsAssignableFrom(typeof(Texture2D)))
                {
                    Texture2D texture = new Texture2D(2, 2) { name = Path.GetFileName(path) };
                    texture.LoadImage(File.ReadAllBytes(file));
                    return texture;
                }
            }
            return null;
        }

        // A blank asset of the asked type; game objects (and components, which live on one) are
        // placeholders whose Find and GetComponent make what they are asked for.
        static Object Placeholder(string path, Type type)
        {
            string name = Path.GetFileName(path);
            if (type == typeof(Object) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                Object prefab;
                if (!loaded.TryGetValue(path, out prefab) || !prefab)
                {
                    loaded[path] = prefab = GameObject.NewAsset(name);
                    // The scripts a prefab holds: "<path>.prefab" names one class a line, on the root or,
                    // after "child/path: ", on that child, followed by the script's field=value pairs (public or serialized fields, as the editor keeps them).
                    foreach (string root in new[] { Path.Combine(FrameLoop.DataFolder, "Resources"), Path.Combine(AppContext.BaseDirectory, "Resources") })
                        if (File.Exists(Path.Combine(root, path + ".prefab")))
                            foreach (string script in File.ReadAllLines(Path.Combine(root, path + ".prefab")))
                            {
                                string line = script.Trim();
                                GameObject holder = (GameObject)prefab;
                                int colon = line.IndexOf(": ", StringComparison.Ordinal);
                                if (colon >= 0)
                                {
                                    holder = holder.transform.Find(line.Substring(0, colon)).gameObject;
                                    line = line.Substring(colon + 2).Trim();
                                }
                                // "inactive": the object is switched off in the prefab.
                                if (line == "inactive") { holder.SetActive(false); continue; }
                                string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                                // "child/path: Transform", after the lines below that path: the object holds just the children named
                                // so far (e.g. a table's item template) and makes nothing on demand, so a script asking for another
                                // child finds none, as in a real prefab.
                                if (words.Length == 1 && words[0] == "Transform") { holder.placeholder = false; continue; }
                                Component added = words.Length > 0 ? holder.AddComponent(words[0]) : null;
                                if (added == null) continue;
                                // The editor keeps a script's curve field as a curve, never null: a blank one (missing art) unless set.
                                foreach (System.Reflection.FieldInfo curve in added.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
                                    if (curve.FieldType == typeof(AnimationCurve) && curve.GetValue(added) == null) curve.SetValue(added, new AnimationCurve());
                                // A widget-kit part (e.g. a button's UIButtonMessage) leaves the others of its kit made on demand.
                                if (added.GetType().Assembly.GetName().Name != "NGUI")
                                    holder.namedScripts = ((GameObject)prefab).namedScripts = added.GetType().Assembly;
                                for (int i = 1; i < words.Length; i++)
                                {
                                    string[] pair = words[i].Split('=');
                                    // A value goes on up to the next field=value (a path may hold spaces).
                                    while (i + 1 < words.Length && !words[i + 1].Contains("=")) pair[1] += " " + words[++i];
                                    System.Reflection.FieldInfo field = added.GetType().GetField(pair[0], System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
                                    // An object field (an object or one of its components) names the object by its path from the
                                    // prefab's root ("/" for the root), or from the script's own object after "./".
                                    Func<string, Transform> find = at => at.StartsWith("./") ? holder.transform.Find(at.Substring(2)) : ((GameObject)prefab).transform.Find(at);
                                    // An array of objects names them by their paths, separated by commas.
                                    if (field.FieldType == typeof(GameObject[]))
                                    {
                                        field.SetValue(added, Array.ConvertAll(pair[1].Split(','), each => find(each.Trim()).gameObject));
                                        continue;
                                    }
                                    Transform named = typeof(Object).IsAssignableFrom(field.FieldType) ? find(pair[1]) : null;
                                    field.SetValue(added, named != null ? (field.FieldType == typeof(GameObject) ? named.gameObject : (object)named.GetComponent(field.FieldType))
                                        : field.FieldType.IsEnum ? Enum.Parse(field.FieldType, pair[1]) : Convert.ChangeType(pair[1], field.FieldType, System.Globalization.CultureInfo.InvariantCulture));
                                }
                            }
                }
                return type == typeof(Object) || type == typeof(GameObject) ? prefab : ((GameObject)prefab).GetComponent(type);
            }
            if (type == typeof(TextAsset) || type.IsAbstract) return null;
            if (type == typeof(Texture) || type == typeof(Texture2D)) return new Texture2D(2, 2) { name = name };
            if (type == typeof(Material)) return new Material((Shader)null) { name = name };
            if (typeof(Object).IsAssignableFrom(type))
            {
                Object blank = (Object)Activator.CreateInstance(type, true);
                blank.name = name;
                return blank;
            }
            return null;
        }

        public static Object[] FindObjectsOfTypeAll(Type type)
        {
            List<Object> found = new List<Object>();
            foreach (GameObject go in GameObject.all.ToArray())
            {
                if (type.IsInstanceOfType(go)) found.Add(go);
                foreach (Component c in go.components)
                    if (type.IsInstanceOfType(c)) found.Add(c);
            }
            foreach (Object asset in loaded.Values)
                if (asset && type.IsInstanceOfType(asset) && !found.Contains(asset)) found.Add(asset);
            return found.ToArray();
        }

        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }

        public static void UnloadAsset(Object assetToUnload) { }
    }

    public class TextAsset : Object
    {
        readonly byte[] data;

        public TextAsset() : this(new byte[0]) { }

        internal TextAsset(byte[] data) { this.data = data; }

        public byte[] bytes { get { return data; } }

        public string text { get { return WWW.DecodeText(data); } }

        public override string ToString() { return text; }
    }

    public enum FontStyle
    {
        Normal,
        Bold,
        Italic,
        BoldAndItalic
    }

    public sealed class Font : Object
    {
        public Material material { get; set; }
        public bool dynamic { get { return true; } }
    }
}
