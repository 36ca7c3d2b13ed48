/*
 * Opens, tracks and closes NGUI-based UI windows. Prefabs are created either asynchronously
 * through GTResourceManager or synchronously from Resources, and LoadWindow then adds the
 * requested GTWindow component, puts the window under a scene, rescales it, swaps button and font
 * settings and sets up its UI camera. Windows opened through OpenWindow and the dialog helpers are
 * registered by GameObject name in the static type_list, which the lookup, conflict-closing and
 * bulk-close methods scan; CloseWindow unregisters a window, runs the shared close callback and
 * destroys it. Sub-window names opened in the main scene go into m_wind, which drives the
 * UIMaskControl event. All state is static and shared, and mOpeningWindow lets only one OpenWindow
 * load run at a time.
 */
namespace ZalveFen
{
    using FallenTitan.FTUIBuild;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using UnityEngine;

    public class GTWindowManager
    {
        /// <summary>
        /// Depth given to every window's UI camera in LoadWindow. Because all windows get the same
        /// value, it does not order one window's camera against another's.
        /// </summary>
        public static readonly int UI_CAMERA_DEPTH_BASE = 100;
        /// <summary>
        /// Single shared callback that CloseWindow runs on each close, after the window leaves
        /// type_list and before it is destroyed; SetCloseDelegate replaces it rather than adding to
        /// it.
        /// </summary>
        private static CloseWindowCallback closeCallBack;
        /// <summary>
        /// Window held for CloseFirstForwardWindow, which destroys it without running
        /// closeCallBack.
        /// </summary>
        private static GTWindow hideWin;
        private static string mFontName;
        /// <summary>
        /// Font loaded by SetFontName and given as the dynamic font to labels whose font style is
        /// not Normal; null until SetFontName runs, or when that load fails.
        /// </summary>
        private static Font mFont;
        private static List<FallenTitan.FTUIBuild.Prefab> mUIPrefabs;
        private static Dictionary<string, FallenTitan.FTUIBuild.Prefab> mUIPrefabsDic;
        private static Dictionary<string, AssetBundle> mUIDependAssets;
        /// <summary>
        /// Set by OpenWindow while a load is running. OpenWindowAsync clears it on success and on
        /// failure, and RemoveWinAndResource clears it on every window destroy, so closing any
        /// window while a load is pending lets another OpenWindow start.
        /// </summary>
        private static bool mOpeningWindow = false;
        /// <summary>
        /// Registry of open windows, matched by GameObject name (the prefab path with '/' replaced
        /// by '_'). Entries can be destroyed objects, which Unity compares equal to null, so the
        /// scanning methods skip or prune null entries rather than assume each entry is live.
        /// </summary>
        private static List<GTWindow> type_list = new List<GTWindow>();
        /// <summary>
        /// ToString text of fonts that LoadWindow has already adjusted. Font assets are shared
        /// between windows, so this list stops a font from being swapped and rescaled again each
        /// time another window that uses it is loaded.
        /// </summary>
        public static List<string> m_ScaleFont = new List<string>();
        /// <summary>
        /// Names of SubWindow-layer windows opened into the main scene outside battle; a non-empty
        /// list means UIMaskControl true has been sent and not yet undone.
        /// </summary>
        private static List<string> m_wind = new List<string>();

        /// <summary>
        /// Turns an instantiated prefab into a window: adds winType as a component, stores layer,
        /// scene and stopBackLayerEvent on it, then adapts the hierarchy. The window is returned
        /// disabled, so callers must enable it, and it is not added to type_list here. winType must
        /// derive from GTWindow, because the as-cast yields null otherwise and the next line
        /// throws.
        /// </summary>
        private static GTWindow LoadWindow(GameObject ui, GTScene scene, GTWindow.WindowLayer layer, Type winType, bool stopBackLayerEvent)
        {
            GTWindow component = ui.AddComponent(winType) as GTWindow;
            component.winLayer = layer;
            component.scene = scene;
            component.stopBackLayerEvent = stopBackLayerEvent;
            // Placeholder name; OpenWindowAsync and the dialog helpers overwrite it with the
            // path-based key that type_list lookups compare against.
            ui.name = "ui";
            // Without a scene the window stays at the hierarchy root and is not added to any
            // scene's window set.
            if (scene != null)
            {
                ui.transform.parent = scene.transform;
                scene.AddWindow(component);
            }
            UIRoot root = ui.GetComponent<UIRoot>();
            if (root != null)
            {
                // The scale makes activeHeight UI pixels span 2 world units, which matches the
                // orthographic size of 1 that is set on the camera below when screenScale is 1.
                // Example: activeHeight 640 gives 2/640 = 0.003125, so a 640-pixel-tall layout
                // fills the camera's 2-unit view height. A zero or negative activeHeight leaves
                // the scale as it is.
                float activeHeight = root.activeHeight;
                if (activeHeight > 0f)
                {
                    float scale = 2f / activeHeight;
                    Vector3 localScale = ui.transform.localScale;
                    // The scale is rewritten only when some axis differs from the target by more
                    // than float.Epsilon.
                    if ((!(Mathf.Abs(localScale.x - scale) <= float.Epsilon) || !(Mathf.Abs(localScale.y - scale) <= float.Epsilon)) || !(Mathf.Abs(localScale.z - scale) <= float.Epsilon))
                    {
                        ui.transform.localScale = new Vector3(scale, scale, scale);
                    }
                }
            }
            // Each UIImageButton is replaced by a GTUIImageButton that carries the same target and
            // the normal, hover and pressed sprites. Inactive children are included, so hidden
            // buttons are converted too; the old component is removed by Unity's deferred Destroy
            // at the end of the frame.
            UIImageButton[] buttonArray = ui.GetComponentsInChildren<UIImageButton>(true);
            if (buttonArray != null)
            {
                foreach (UIImageButton button in buttonArray)
                {
                    GTUIImageButton imageButton = button.gameObject.AddComponent<GTUIImageButton>();
                    imageButton.target = button.target;
                    imageButton.normalSprite = button.normalSprite;
                    imageButton.hoverSprite = button.hoverSprite;
                    imageButton.pressedSprite = button.pressedSprite;
                    UnityEngine.Object.Destroy(button);
                }
            }
            UILabel[] labelArray = ui.GetComponentsInChildren<UILabel>(true);
            if (labelArray != null)
            {
                foreach (UILabel label in labelArray)
                {
                    // Each font is handled once for the whole program. The first window that uses
                    // it gives it mFont (only when its style is not Normal) and, when screenScale
                    // exceeds 1, multiplies its size with truncation. Example: size 21 with
                    // screenScale 1.5 gives (int)31.5 = 31; without the m_ScaleFont check, a later
                    // window would scale it again to 46.
                    if ((label.font != null) && !m_ScaleFont.Contains(label.font.ToString()))
                    {
                        if ((label.font != null) && (label.font.dynamicFontStyle != FontStyle.Normal))
                        {
                            label.font.dynamicFont = mFont;
                        }
                        if (FTSceneManager.screenScale > 1f)
                        {
                            label.font.dynamicFontSize = (int)(label.font.dynamicFontSize * FTSceneManager.screenScale);
                        }
                        m_ScaleFont.Add(label.font.ToString());
                    }
                }
            }
            // The camera is found through its UICamera component. It is limited to the MYUI layer,
            // given UI_CAMERA_DEPTH_BASE, and given an orthographic size of 1/screenScale;
            // screenScale 2 gives 0.5, which halves the visible height and so draws the UI twice
            // as large.
            Camera componentInChildren = ui.GetComponentInChildren<UICamera>().GetComponent<Camera>();
            if (componentInChildren != null)
            {
                componentInChildren.cullingMask = GTSceneManager.GetLayerMask(GTSceneManager.LAYER.MYUI);
                componentInChildren.depth = UI_CAMERA_DEPTH_BASE;
                componentInChildren.orthographicSize = 1f / FTSceneManager.screenScale;
                // The root gets the MYUI layer, but SetLayerRecursively is applied to the camera's
                // GameObject, not to ui, so other children keep the layers they have in the
                // prefab.
                ui.layer = GTSceneManager.GetLayer(GTSceneManager.LAYER.MYUI);
                GTSceneManager.SetLayerRecursively(componentInChildren.gameObject, ui.layer);
            }
            // Listeners from the prefab are removed so that each window does not add another
            // AudioListener; Unity expects a single active listener in a scene.
            AudioListener[] listenerArray = ui.GetComponentsInChildren<AudioListener>(true);
            if (listenerArray != null)
            {
                foreach (AudioListener listener in listenerArray)
                {
                    UnityEngine.Object.Destroy(listener);
                }
            }
            component.Enable(false);
            return component;
        }

        /// <summary>
        /// Coroutine that creates prefabPath + ".prefab" through GTResourceManager, waits for it,
        /// then runs LoadWindow. The result comes back through holder because an iterator can
        /// neither return a value nor take out parameters. On a failed load the error is logged and
        /// holder.win is not assigned. The window is left disabled and is not registered in
        /// type_list.
        /// </summary>
        private static IEnumerator LoadWindowAsync(WindowHolder holder, GTScene scene, string prefabPath, GTWindow.WindowLayer layer, Type winType, bool stopBackLayerEvent)
        {
            GTResourceManager.GameObjectHolder uiHolder = new GTResourceManager.GameObjectHolder();
            yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.CreateGameObjectAsyncFromResource(uiHolder, prefabPath + ".prefab", false));
            GameObject ui = uiHolder.obj;
            if (ui == null)
            {
                Helper.LogError("load window error:" + prefabPath);
                yield break;
            }
            holder.win = LoadWindow(ui, scene, layer, winType, stopBackLayerEvent);
        }

        /// <summary>
        /// Uses the base GTWindow component and stopBackLayerEvent true.
        /// </summary>
        public static IEnumerator LoadWindowAsync(WindowHolder holder, GTScene scene, string prefabPath, GTWindow.WindowLayer layer)
        {
            return LoadWindowAsync(holder, scene, prefabPath, layer, typeof(GTWindow), true);
        }

        /// <summary>
        /// Same flow as LoadWindowAsync, but the prefab is created through
        /// CreateGameObjectAsyncFromResource_queue. The window is returned disabled through holder
        /// and is not registered in type_list.
        /// </summary>
        public static IEnumerator LoadMainWindows(WindowHolder holder, GTScene scene, string prefabPath, GTWindow.WindowLayer layer, Type winType, bool stopBackLayerEvent)
        {
            GTResourceManager.GameObjectHolder uiHolder = new GTResourceManager.GameObjectHolder();
            yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.CreateGameObjectAsyncFromResource_queue(uiHolder, prefabPath + ".prefab", false));
            GameObject ui = uiHolder.obj;
            if (ui == null)
            {
                Helper.LogError("load window error:" + prefabPath);
                yield break;
            }
            holder.win = LoadWindow(ui, scene, layer, winType, stopBackLayerEvent);
        }

        /// <summary>
        /// Synchronous path. Resources.Load takes the path without an extension, unlike the async
        /// loaders, which append ".prefab". If the resource is missing, Instantiate receives null
        /// and throws instead of returning null.
        /// </summary>
        public static GTWindow LoadWindowFromResources(GTScene scene, string prefabPath, GTWindow.WindowLayer layer, Type winType, bool stopBackLayerEvent)
        {
            GameObject ui = UnityEngine.Object.Instantiate(Resources.Load(prefabPath, typeof(GameObject))) as GameObject;
            return LoadWindow(ui, scene, layer, winType, stopBackLayerEvent);
        }

        /// <summary>
        /// Overload chain that fills defaults: no callback, enabled on open, stopBackLayerEvent
        /// true.
        /// </summary>
        public static void OpenWindow(GTScene scene, string prefabPath, GTWindow.WindowLayer layer, Type winType)
        {
            OpenWindow(scene, prefabPath, layer, winType, null);
        }

        public static void OpenWindow(GTScene scene, string prefabPath, GTWindow.WindowLayer layer, Type winType, OpenWindowCallback callback)
        {
            OpenWindow(scene, prefabPath, layer, winType, callback, true);
        }

        public static void OpenWindow(GTScene scene, string prefabPath, GTWindow.WindowLayer layer, Type winType, OpenWindowCallback callback, bool initialEnable)
        {
            OpenWindow(scene, prefabPath, layer, winType, callback, initialEnable, true);
        }

        /// <summary>
        /// A request is dropped without notice when another OpenWindow load is in flight or the
        /// scene already holds a window of winType, and the callback is not run in either case.
        /// scene must be non-null. The load runs as a coroutine on XieTongHolder's singleton.
        /// </summary>
        public static void OpenWindow(GTScene scene, string prefabPath, GTWindow.WindowLayer layer, Type winType, OpenWindowCallback callback, bool initialEnable, bool stopBackLayerEvent)
        {
            if (!mOpeningWindow && !scene.HasTypeOfWindow(winType))
            {
                mOpeningWindow = true;
                XieTongHolder.singleton().StartCoroutine(OpenWindowAsync(scene, prefabPath, layer, winType, callback, initialEnable, stopBackLayerEvent));
            }
        }

        /// <summary>
        /// Loads the prefab, closes windows listed as conflicting with the new key, builds the
        /// window, names it by the key, enables it per initialEnable, runs the callback and
        /// registers the window in type_list. Example: prefabPath "ui/bag/main" gives the key and
        /// GameObject name "ui_bag_main", which is what GetWinState, CloseUI and conflict lists
        /// compare against.
        /// </summary>
        private static IEnumerator OpenWindowAsync(GTScene scene, string prefabPath, GTWindow.WindowLayer layer, Type winType, OpenWindowCallback callback, bool initialEnable, bool stopBackLayerEvent)
        {
            string key = prefabPath.Replace("/", "_");
            GTResourceManager.GameObjectHolder uiHolder = new GTResourceManager.GameObjectHolder();
            Helper.Log("begin load ui object");
            yield return XieTongHolder.singleton().StartCoroutine(GTResourceManager.CreateGameObjectAsyncFromResource(uiHolder, prefabPath + ".prefab", false));
            GameObject ui = uiHolder.obj;
            // Conflicts are closed after the load completes, even when it failed, so a failed open
            // still closes the windows that conflict with it.
            CloseUiConflict(key);
            Helper.Log("finsh load ui object");
            if (ui != null)
            {
                Helper.Log("load uiobject scucess");
                GTWindow win = LoadWindow(ui, scene, layer, winType, stopBackLayerEvent);
                // CameraClearFlags.Nothing is the Unity setting under which a camera keeps what
                // earlier cameras drew.
                win.SetCameraClearFlags(CameraClearFlags.Nothing);
                win.Enable(initialEnable);
                win.gameObject.name = key;
                // The flag is cleared before the callback runs, so the callback can itself call
                // OpenWindow.
                mOpeningWindow = false;
                if (callback != null)
                {
                    callback(win);
                }
                if (type_list != null)
                {
                    type_list.Add(win);
                }
                // Sub-window bookkeeping runs only in the main scene and only while no battle
                // singleton exists. m_wind is first pruned of names that mainScene.transform.Find
                // no longer resolves, then the new name is added and UIMaskControl true is sent.
                // Pruning goes through a separate list because removing from m_wind while indexing
                // it would shift the entries that remain.
                if ((layer == GTWindow.WindowLayer.SubWindow) && (FTSceneManager.GetManager() != null))
                {
                    FTSceneMain mainScene = FTSceneManager.GetManager().getMainScene();
                    if ((mainScene != null) && BattleBase.singleton() == null)
                    {
                        List<string> destroylist = new List<string>();
                        for (int i = 0; i < m_wind.Count; i++)
                        {
                            Transform transform = mainScene.transform.Find(m_wind[i]);
                            if (transform == null)
                            {
                                destroylist.Add(m_wind[i]);
                            }
                        }
                        for (int i = 0; i < destroylist.Count; i++)
                        {
                            m_wind.Remove(destroylist[i]);
                        }
                        m_wind.Add(win.gameObject.name);
                        if (layer == GTWindow.WindowLayer.SubWindow)
                        {
                            ClientEvent.singleton().sendEvent(EventId.UIMaskControl, new BoolEvent(true));
                        }
                    }
                }
            }
            else
            {
                // On a load failure only a log is written and the flag is cleared; the callback is
                // not run and nothing is registered.
                Helper.Log("load uiobject error");
                mOpeningWindow = false;
            }
        }

        /// <summary>
        /// Asks UiConflictManage for the names that conflict with key and closes each registered
        /// window whose name equals one of them. type_list is walked from the end because
        /// CloseWindow removes entries from it; null or destroyed entries met on the way are
        /// dropped. A null or empty conflict list does nothing, which also skips that pruning.
        /// </summary>
        public static void CloseUiConflict(string key)
        {
            List<string> uiConflictList = UiConflictManage.getInitialize().getUiConflictList(key);
            if ((uiConflictList != null) && (uiConflictList.Count > 0))
            {
                if (type_list != null)
                {
                    for (int i = type_list.Count - 1; i >= 0; i--)
                    {
                        GTWindow window = type_list[i];
                        if ((window == null) || (window.name == null))
                        {
                            Helper.Log("CloseUiConflict ui null exception..");
                            type_list.RemoveAt(i);
                        }
                        else
                        {
                            string name = window.name;
                            for (int j = 0; j < uiConflictList.Count; j++)
                            {
                                if (name.Equals(uiConflictList[j]))
                                {
                                    CloseWindow(ref window);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True when a live registered window has exactly this name, using ordinal, case-sensitive
        /// string.Equals. Entries are not pruned.
        /// </summary>
        public static bool GetWinState(string uiName)
        {
            if ((type_list != null) && (type_list.Count != 0))
            {
                for (int i = type_list.Count - 1; i >= 0; i--)
                {
                    GTWindow window = type_list[i];
                    if ((window != null) && (window.name != null))
                    {
                        if (window.name.Equals(uiName))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Like GetWinState, but the scan starts at the end, so the most recently registered match
        /// is handed back through wins. wins is left as it was when nothing matches.
        /// </summary>
        public static bool GetWinState(string uiName, ref GTWindow wins)
        {
            if ((type_list != null) && (type_list.Count != 0))
            {
                for (int i = type_list.Count - 1; i >= 0; i--)
                {
                    GTWindow window = type_list[i];
                    if ((window != null) && (window.name != null))
                    {
                        if (window.name.Equals(uiName))
                        {
                            wins = window;
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Fades an inactive object in by activating it and adding a fresh TweenAlpha from 0 to 1
        /// over duration seconds. A null object, isIn false or an already active object leaves
        /// everything unchanged. The curve starts at 0 with an out-tangent of 3 and ends flat at 1,
        /// so alpha rises steeply and then eases into full opacity.
        /// </summary>
        public static void GameobjOutIn(GameObject obj, bool isIn, float duration)
        {
            if (obj != null)
            {
                if (!obj.activeSelf && isIn)
                {
                    AnimationCurve animationCurve = new AnimationCurve(new Keyframe[] { new Keyframe(0f, 0f, 0f, 3f), new Keyframe(1f, 1f, 0f, 0f) });
                    obj.gameObject.SetActive(true);
                    TweenAlpha component = obj.gameObject.GetComponent<TweenAlpha>();
                    if (component != null)
                    {
                        // Any earlier tween is removed so its from, to and duration do not carry
                        // into the new fade.
                        UnityEngine.Object.Destroy(component);
                    }
                    component = obj.gameObject.AddComponent<TweenAlpha>();
                    component.method = UITweener.Method.Linear;
                    component.style = UITweener.Style.Once;
                    component.from = 0f;
                    component.to = 1f;
                    component.animationCurve = animationCurve;
                    component.duration = duration;
                    component.eventReceiver = obj;
                }
            }
        }

        /// <summary>
        /// Returns the most recently registered live window with this name, or null.
        /// </summary>
        public static GTWindow GetOpenWin(string uiName)
        {
            if ((type_list != null) && (type_list.Count != 0))
            {
                for (int i = type_list.Count - 1; i >= 0; i--)
                {
                    GTWindow window = type_list[i];
                    if ((window != null) && (window.name != null))
                    {
                        if (window.name.Equals(uiName))
                        {
                            return window;
                        }
                    }
                }
            }
            return null;
        }

        public static CloseWindowCallback GetCloseDelegate()
        {
            return closeCallBack;
        }

        /// <summary>
        /// Replaces any earlier callback; pass null and CloseWindow calls nothing.
        /// </summary>
        public static void SetCloseDelegate(CloseWindowCallback callback)
        {
            closeCallBack = callback;
        }

        public static GTWindow GetHideWindow()
        {
            return hideWin;
        }

        /// <summary>
        /// Only stores the window; it is closed later by CloseFirstForwardWindow, and storing it
        /// neither hides nor disables it.
        /// </summary>
        public static void SetHideWindow(GTWindow window)
        {
            hideWin = window;
        }

        /// <summary>
        /// Creates a prefab by asset name and gives mFont to labels whose font style is not Normal.
        /// Unlike LoadWindow it does not scale font sizes, does not record fonts in m_ScaleFont and
        /// builds no window. It expects the load to have set holder.obj.
        /// </summary>
        public static IEnumerator CreateUIGameObjectAsync(GTResourceManager.GameObjectHolder holder, string assetBundleName, GTWindow win)
        {
            yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.CreateGameObjectAsyncFromResource(holder, assetBundleName, false));
            UILabel[] labels = holder.obj.GetComponentsInChildren<UILabel>(true);
            foreach (UILabel label in labels)
            {
                if ((label.font != null) && (label.font.dynamicFontStyle != FontStyle.Normal))
                {
                    label.font.dynamicFont = mFont;
                }
            }
        }

        /// <summary>
        /// Removes a SubWindow's name from m_wind; when that empties the list, UIMaskControl false
        /// is sent, undoing the true that OpenWindowAsync sent. Other layers, and names not in
        /// m_wind, change nothing.
        /// </summary>
        public static void UnloadDependAssets(GTWindow win)
        {
            if ((win.winLayer == GTWindow.WindowLayer.SubWindow) && (m_wind != null))
            {
                if (m_wind.Contains(win.gameObject.name))
                {
                    m_wind.Remove(win.gameObject.name);
                    if (m_wind.Count == 0)
                    {
                        ClientEvent.singleton().sendEvent(EventId.UIMaskControl, new BoolEvent(false));
                    }
                }
            }
        }

        /// <summary>
        /// Unregisters and destroys the window set through SetHideWindow without running
        /// closeCallBack. hideWin still refers to the destroyed object, which Unity's null
        /// comparison treats as null once destruction completes, so a later call does nothing.
        /// </summary>
        public static void CloseFirstForwardWindow()
        {
            if (hideWin != null)
            {
                DestroyCacheOnClose(hideWin);
                RemoveWinAndResource(ref hideWin);
            }
        }

        /// <summary>
        /// Order matters: unregister by name, run closeCallBack, then detach from the scene and
        /// destroy. Because unregistering matches by name, other entries with the same name may be
        /// removed as well. RemoveWinAndResource does not reassign the ref argument, so the
        /// caller's variable still refers to the destroyed object.
        /// </summary>
        public static void CloseWindow(ref GTWindow win)
        {
            if (win != null)
            {
                DestroyCacheOnClose(win);
                if (closeCallBack != null)
                {
                    closeCallBack();
                }
                RemoveWinAndResource(ref win);
            }
        }

        /// <summary>
        /// Removes type_list entries whose name equals win.name and destroys nothing itself; win
        /// must be non-null.
        /// </summary>
        private static void DestroyCacheOnClose(GTWindow win)
        {
            if ((type_list != null) && (type_list.Count != 0))
            {
                for (int i = 0; i < type_list.Count; i++)
                {
                    if ((type_list[i] != null) && (type_list[i].name != null))
                    {
                        if (type_list[i].name.Equals(win.name))
                        {
                            type_list.RemoveRange(i, 1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Detaches the window from its scene, then destroys its GameObject at the end of the
        /// frame, as Unity's Destroy does.
        /// </summary>
        private static void RemoveWinAndResource(ref GTWindow win)
        {
            if (win != null)
            {
                if (win.scene != null)
                {
                    win.scene.RemoveWindow(win);
                }
                UnityEngine.Object.Destroy(win.gameObject);
                mOpeningWindow = false;
            }
        }

        /// <summary>
        /// Closes the window that owns a UI object, found by NGUITools.FindInParents walking up
        /// from obj; an object with no GTWindow above it is ignored.
        /// </summary>
        public static void closeWindow(GameObject obj)
        {
            GTWindow win = NGUITools.FindInParents<GTWindow>(obj);
            if (win != null)
            {
                CloseWindow(ref win);
            }
        }

        /// <summary>
        /// Info dialog that the wait coroutine closes through CloseWindow after 2 seconds, so
        /// closeCallBack runs then. It passes stopBackLayerEvent false, unlike the other dialogs.
        /// If the dialog is closed sooner, the destroyed window compares null and the timed close
        /// does nothing.
        /// </summary>
        public static void DialogBoxAutoClose(GTScene scene, string content)
        {
            GTDialog win = LoadWindowFromResources(scene, "ui/dialog-auto-close/dialog-auto-close", GTWindow.WindowLayer.Dialog, typeof(GTDialog), false) as GTDialog;
            win.name = "ui/dialog-auto-close/dialog-auto-close".Replace("/", "_");
            CloseUiConflict(win.name);
            win.SetCameraClearFlags(CameraClearFlags.Nothing);
            win.Enable(true);
            win.style = GTDialog.DialogStyle.Info;
            SetLabelText(win, content, "Camera/Panel/dialog/lb-content");
            FTSceneManager.GetManager().StartCoroutine(wait(2, win));
            type_list.Add(win);
        }

        /// <summary>
        /// The dialog helpers below share one sequence: load synchronously from Resources, rename
        /// to the path key, close its conflicts, draw without clearing, enable, set style and
        /// callback, then register in type_list, so CloseUI and GetWinState see them by that key.
        /// </summary>
        public static void DialogBoxConfirm(GTScene scene, string content, GTDialog.DialogStyle style, GTDialog.Callback callback)
        {
            GTDialog win = LoadWindowFromResources(scene, "ui/dialog-promotion/dialog-promotion", GTWindow.WindowLayer.Dialog, typeof(GTDialog), true) as GTDialog;
            win.name = "ui/dialog-promotion/dialog-promotion".Replace("/", "_");
            CloseUiConflict(win.name);
            win.SetCameraClearFlags(CameraClearFlags.Nothing);
            win.Enable(true);
            win.style = style;
            win.SetCallback(callback);
            type_list.Add(win);
            SetLabelText(win, content, "Camera/Panel/dialog/lb-content");
        }

        /// <summary>
        /// Runs on FTSceneManager's manager; the seconds are whole numbers.
        /// </summary>
        private static IEnumerator wait(int seconds, GTWindow win)
        {
            yield return new WaitForSeconds((float)seconds);
            CloseWindow(ref win);
        }

        /// <summary>
        /// When DialogSelectNumTypeTwoUIEvent is present it gets maxrang, iconpath and
        /// loadicontype; productname goes into lb-para1.
        /// </summary>
        public static void DialogBoxSliderDyPara(GTScene scene, string productname, int price, string iconpath, int maxrang, int loadicontype, GTDialog.DialogStyle style, GTDialog.CallbackSelect callback)
        {
            GTDialog win = LoadWindowFromResources(scene, "ui/dialog-select-dypara/dialog-select-dypara", GTWindow.WindowLayer.Dialog, typeof(GTDialog), true) as GTDialog;
            win.name = "ui/dialog-select-dypara/dialog-select-dypara".Replace("/", "_");
            CloseUiConflict(win.name);
            win.SetCameraClearFlags(CameraClearFlags.Nothing);
            win.Enable(true);
            win.style = style;
            win.SetCallback(callback);
            DialogSelectNumTypeTwoUIEvent component = win.gameObject.GetComponent<DialogSelectNumTypeTwoUIEvent>();
            if (component != null)
            {
                component.maxrang = maxrang;
                component.icon_path = iconpath;
                component.loadicontype = loadicontype;
            }
            type_list.Add(win);
            SetLabelText(win, productname, "Camera/Panel/text/lb-para1");
        }

        /// <summary>
        /// maxrang and iconpath go to DialogSelectNumTypeUIEvent when it is present; price is shown
        /// as text in lb-para1-value.
        /// </summary>
        public static void DialogBoxSelectNum(GTScene scene, int price, string iconpath, int maxrang, GTDialog.DialogStyle style, GTDialog.CallbackSelect callback)
        {
            GTDialog win = LoadWindowFromResources(scene, "ui/dialog-select-num/dialog-select-num", GTWindow.WindowLayer.Dialog, typeof(GTDialog), true) as GTDialog;
            win.name = "ui/dialog-select-num/dialog-select-num".Replace("/", "_");
            CloseUiConflict(win.name);
            win.SetCameraClearFlags(CameraClearFlags.Nothing);
            win.Enable(true);
            win.style = style;
            win.SetCallback(callback);
            DialogSelectNumTypeUIEvent component = win.gameObject.GetComponent<DialogSelectNumTypeUIEvent>();
            if (component != null)
            {
                component.maxrang = maxrang;
                component.icon_path = iconpath;
            }
            type_list.Add(win);
            SetLabelText(win, price.ToString(), "Camera/Panel/text/lb-para1-value");
        }

        /// <summary>
        /// Copies the shop entry's limit, price, binding flag, kind and icon into
        /// DialogSelectNumUIEvent; when that component is missing, the dialog opens with none of
        /// these fields set.
        /// </summary>
        public static void DialogBoxSelectNum(GTScene scene, ShopObject shopobj, int maxrang, GTDialog.DialogStyle style, GTDialog.CallbackSelect callback)
        {
            GTDialog win = LoadWindowFromResources(scene, "ui/dialog-Shoping/dialog-select-num", GTWindow.WindowLayer.Dialog, typeof(GTDialog), true) as GTDialog;
            win.name = "ui/dialog-Shoping/dialog-select-num".Replace("/", "_");
            CloseUiConflict(win.name);
            win.SetCameraClearFlags(CameraClearFlags.Nothing);
            win.Enable(true);
            win.style = style;
            win.SetCallback(callback);
            DialogSelectNumUIEvent component = win.gameObject.GetComponent<DialogSelectNumUIEvent>();
            if (component != null)
            {
                component.shopobj = shopobj;
                component.maxrang = maxrang;
                component.limit = shopobj.m_limit;
                component.price = shopobj.m_price.ToString();
                // Kind id 0x3f0 shows m_scoreprise and 0x3f5 shows m_hotprice; any other kind
                // keeps m_price.
                if (shopobj.m_kindid == 0x3f0)
                {
                    component.price = shopobj.m_scoreprise.ToString();
                }
                else if (shopobj.m_kindid == 0x3f5)
                {
                    component.price = shopobj.m_hotprice.ToString();
                }
                component.buy_type = shopobj.m_isbinding;
                component.kindId = shopobj.m_kindid;
                component.icon_id = "icon/" + shopobj.m_objecticon;
                // The selected number starts at the purchase limit.
                win.selectNumber = (int)shopobj.m_limit;
            }
            type_list.Add(win);
        }

        public static void DialogBoxSelectNum(GTScene scene, string price, string icon_path, uint limit, int maxrang, GTDialog.DialogStyle style, GTDialog.CallbackSelect callback)
        {
            GTDialog win = LoadWindowFromResources(scene, "ui/dialog-Shoping/dialog-select-num", GTWindow.WindowLayer.Dialog, typeof(GTDialog), true) as GTDialog;
            win.name = "ui/dialog-Shoping/dialog-select-num".Replace("/", "_");
            CloseUiConflict(win.name);
            win.SetCameraClearFlags(CameraClearFlags.Nothing);
            win.Enable(true);
            win.style = style;
            win.SetCallback(callback);
            DialogSelectNumUIEvent component = win.gameObject.GetComponent<DialogSelectNumUIEvent>();
            if (component != null)
            {
                component.maxrang = maxrang;
                component.limit = limit;
                component.price = price;
                component.icon_id = "icon/" + icon_path;
                // Casting the uint limit in the default unchecked context wraps values above
                // int.MaxValue, for example 4294967295 becomes -1.
                win.selectNumber = (int)limit;
            }
            type_list.Add(win);
        }

        /// <summary>
        /// selectNumber starts at 1. The window is registered in type_list only when ShopingListen
        /// is present; otherwise it is shown but GetWinState, CloseUI and CloseNoMain do not see
        /// it.
        /// </summary>
        public static void DialogBoxShoping(GTScene scene, bool buyMucth, GTDialog.DialogStyle style, GTDialog.CallbackSelect callback)
        {
            GTDialog win = LoadWindowFromResources(scene, "ui/dialog-Shoping/ui", GTWindow.WindowLayer.Dialog, typeof(GTDialog), true) as GTDialog;
            win.name = "ui/dialog-Shoping/ui".Replace("/", "_");
            CloseUiConflict(win.name);
            win.SetCameraClearFlags(CameraClearFlags.Nothing);
            win.Enable(true);
            win.style = style;
            win.selectNumber = 1;
            win.SetCallback(callback);
            ShopingListen component = win.gameObject.GetComponent<ShopingListen>();
            if (component != null)
            {
                component.buyMucth = buyMucth;
                type_list.Add(win);
            }
        }

        /// <summary>
        /// count becomes the slider's maximum and id its icon. As in DialogBoxShoping, registration
        /// in type_list happens only when XSlider is present. When Split is false, two labels are
        /// given localized texts by key; those child paths must exist.
        /// </summary>
        public static void DialogBoxSplit(GTScene scene, string id, int count, bool Split, GTDialog.DialogStyle style, GTDialog.CallbackSelect callback)
        {
            GTDialog win = LoadWindowFromResources(scene, "ui/scene_role_info/select_slider", GTWindow.WindowLayer.Dialog, typeof(GTDialog), true) as GTDialog;
            win.name = "ui/scene_role_info/select_slider".Replace("/", "_");
            CloseUiConflict(win.name);
            win.SetCameraClearFlags(CameraClearFlags.Nothing);
            win.Enable(true);
            win.style = style;
            win.selectNumber = 1;
            win.SetCallback(callback);
            XSlider component = win.gameObject.GetComponent<XSlider>();
            if (component != null)
            {
                component.maxrang = count;
                component.icon_id = id;
                type_list.Add(win);
                if (!Split)
                {
                    Transform transform = win.transform.Find("Camera/Panel/text/lb-para2");
                    UILabel label = transform.GetComponent<UILabel>();
                    label.text = Localization.Localize("usecount 1");
                    Transform transform2 = win.transform.Find("Camera/Panel/bk/Label");
                    UILabel label2 = transform2.GetComponent<UILabel>();
                    label2.text = Localization.Localize("materialdetail stable 5");
                }
            }
        }

        public static void DialogDuel(GTScene scene, PVPTopFightResult result, GTDialog.DialogStyle style, GTDialog.Callback callback)
        {
            GTDialog win = LoadWindowFromResources(scene, "ui/scene_duel/dialog_ui", GTWindow.WindowLayer.Dialog, typeof(GTDialog), true) as GTDialog;
            win.name = "ui/scene_duel/dialog_ui".Replace("/", "_");
            CloseUiConflict(win.name);
            win.SetCameraClearFlags(CameraClearFlags.Nothing);
            win.Enable(true);
            win.style = style;
            win.SetCallback(callback);
            type_list.Add(win);
        }

        /// <summary>
        /// compentpath is resolved relative to the window root; a missing transform or UILabel
        /// leaves the text unchanged without any message.
        /// </summary>
        private static void SetLabelText(GTDialog win, string para, string compentpath)
        {
            Transform transform = win.gameObject.transform.Find(compentpath);
            if (transform != null)
            {
                UILabel component = transform.gameObject.GetComponent<UILabel>();
                if (component != null)
                {
                    component.text = para.ToString();
                }
            }
        }

        /// <summary>
        /// Splits "name:value" at the first colon, for example "hp:25" gives name "hp" and value
        /// 25. Null or empty input gives null and 0. Without a colon, IndexOf returns -1 and
        /// Substring throws ArgumentOutOfRangeException; a non-numeric tail makes int.Parse throw
        /// FormatException.
        /// </summary>
        private static void SpliteStringByChar(string str, out string name, out int value)
        {
            name = null;
            value = 0;
            if ((str == null) || (str == string.Empty))
            {
                name = null;
                value = 0;
            }
            else
            {
                int index = str.IndexOf(':');
                name = str.Substring(0, index);
                value = int.Parse(str.Substring(index + 1, str.Length - index - 1));
            }
        }

        /// <summary>
        /// The window component is DialogNoMoney, read back with GetComponent to pass the needed
        /// amount, the source window and the close flag through DataInit; the as-cast needs
        /// DialogNoMoney to be a GTDialog.
        /// </summary>
        public static void DialogBoxNoMoneyTip(GTScene scene, int needMoney, GTWindow winSource, bool bNeedClose)
        {
            GTDialog win = LoadWindowFromResources(scene, "ui/dialog/Dialog_NoMoney", GTWindow.WindowLayer.Dialog, typeof(DialogNoMoney), true) as GTDialog;
            win.name = "ui/dialog/Dialog_NoMoney".Replace("/", "_");
            CloseUiConflict(win.name);
            win.SetCameraClearFlags(CameraClearFlags.Nothing);
            win.Enable(true);
            DialogNoMoney component = win.gameObject.GetComponent<DialogNoMoney>();
            if (component != null)
            {
                component.DataInit(needMoney, winSource, bNeedClose);
            }
            type_list.Add(win);
        }

        /// <summary>
        /// Uses DialogeNoGold as the window component; no data is handed to it.
        /// </summary>
        public static void DialogBoxNoGoldTip(GTScene scene, int needMoney, GTWindow winSource, bool bNeedClose)
        {
            GTDialog win = LoadWindowFromResources(scene, "ui/dialog/Dialoge_NoGold", GTWindow.WindowLayer.Dialog, typeof(DialogeNoGold), true) as GTDialog;
            win.name = "ui/dialog/Dialoge_NoGold".Replace("/", "_");
            CloseUiConflict(win.name);
            win.SetCameraClearFlags(CameraClearFlags.Nothing);
            win.Enable(true);
            type_list.Add(win);
        }

        /// <summary>
        /// The tip and its arrow move horizontally only, keeping their y and z. The tip, label and
        /// arrows paths must exist, or Find returns null and the next access throws.
        /// </summary>
        public static void OpenActivenessDialogBox(GTScene scene, GTDialog.Callback callback, string text, float tip_x, float arrows_x)
        {
            GTDialog win = LoadWindowFromResources(scene, "ui/dialog-Activeness/dialog", GTWindow.WindowLayer.Dialog, typeof(GTDialog), true) as GTDialog;
            win.name = "ui/dialog-Activeness/dialog".Replace("/", "_");
            CloseUiConflict(win.name);
            win.SetCameraClearFlags(CameraClearFlags.Nothing);
            win.Enable(true);
            win.SetCallback(callback);
            type_list.Add(win);
            Transform tip = win.transform.Find("Camera/Panel/Anchor/tip");
            UILabel label = tip.Find("label").GetComponent<UILabel>();
            label.text = text;
            Transform arrows = tip.Find("arrows");
            tip.localPosition = new Vector3(tip_x, tip.localPosition.y, tip.localPosition.z);
            arrows.localPosition = new Vector3(arrows_x, arrows.localPosition.y, arrows.localPosition.z);
        }

        /// <summary>
        /// The title and text labels are looked up by fixed child paths under the window.
        /// </summary>
        public static void OpenRelicsDialogBox(GTScene scene, GTDialog.Callback callback, string title, string text)
        {
            GTDialog win = LoadWindowFromResources(scene, "ui/dialog-Relics/dialogTipUI", GTWindow.WindowLayer.Dialog, typeof(GTDialog), true) as GTDialog;
            win.name = "ui/dialog-Relics/dialogTipUI".Replace("/", "_");
            CloseUiConflict(win.name);
            win.SetCameraClearFlags(CameraClearFlags.Nothing);
            win.Enable(true);
            win.SetCallback(callback);
            type_list.Add(win);
            UILabel label = win.transform.Find("Camera/Panel/Anchor/bk/title").GetComponent<UILabel>();
            UILabel label2 = win.transform.Find("Camera/Panel/Anchor/Label text").GetComponent<UILabel>();
            label.text = title;
            label2.text = text;
        }

        /// <summary>
        /// The window goes into GTSceneManager's current scene on the Dialog layer with
        /// stopBackLayerEvent true, then follows the dialog sequence: named by path, conflicts
        /// closed, enabled and registered.
        /// </summary>
        public static GTWindow LoadWindowFromResources(GTScene scene, string path, GTWindow.WindowLayer layer, Type wintype)
        {
            GTWindow win = LoadWindowFromResources(GTSceneManager.GetManager().GetCurrentScene(), path, GTWindow.WindowLayer.Dialog, wintype, true);
            if (win != null)
            {
                win.name = path.Replace("/", "_");
                CloseUiConflict(win.name);
                win.SetCameraClearFlags(CameraClearFlags.Nothing);
                win.Enable(true);
                type_list.Add(win);
                return win;
            }
            return null;
        }

        /// <summary>
        /// Closes every live registered window with this name, newest first. It returns false on
        /// every path, whether or not anything closed.
        /// </summary>
        public static bool CloseUI(string uiName)
        {
            if ((type_list != null) && (type_list.Count != 0))
            {
                for (int i = type_list.Count - 1; i >= 0; i--)
                {
                    GTWindow window = type_list[i];
                    if ((window != null) && (window.name != null))
                    {
                        if (window.name.Equals(uiName))
                        {
                            CloseWindow(ref window);
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Closes every live registered window, newest first. Windows that were never registered,
        /// such as those from LoadWindowAsync or LoadMainWindows, stay open.
        /// </summary>
        public static void CloseNoMain()
        {
            if ((type_list != null) && (type_list.Count != 0))
            {
                for (int i = type_list.Count - 1; i >= 0; i--)
                {
                    GTWindow window = type_list[i];
                    if (window != null)
                    {
                        CloseWindow(ref window);
                    }
                }
            }
        }

        /// <summary>
        /// Counts non-null entries; destroyed windows still in the list compare null in Unity and
        /// are not counted.
        /// </summary>
        public static int GetOpenUICount()
        {
            if (type_list == null)
            {
                return 0;
            }
            int openCount = 0;
            for (int i = 0; i < type_list.Count; i++)
            {
                if (type_list[i] != null)
                {
                    openCount++;
                }
            }
            return openCount;
        }

        /// <summary>
        /// Returns the live list, so changes made by callers affect the UIMaskControl bookkeeping.
        /// </summary>
        public static List<string> getwind
        {
            get
            {
                return m_wind;
            }
        }

        /// <summary>
        /// Empties m_wind without sending UIMaskControl false, and always returns true.
        /// </summary>
        public static bool clearwind()
        {
            m_wind.Clear();
            return true;
        }

        /// <summary>
        /// Must run before windows load: fonts that LoadWindow has already recorded in m_ScaleFont
        /// are skipped later and keep whatever dynamic font they were given earlier.
        /// </summary>
        public static void SetFontName(string name)
        {
            mFontName = name;
            mFont = Resources.Load(mFontName, typeof(Font)) as Font;
        }

        public static IEnumerator LoadUIDependAssets()
        {
            yield break;
        }

        private static IEnumerator LoadDependAssets(string[] depends)
        {
            yield break;
        }

        public static void UnloadAllUIDependAssets()
        {
        }

        public delegate void CloseWindowCallback();

        public delegate void OpenWindowCallback(GTWindow window);

        /// <summary>
        /// Carries a window out of the loading coroutines, which cannot return values; win stays
        /// unassigned when the load fails.
        /// </summary>
        public class WindowHolder
        {
            public GTWindow win;
        }
    }
}
