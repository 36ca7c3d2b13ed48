using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace ZalveFen
{
    /// <summary>
    /// Loads the game's assets. An asset of the downloaded package is the bundle file
    /// GetDataPath() + path + ".unity3d" (a plain text file there is read as it is); whatever the
    /// package does not hold comes from the engine's Resources, under the path without its
    /// extension. The results land in a holder, since the loads run as coroutines.
    /// </summary>
    public class GTResourceManager
    {
        public class ObjectHolder
        {
            public UnityEngine.Object obj;
        }

        public class GameObjectHolder
        {
            public GameObject obj;
        }

        /// <summary>
        /// Speed factor of every animation.
        /// </summary>
        public static float p_AnimSpeedUp = 1f;

        private static bool s_QueueLoading = false;

        /// <summary>
        /// The folder the game writes to: settings, the package list and the downloaded package.
        /// </summary>
        public static string GetSavePath()
        {
            return Application.persistentDataPath;
        }

        /// <summary>
        /// The folder of the downloaded package (the "res" folder the resource zip unpacks to),
        /// with a closing slash.
        /// </summary>
        public static string GetDataPath()
        {
            return GetSavePath() + "/res/";
        }

        public static bool existsFile(string path)
        {
            return File.Exists(path);
        }

        public static IEnumerator AssetBundleLoadAsync(ObjectHolder holder, string path, Type type)
        {
            return AssetBundleLoadAsync(holder, path, type, false, null);
        }

        public static IEnumerator AssetBundleLoadAsync(ObjectHolder holder, string path, Type type, bool cache)
        {
            return AssetBundleLoadAsync(holder, path, type, cache, null);
        }

        /// <summary>
        /// Loads the asset at path; the bundles named in depends are opened first and kept open
        /// while it loads. With cache the bundles stay open afterwards.
        /// </summary>
        public static IEnumerator AssetBundleLoadAsync(ObjectHolder holder, string path, Type type, bool cache, string[] depends)
        {
            List<AssetBundle> opened = new List<AssetBundle>();
            if (depends != null)
            {
                foreach (string depend in depends)
                {
                    string dependFile = GetDataPath() + depend + ".unity3d";
                    if (File.Exists(dependFile))
                    {
                        opened.Add(AssetBundle.CreateFromFile(dependFile));
                    }
                }
            }
            holder.obj = LoadAsset(path, type, cache);
            if (!cache)
            {
                foreach (AssetBundle bundle in opened)
                {
                    bundle.Unload(false);
                }
            }
            yield break;
        }

        public static IEnumerator CreateGameObjectAsyncFromAssetBundle(GameObjectHolder holder, string path, bool cache)
        {
            return CreateGameObjectAsyncFromAssetBundle(holder, path, cache, null);
        }

        public static IEnumerator CreateGameObjectAsyncFromAssetBundle(GameObjectHolder holder, string path, bool cache, string[] depends)
        {
            ObjectHolder prefab = new ObjectHolder();
            yield return AssetBundleLoadAsync(prefab, path, typeof(GameObject), cache, depends);
            holder.obj = Instantiate(prefab.obj);
        }

        public static IEnumerator ResourceLoadAsync(ObjectHolder holder, string path, Type type, bool cache, string[] depends, Action<UnityEngine.Object> onLoaded)
        {
            holder.obj = Resources.Load(StripExtension(path), type);
            if (onLoaded != null)
            {
                onLoaded(holder.obj);
            }
            yield break;
        }

        public static IEnumerator CreateGameObjectAsyncFromResource(GameObjectHolder holder, string path, bool cache)
        {
            holder.obj = Instantiate(Resources.Load(StripExtension(path), typeof(GameObject)));
            yield break;
        }

        /// <summary>
        /// The same as CreateGameObjectAsyncFromResource, but the loads made through here run one
        /// after the other, in the order asked.
        /// </summary>
        public static IEnumerator CreateGameObjectAsyncFromResource_queue(GameObjectHolder holder, string path, bool cache)
        {
            while (s_QueueLoading)
            {
                yield return null;
            }
            s_QueueLoading = true;
            try
            {
                holder.obj = Instantiate(Resources.Load(StripExtension(path), typeof(GameObject)));
            }
            finally
            {
                s_QueueLoading = false;
            }
        }

        private static UnityEngine.Object LoadAsset(string path, Type type, bool cache)
        {
            string file = GetDataPath() + path;
            if (File.Exists(file + ".unity3d"))
            {
                AssetBundle bundle = AssetBundle.CreateFromFile(file + ".unity3d");
                UnityEngine.Object asset = bundle.mainAsset;
                if (asset == null)
                {
                    asset = bundle.Load(Path.GetFileNameWithoutExtension(path), type);
                }
                if (!cache)
                {
                    bundle.Unload(false);
                }
                return asset;
            }
            if (type == typeof(TextAsset) && File.Exists(file))
            {
                TextAsset text = new TextAsset(File.ReadAllBytes(file));
                text.name = Path.GetFileNameWithoutExtension(path);
                return text;
            }
            return Resources.Load(StripExtension(path), type);
        }

        private static GameObject Instantiate(UnityEngine.Object prefab)
        {
            if (prefab == null)
            {
                return null;
            }
            return UnityEngine.Object.Instantiate(prefab) as GameObject;
        }

        private static string StripExtension(string path)
        {
            int dot = path.LastIndexOf('.');
            if (dot > path.LastIndexOf('/'))
            {
                return path.Substring(0, dot);
            }
            return path;
        }
    }
}
