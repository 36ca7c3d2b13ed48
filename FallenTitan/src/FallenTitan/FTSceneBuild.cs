/*
 * Loads a scene build XML from an asset bundle once and tells which scene base folder holds a
 * given scene. GetSceneBase is the entry point. On its first run it waits on LoadXML, which
 * fetches the text asset and parses it with LoadFromXml into a SceneBuild tree of bases and scene
 * names. It then searches that tree and writes basePath plus the base name into the caller's
 * StringHolder. The parsed tree is kept in the singleton, so later calls skip loading.
 */
using System.Collections;
using System.Collections.Generic;
using System.Xml;

using UnityEngine;
namespace FallenTitan
{
    public class FTSceneBuild
    {

        private static FTSceneBuild m_Instance;

        private SceneBuild m_Build; //scene build xml handler

        private bool m_Loaded=false;


        public FTSceneBuild()
        {

        }

        public static FTSceneBuild getInstance()
        {
            if(m_Instance == null)
            {
                m_Instance = new FTSceneBuild();
            }
            return m_Instance;
        }

        IEnumerator LoadXML()
        {
            ZalveFen.GTResourceManager.ObjectHolder holder = new ZalveFen.GTResourceManager.ObjectHolder();
            yield return FTSceneManager.GetManager().StartCoroutine(ZalveFen.GTResourceManager.AssetBundleLoadAsync(holder, "text/scene build.xml", typeof(TextAsset)));
            if(holder.obj == null)
            {
                Helper.LogError("load scenebuild.xml filed........");
                yield break;
            }
            TextAsset textAsset = holder.obj as TextAsset;
            if(textAsset == null)
            {
                Helper.LogError("loas scenebuild.xml  convert to textAsset Failed");
                yield break;
            }
            // m_Build stays null when either check above fails, and GetSceneBase treats that as
            // having no data.
            m_Build=LoadFromXml(textAsset.text);
        }

        public static SceneBuild LoadFromXml(string xmlText)
        {
            XmlDocument mXmlDoc = new XmlDocument();
            Helper.Log("begin  pase scenebuild.xml");
             // LoadXml throws XmlException on malformed text, and nothing in this method catches
             // it.
             mXmlDoc.LoadXml(xmlText);

            //root
            SceneBuild build = new SceneBuild();
            // XmlElement.GetAttribute returns an empty string for a missing attribute, so a root
            // without basePath yields results that start with "/".
            build.basePath = mXmlDoc.DocumentElement.GetAttribute("basePath");
            build.scenePath = mXmlDoc.DocumentElement.GetAttribute("scenePath");
            build.sceneBase = new List<SceneBase>();
            //level1
            foreach(XmlNode sceneBaseNode in mXmlDoc.DocumentElement.ChildNodes)
            {
                // The as cast gives null for comment or text nodes; those nodes are skipped.
                XmlElement sceneBaseElement = sceneBaseNode as XmlElement;
                if (sceneBaseElement == null)
                    continue;
                SceneBase sceneBase = new SceneBase();
                sceneBase.name = sceneBaseElement.GetAttribute("name");
                sceneBase.scene = new List<Scene>();
                foreach (XmlNode sceneNode in sceneBaseElement.ChildNodes)
                {
                    XmlElement sceneElement = sceneNode as XmlElement;
                    if (sceneElement == null)
                        continue;
                    Scene scene = new Scene();
                    scene.name = sceneElement.GetAttribute("name");
                    sceneBase.scene.Add(scene);
                }
                build.sceneBase.Add(sceneBase);
            }
            Helper.Log("end pase scenebuild.xml");
            return build;
        }

        public IEnumerator GetSceneBase(string scene,StringHolder outData)
        {
            if (m_Loaded == false)
            {
                yield return FTSceneManager.GetManager().StartCoroutine(LoadXML());
                // Set after the first attempt even if that attempt failed, so a failed load is not
                // retried and later calls find m_Build null.
                m_Loaded = true;
            }
            if(m_Build == null)
            {
                yield break;
            }
            else
            {
                // Every base is searched, and later matches overwrite earlier ones: with basePath
                // "scenes" and scene s1 listed under bases a and b, outData.str ends as
                // "scenes/b". If no base lists the scene, outData.str is left unchanged.
                foreach(SceneBase item in m_Build.sceneBase)
                {
                    Scene exist = item.scene.Find((obj)=>{
                        return obj.name == scene;
                    });
                    if(exist != null)
                    {
                        outData.str = m_Build.basePath+"/"+item.name;
                    }
                }
            }
        }
        #region
        public class SceneBuild
        {
            public string basePath;

            public string scenePath;

            public List<SceneBase> sceneBase;
        }

        public class SceneBase
        {
            public string name;     //scene base name 

            public List<Scene> scene;
        }

        public class Scene
        {
            public string name;   //scene name
        }
        #endregion
    }
}
