using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace ZalveFen
{
    /// <summary>
    /// Loads the game's assets. An asset of the downloaded package is the bundle file
    /// GetDataPath() + path + ".unity3d"; whatever the package does not hold comes from the
    /// engine's Resources, under the path without its extension. The results land in a holder,
    /// since the loads run as coroutines.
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
                    BundleHolder dependBundle = new BundleHolder();
                    yield return OpenBundle(dependBundle, depend);
                    if (dependBundle.bundle != null)
                    {
                        opened.Add(dependBundle.bundle);
                    }
                }
            }
            BundleHolder main = new BundleHolder();
            yield return OpenBundle(main, path);
            if (main.bundle != null)
            {
                opened.Add(main.bundle);
                holder.obj = main.bundle.mainAsset;
                if (holder.obj == null)
                {
                    holder.obj = main.bundle.Load(Path.GetFileNameWithoutExtension(path), type);
                }
            }
            else
            {
                holder.obj = Resources.Load(StripExtension(path), type);
            }
            if (!cache)
            {
                foreach (AssetBundle bundle in opened)
                {
                    bundle.Unload(false);
                }
            }
        }

        private class BundleHolder
        {
            public AssetBundle bundle;
        }

        /// <summary>
        /// Opens the package's bundle of the asset at path; none when the package does not hold it.
        /// </summary>
        private static IEnumerator OpenBundle(BundleHolder holder, string path)
        {
            string file = GetDataPath() + path + ".unity3d";
            if (!File.Exists(file))
            {
                yield break;
            }
            WWW www = new WWW("file://" + file);
            yield return www;
            if (www.error == null)
            {
                holder.bundle = www.assetBundle;
            }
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
            // An asynchronous load ends on a later frame, never within the frame that asked for it.
            yield return null;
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
