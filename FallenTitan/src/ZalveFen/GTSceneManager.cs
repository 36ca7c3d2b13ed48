using System;
using System.Collections;
using UnityEngine;

namespace ZalveFen
{
    /// <summary>
    /// Owns the current scene. A scene is made as a child of the manager's object, named after its
    /// class, and the one it replaces is destroyed with all its windows. Also names the render
    /// layers the game uses.
    /// </summary>
    public class GTSceneManager : MonoBehaviour
    {
        /// <summary>
        /// The layer numbers of the game's objects. A value is the layer index itself, so it can be
        /// given to GameObject.layer directly.
        /// </summary>
        public enum LAYER
        {
            DEFAULT = 0,
            GROUND = 8,
            PLAYER = 9,
            LOCAL_PLAYER = 10,
            NPC = 11,
            MONSTER = 12,
            Machine = 13,
            WALL = 14,
            OBSTACLES = 15,
            SUMMONING = 16,
            SCENE_EFF = 17,
            PET = 18,
            Mine = 26,
            FLYER = 20,
            DROP_ITEM = 21,
            VISIBLE_TRIGGER = 22,
            ROLE_COLLIDER = 23,
            MYUI = 24,
        }

        private static GTSceneManager s_Manager = null;
        private GTScene mCurrentScene = null;

        /// <summary>
        /// True from the start of a scene change until the new scene has loaded, so triggers
        /// touched meanwhile (jump points, crash points) do not start another one.
        /// </summary>
        public bool loadMoment = false;

        public static GTSceneManager GetManager()
        {
            return s_Manager;
        }

        public static int GetLayer(LAYER layer)
        {
            return (int)layer;
        }

        public static int GetLayerMask(LAYER layer)
        {
            return 1 << GetLayer(layer);
        }

        public static void SetLayerRecursively(GameObject obj, int layer)
        {
            if (obj == null)
            {
                return;
            }
            obj.layer = layer;
            foreach (Transform child in obj.transform)
            {
                SetLayerRecursively(child.gameObject, layer);
            }
        }

        protected virtual void Awake()
        {
            s_Manager = this;
        }

        public GTScene GetCurrentScene()
        {
            return mCurrentScene;
        }

        /// <summary>
        /// Leaves the current scene (from) and opens one of sceneType with the given intent. The
        /// new scene starts on the next frame; the old one is gone by then.
        /// </summary>
        public GTScene LoadAndGotoScene(Type sceneType, GTScene from, object intent)
        {
            if (mCurrentScene != null)
            {
                Destroy(mCurrentScene.gameObject);
            }
            GameObject obj = new GameObject(sceneType.Name);
            obj.transform.parent = transform;
            GTScene scene = obj.AddComponent(sceneType) as GTScene;
            scene.mIntent = intent;
            mCurrentScene = scene;
            return scene;
        }

        /// <summary>
        /// A scene change run as a coroutine: waits a frame so the caller's work ends first, changes
        /// the scene and holds loadMoment until the new scene reports it has loaded; then the scene
        /// is entered (EnterSceneFinished, which the windows and models that wait for the city or
        /// a copy to be up listen for).
        /// </summary>
        public IEnumerator LoadAndGotoSceneWithLoading(Type sceneType, GTScene from, object intent)
        {
            loadMoment = true;
            yield return null;
            GTScene scene = LoadAndGotoScene(sceneType, from, intent);
            while (scene != null && !scene.IsLoaded)
            {
                yield return null;
            }
            loadMoment = false;
            ClientEvent.singleton().sendEvent(EventId.EnterSceneFinished, new EventBase());
        }

        public IEnumerator LoadAndGoSceneWithLoading(Type sceneType, GTScene from, object intent)
        {
            return LoadAndGotoSceneWithLoading(sceneType, from, intent);
        }

        public IEnumerator LoadAndGoDungeonWithLoading(Type sceneType, GTScene from, object intent)
        {
            return LoadAndGotoSceneWithLoading(sceneType, from, intent);
        }
    }
}
