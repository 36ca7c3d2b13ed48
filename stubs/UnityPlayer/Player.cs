// Stands in for the game engine's player: writes the client's server settings, makes the first scene's objects, runs frames and takes the player's typed commands.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using GameServer;
using UnityEngine;

namespace UnityPlayer
{
    public static class Player
    {
        // The data folder and the settings that name the stand-in servers; then the first scene:
        // the update manager, and the scene manager, switched off until the update is done.
        public static void Start(string dataFolder, ServerSettings settings)
        {
            FrameLoop.DataFolder = dataFolder;
            // UrlKeeper's local settings: the account server, and the host of the package URL answer.
            File.WriteAllLines(Path.Combine(Application.persistentDataPath, "testip.txt"), new[]
            {
                "ip=" + settings.host,
                "port=" + settings.loginPort,
                "url=http://" + settings.host + ":" + settings.resourcePort
            });
            GameObject sceneManager = new GameObject("FTSceneManager");
            sceneManager.SetActive(false);
            sceneManager.AddComponent<FTSceneManager>();
            // The pools of the battle's damage numbers, which the first scene holds under the scene manager.
            GameObject damageShow = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("FTSceneManager/DamageShowHolder"));
            damageShow.name = "DamageShowHolder";
            damageShow.transform.parent = sceneManager.transform;
            new GameObject("GTUpdateManager").AddComponent<GTUpdateManager>();
        }

        // Runs frames for that much game time, at the pace of real time, so that the network
        // threads keep up with the frames as they do in the engine.
        public static void Wait(float seconds)
        {
            float end = Time.realtimeSinceStartup + seconds;
            while (Time.realtimeSinceStartup < end - FrameLoop.FrameTime * 0.5f && !FrameLoop.QuitRequested)
            {
                FrameLoop.Frame();
                Thread.Sleep((int)(FrameLoop.FrameTime * 1000));
            }
        }

        // One typed command; false once the player is to end.
        public static bool Command(string line, TextWriter output)
        {
            string[] parts = line.Trim().Split(new[] { ' ' }, 2);
            string argument = parts.Length > 1 ? parts[1].Trim() : string.Empty;
            switch (parts[0])
            {
                case "":
                    return true;
                case "quit":
                    return false;
                case "wait":
                    Wait(float.Parse(argument, System.Globalization.CultureInfo.InvariantCulture));
                    return !FrameLoop.QuitRequested;
                case "screen":
                    foreach (string shown in Screen())
                        output.WriteLine(shown);
                    return true;
                case "click":
                    {
                        FrameLoop.RunStarts();
                        GameObject go = Find(argument);
                        if (go == null)
                            output.WriteLine("no object " + argument);
                        else if (!Clickable(go))
                            output.WriteLine("cannot click " + argument + " (hidden or switched off)");
                        else
                            UICamera.Click(go);
                        return true;
                    }
                case "drag":
                    {
                        // Two paths, either of which may hold spaces: the first split at which both name objects.
                        FrameLoop.RunStarts();
                        GameObject go = null, onto = null;
                        for (int space = argument.IndexOf(' '); space > 0 && onto == null; space = argument.IndexOf(' ', space + 1))
                        {
                            go = Find(argument.Substring(0, space));
                            onto = go != null ? Find(argument.Substring(space + 1)) : null;
                        }
                        if (onto == null)
                            output.WriteLine("no objects " + argument);
                        else if (!Clickable(go) || !Clickable(onto))
                            output.WriteLine("cannot drag " + argument + " (hidden or switched off)");
                        else
                            UICamera.Drag(go, onto);
                        return true;
                    }
                case "press":
                    {
                        // A finger down on the object, held while frames run, until release.
                        FrameLoop.RunStarts();
                        GameObject go = Find(argument);
                        if (go == null)
                            output.WriteLine("no object " + argument);
                        else if (!Clickable(go))
                            output.WriteLine("cannot press " + argument + " (hidden or switched off)");
                        else
                        {
                            UICamera.Press(go);
                            pressedPath = argument;
                        }
                        return true;
                    }
                case "move":
                    {
                        // The held finger moves by X and Y pixels (up is +Y).
                        string[] by = argument.Split(' ');
                        KeepFinger();
                        if (UICamera.currentTouch.pressed == null)
                            output.WriteLine("no finger is down");
                        else
                            UICamera.Move(new Vector2(float.Parse(by[0], System.Globalization.CultureInfo.InvariantCulture), float.Parse(by[by.Length - 1], System.Globalization.CultureInfo.InvariantCulture)));
                        return true;
                    }
                case "release":
                    KeepFinger();
                    UICamera.Release();
                    pressedPath = null;
                    return true;
                case "tap":
                    {
                        // A finger on a body in the scene for a frame: the engine's input holds it at the
                        // body's screen point under the scene camera, and a ray through there hits its collider.
                        FrameLoop.RunStarts();
                        GameObject go = Find(argument);
                        Collider body = go != null ? Shown<Collider>(go) : null;
                        if (body == null || !Clickable(go) || Camera.main == null)
                            output.WriteLine("cannot tap " + argument + " (no body there, hidden or switched off)");
                        else
                        {
                            Physics.underFinger = body;
                            Input.SetFinger(true, Camera.main.WorldToScreenPoint(body.bounds.center));
                            FrameLoop.Frame();
                            Input.SetFinger(false, Input.mousePosition);
                            Physics.underFinger = null;
                        }
                        return true;
                    }
                case "type":
                    {
                        // The path may hold spaces: the text is what follows the longest path that names an object.
                        GameObject go = null;
                        string text = string.Empty;
                        for (int space = argument.Length; space > 0 && go == null; space = argument.LastIndexOf(' ', space - 1))
                        {
                            go = Find(argument.Substring(0, space));
                            text = space < argument.Length ? argument.Substring(space + 1) : string.Empty;
                        }
                        UIInput input = go != null ? Shown<UIInput>(go) : null;
                        if (input == null)
                            output.WriteLine("no input in " + argument);
                        else
                        {
                            input.text = text;
                            // The typing reaches the object's listener as well, as the keyboard's characters do.
                            UIEventListener listener = Shown<UIEventListener>(go);
                            if (listener != null && listener.onInput != null)
                                listener.onInput(go, text);
                        }
                        return true;
                    }
                default:
                    output.WriteLine("commands: click PATH, drag PATH ONTO_PATH, press PATH, move X Y, release, tap PATH, type PATH TEXT, screen, wait SECONDS, quit");
                    return true;
            }
        }

        // The path of the object the held finger was put down on (press, until release).
        static string pressedPath;

        // The finger stays where it was put down: when its object went with its scene (a scene
        // changed under the held finger), the one shown at that path now takes its moves and lift.
        static void KeepFinger()
        {
            GameObject go = pressedPath != null && UICamera.currentTouch.pressed == null ? Find(pressedPath) : null;
            if (go != null && Clickable(go))
                UICamera.currentTouch.pressed = go;
        }

        // NGUI's camera reaches only shown objects whose colliders are on.
        static bool Clickable(GameObject go)
        {
            if (!go.activeInHierarchy)
                return false;
            foreach (Collider collider in go.GetComponents<Collider>())
                if (!collider.enabled)
                    return false;
            return true;
        }

        // The object at a path of names from a root; a name may itself hold '/' (the windows are
        // named after their prefab paths).
        // Of several objects at one path (copies of a template), one the player sees comes first;
        // a path ending in #N takes the N-th of those the player sees (from 0), as screen lists them.
        public static GameObject Find(string path)
        {
            int mark = path.LastIndexOf('#');
            int index;
            if (mark > 0 && int.TryParse(path.Substring(mark + 1), out index))
            {
                List<GameObject> shown = new List<GameObject>();
                foreach (GameObject root in FrameLoop.Roots())
                    FindAll(root.transform, path.Substring(0, mark), shown);
                return index < shown.Count ? shown[index] : null;
            }
            foreach (bool shownOnly in new[] { true, false })
                foreach (GameObject root in FrameLoop.Roots())
                {
                    GameObject found = Find(root.transform, path, shownOnly);
                    if (found != null)
                        return found;
                }
            return null;
        }

        static void FindAll(Transform node, string path, List<GameObject> shown)
        {
            if (!node.gameObject.activeSelf)
                return;
            if (path == node.name)
                shown.Add(node.gameObject);
            else if (path.StartsWith(node.name + "/"))
                for (int i = 0; i < node.childCount; i++)
                    FindAll(node.GetChild(i), path.Substring(node.name.Length + 1), shown);
        }

        static GameObject Find(Transform node, string path, bool shownOnly)
        {
            if (shownOnly && !node.gameObject.activeSelf)
                return null;
            if (path == node.name)
                return node.gameObject;
            if (!path.StartsWith(node.name + "/"))
                return null;
            string rest = path.Substring(node.name.Length + 1);
            for (int i = 0; i < node.childCount; i++)
            {
                GameObject found = Find(node.GetChild(i), rest, shownOnly);
                if (found != null)
                    return found;
            }
            return null;
        }

        // Every active object that shows something, one a line with its path; password fields show stars.
        public static List<string> Screen()
        {
            List<string> lines = new List<string>();
            foreach (GameObject root in FrameLoop.Roots())
                Screen(root.transform, root.name, lines);
            return lines;
        }

        // A component the object holds (GetComponent would make one on a placeholder).
        static T Shown<T>(GameObject go)
        {
            T[] held = go.GetComponents<T>();
            return held.Length > 0 ? held[0] : default(T);
        }

        static void Screen(Transform node, string path, List<string> lines)
        {
            GameObject go = node.gameObject;
            if (!go.activeSelf)
                return;
            UILabel label = Shown<UILabel>(go);
            if (label != null && label.enabled && !string.IsNullOrEmpty(label.text))
                lines.Add(path + ": label \"" + (label.password ? new string('*', label.text.Length) : label.text) + "\"");
            UISprite sprite = Shown<UISprite>(go);
            if (sprite != null && sprite.enabled && !string.IsNullOrEmpty(sprite.spriteName))
                lines.Add(path + ": sprite " + sprite.spriteName);
            UITexture texture = Shown<UITexture>(go);
            if (texture != null && texture.enabled && texture.mainTexture != null)
                lines.Add(path + ": texture " + texture.mainTexture.name);
            UIInput input = Shown<UIInput>(go);
            if (input != null && input.enabled)
                lines.Add(path + ": input \"" + (input.label != null && input.label.password ? new string('*', input.text.Length) : input.text) + "\"");
            UICheckbox checkbox = Shown<UICheckbox>(go);
            if (checkbox != null && checkbox.enabled)
                lines.Add(path + ": checkbox " + (checkbox.isChecked ? "on" : "off"));
            for (int i = 0; i < node.childCount; i++)
                Screen(node.GetChild(i), path + "/" + node.GetChild(i).name, lines);
        }
    }
}
