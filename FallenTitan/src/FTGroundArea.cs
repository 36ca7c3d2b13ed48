/*
 * Loads the art and navigation data for one ground area named by assetName. OnLoadedXml, run after
 * the XML is parsed, attaches the area prefab as a child, restores the A* graph from a byte asset
 * and registers it with the main scene, and sets the global lightmap and light probes. It then
 * handles the area according to its name: it swaps in main textures, merges same-material meshes
 * into combined objects, or registers a city letter effect. A skybox is attached at the end, and
 * openAstar adds or removes the A* component later from the same asset paths.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using System.Xml.Serialization;

using FallenTitan;

using ZalveFen;
using Pathfinding.Serialization;

public class FTGroundArea : FTSceneObject
{
    [System.Serializable]
    [System.Xml.Serialization.XmlRootAttribute("FTGroundArea")]
    public class Attribute : FTSceneObject.ObjectAttribute
    {
        /// <summary>
        /// Folder and file stem under model/scene/, e.g. "Area1" means
        /// model/scene/Area1/Area1.prefab together with Area1_astar.bytes, Area1_lightmap.exr and
        /// Area1_LightProbes.asset.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute]
        public string assetName;
    }

    [HideInInspector]
    public Attribute attribute = new Attribute();

    /// <summary>
    /// The instantiated area prefab; it stays null until OnLoadedXml has loaded it.
    /// </summary>
    private GameObject m_AreaObj = null; 

    public override FTComponent.FTAttribute GetAttribute()
    {
        return UpdateTransform(attribute);
    }

    public override void SetAttribute(FTComponent.FTAttribute attr)
    {
        base.SetAttribute(attr);
        attribute = attr as Attribute;
    }

    /// <summary>
    /// When b is false, any A* component is removed, and Destroy takes effect at the end of the
    /// frame. When b is true, the graph is loaded only if no component is present, so repeated
    /// calls don't stack components. Unlike OnLoadedXml, this does not register the new component
    /// with the main scene.
    /// </summary>
    public IEnumerator openAstar(bool b)
    {
        AstarPath astar = this.GetComponent<AstarPath>();
        if(!b)
        {
            if(null != astar)
            {
                UnityEngine.Object.Destroy(astar);
            }
        }
        else if (null == astar)
        {
            // The existence check uses the ".unity3d" suffix, as OnLoadedXml does. The
            // file on disk must carry the suffix used here.
            string asetrfilename = GTResourceManager.GetDataPath() + "model/scene/" + this.attribute.assetName + "/" + this.attribute.assetName + "_astar.bytes.unity3d";
            if (System.IO.File.Exists(asetrfilename))
            {
                GTResourceManager.ObjectHolder assetHolder = new GTResourceManager.ObjectHolder();
                yield return StartCoroutine(GTResourceManager.AssetBundleLoadAsync(assetHolder, "model/scene/" + this.attribute.assetName + "/" + this.attribute.assetName + "_astar.bytes", typeof(TextAsset)));
                if (assetHolder.obj != null)
                {
                    AstarPath newAstar = gameObject.AddComponent<AstarPath>();

                    byte[] astarBytes = ((TextAsset)assetHolder.obj).bytes;
                    // The serializer reads the graph bytes into the component's data;
                    // CloseDeserialize runs only when OpenDeserialize succeeded.
                    AstarSerializer sr = new AstarSerializer(newAstar.astarData);
                    if (sr.OpenDeserialize(astarBytes))
                    {
                        newAstar.astarData.DeserializeGraphsPart(sr);
                        sr.CloseDeserialize();
                    }
                    newAstar.showGraphs = false;
                }
            }
        }
    }

    public GameObject areaObj
    {
        get
        {
            return m_AreaObj;
        }
    }

    public override IEnumerator OnLoadedXml()
    {
        string extfile = ".unity3d";
        Vector3 skyboxpos = Vector3.zero;

        // The whole load runs only while the area has no children; the prefab becomes a child, so
        // a later call skips straight to the skybox.
        if (transform.childCount == 0)
        {
            GTResourceManager.ObjectHolder holder = new GTResourceManager.ObjectHolder();

            string[] sceneDepend = null;
            StringHolder strHolder = new StringHolder();
            // The path that GetSceneBase writes into strHolder becomes the prefab's only
            // dependency; a null result loads the prefab with no dependencies.
            yield return StartCoroutine(FTSceneBuild.getInstance().GetSceneBase(attribute.assetName, strHolder));
            string sceneBase = strHolder.str;
            if (sceneBase != null)
            {
                sceneDepend = new string[1];
                sceneDepend[0] = sceneBase;
                Helper.Log("get scene depend path :" + sceneDepend);
            }
            
            Helper.Log("groudarea.cs 1");
            GTResourceManager.GameObjectHolder h = new GTResourceManager.GameObjectHolder();
            yield return StartCoroutine(GTResourceManager.CreateGameObjectAsyncFromAssetBundle(h, "model/scene/" + attribute.assetName + "/" + attribute.assetName + ".prefab", false, sceneDepend));

            // Without the prefab, the coroutine ends here and no skybox is added.
            if (h.obj == null)
            {
                yield break;
            }

            // With effect sound off, the prefab's child "<assetName>_AudioSource" (e.g.
            // "Area1_AudioSource") is deactivated; Find by plain name only looks at direct
            // children.
            if (AudioManager.singleton().effFlag == false)
            {
                StringBuilder audioChildName = new StringBuilder();
                audioChildName.AppendFormat("{0}_AudioSource", attribute.assetName);
                Transform audioChil = h.obj.transform.Find(audioChildName.ToString());

                if (audioChil != null)
                {
                    audioChil.gameObject.SetActive(false);
                }
            }


            // The prefab is parented before the bounds are computed, so GTModel.GetBounds below
            // covers it.
            h.obj.transform.parent = this.transform;
            h.obj.transform.localPosition = Vector3.zero;
            h.obj.name = attribute.assetName;
            m_AreaObj =  h.obj;
            Helper.Log("groudarea.cs 2");
            //ASTAR 数据加载
            string asetrfilename = GTResourceManager.GetDataPath() + "model/scene/" + this.attribute.assetName + "/" + this.attribute.assetName + "_astar.bytes" +extfile;
            // Existence is checked on the file with the .unity3d suffix, while the bundle load
            // takes the path without it.
            if (System.IO.File.Exists(asetrfilename))
            {
                GTResourceManager.ObjectHolder assetHolder = new GTResourceManager.ObjectHolder();
                yield return StartCoroutine(GTResourceManager.AssetBundleLoadAsync(assetHolder, "model/scene/" + this.attribute.assetName + "/" + this.attribute.assetName + "_astar.bytes", typeof(TextAsset)));
                Helper.Log("FTGroundArea OnLoadedXml 0");
                if (assetHolder.obj != null)
                {
                    Helper.Log("FTGroundArea OnLoadedXml assetHolder.obj != null");
                    AstarPath astar = gameObject.AddComponent<AstarPath>();

                    byte[] astarBytes = ((TextAsset)assetHolder.obj).bytes;
                    AstarSerializer sr = new AstarSerializer(astar.astarData);
                    if (sr.OpenDeserialize(astarBytes))
                    {
                        astar.astarData.DeserializeGraphsPart(sr);
                        sr.CloseDeserialize();
                    }
                    astar.showGraphs = false;



                    // The graph is registered only when a main scene exists.
                    FTSceneMain mainScene = FTSceneManager.GetManager().getMainScene();
                    if (mainScene != null)
                    {
                        mainScene.registerAstar(astar);
                    }
                }
                Helper.Log("FTGroundArea OnLoadedXml assetHolder.obj == null");
            }

            Helper.Log("groudarea.cs 2.5");
            //场景动态光贴图
            bool loadLightMap = EffectFilter.loadlightmap;
            // Turns true only when the lightmap texture actually loads; the mesh combining below
            // relies on it to rewrite UVs.
            bool useLightmap = false;
            if (loadLightMap && System.IO.File.Exists(GTResourceManager.GetDataPath() + "model/scene/" + attribute.assetName + "/" + attribute.assetName + "_lightmap.exr" + extfile))
            {
                holder = new GTResourceManager.ObjectHolder();
                Helper.Log("groudarea.cs 2.5.1");
                yield return StartCoroutine(GTResourceManager.AssetBundleLoadAsync(holder, "model/scene/" + attribute.assetName + "/" + attribute.assetName + "_lightmap.exr", typeof(Texture2D)));
                Helper.Log("groudarea.cs 2.5.2");
                if (holder.obj != null)
                {
                    useLightmap = true;
                    // A single lightmap goes in slot 0, so every renderer that uses lightmapIndex
                    // 0 samples this texture.
                    LightmapData[] maps = new LightmapData[1];
                    maps[0] = new LightmapData();
                    maps[0].lightmapFar = holder.obj as Texture2D;
                    LightmapSettings.lightmaps = maps;
                    LightmapSettings.lightmapsMode = LightmapsMode.Single;
                    LightmapSettings.bakedColorSpace = ColorSpace.Linear; //forLightmap
                }
                else
                {
                    LightmapSettings.lightmaps = null;
                }
            }
            else
            {
                // Without a lightmap (flag off or file missing), a fixed grey ambient of 200/255,
                // about 0.78 per channel, lights the scene. A lightmap file that exists but fails
                // to load clears the lightmaps without setting this ambient.
                RenderSettings.ambientLight = new Color(200.0f / 255.0f, 200.0f / 255.0f, 200.0f / 255.0f, 1); //forLightmap
                LightmapSettings.lightmaps = null;
            }
            Helper.Log("OnLoadedXml 3");
            //场景动态光节点加载，角色光影响设置加载
            string lightprobesfile = "model/scene/" + attribute.assetName + "/" + attribute.assetName + "_LightProbes.asset";
            // Gated by the same lightmap flag; a missing file, or a load that is not LightProbes,
            // clears the probes and logs a warning.
            if (loadLightMap && System.IO.File.Exists(GTResourceManager.GetDataPath() + lightprobesfile + extfile))
            {
                holder = new GTResourceManager.ObjectHolder();
                yield return StartCoroutine(GTResourceManager.AssetBundleLoadAsync(holder, lightprobesfile, typeof(LightProbes)));
                if (holder.obj != null)
                {
                    LightmapSettings.lightProbes = holder.obj as LightProbes;
                }
                else
                {
                    Helper.LogWarning("load LightProbes.asset file is error,the object is not LightProbes");
                    LightmapSettings.lightProbes = null;
                }
            }
            else
            {
                Helper.LogWarning("load LightProbes.asset file error,can not find file");
                LightmapSettings.lightProbes = null;
            }
            Helper.Log("OnLoadedXml 4");
            // Bounds of this object and its children; the centre becomes the skybox's local
            // position, and the mesh grid below divides these bounds.
            Bounds bounds = GTModel.GetBounds(gameObject);
            skyboxpos = bounds.center;
            string assetName = attribute.assetName;
            // Names are tested in this order, so a name with any of these substrings takes the
            // texture branch even if it also contains City.
            if (assetName.Contains("XX") || assetName.Contains("CQ") || assetName.Contains("HSL") || assetName.Contains("YA") || assetName.Contains("RY") || assetName.Contains("GD") || assetName.Contains("TK"))
            {
                // Only the MeshRenderer on the prefab's root object is handled; renderers on its
                // children keep their textures.
                MeshRenderer mr = m_AreaObj.GetComponent<MeshRenderer>();
                if(mr != null && mr.sharedMaterials != null)
                {
                    for (int i = 0; i < mr.sharedMaterials.Length; i++)
                    {
                        Material mat = mr.sharedMaterials[i];
                        if(mat != null)
                        {
                            //先只加载主艺，优化需要
                            int index = mat.name.IndexOf(" (");
                            string textureName;
                            if (index >= 0)
                            {
                                textureName = mat.name.Substring(0, index); 
                            }
                            else
                            {
                                textureName = mat.name;
                            }

                            // The JPG bundle is tried first, then PNG; when neither file exists,
                            // the material is left as it is.
                            string assetPath = "model/scene_base/texture/jpg/" + textureName+".jpg";
                            string assetFileName = ZalveFen.GTResourceManager.GetDataPath() + assetPath + ".unity3d";
                            if (ZalveFen.GTResourceManager.existsFile(assetFileName))
                            {
                                holder = new GTResourceManager.ObjectHolder();
                                yield return StartCoroutine(GTResourceManager.AssetBundleLoadAsync(holder, assetPath, typeof(Texture2D)));
                                mat.mainTexture = holder.obj as Texture;
                            }
                            else
                            {
                                assetPath = "model/scene_base/texture/png/" + textureName+".png";
                                assetFileName = ZalveFen.GTResourceManager.GetDataPath() + assetPath + ".unity3d";
                                if (ZalveFen.GTResourceManager.existsFile(assetFileName))
                                {
                                    holder = new GTResourceManager.ObjectHolder();
                                    yield return StartCoroutine(GTResourceManager.AssetBundleLoadAsync(holder, assetPath, typeof(Texture2D)));
                                    mat.mainTexture = holder.obj as Texture;
                                }
                            }
                        }
                    }

                }
            }
            else if (!assetName.Contains("City") && !assetName.Contains("RY-CZ"))
            {
                Helper.Log("begin combine  scene mesh.....");

                // The DateTime pairs below only log the milliseconds spent in each stage.
                DateTime start = DateTime.Now;
                Helper.Log(start);
                DateTime end = DateTime.Now;
                Helper.Log((end - start).TotalMilliseconds);
                start = end;
                // A 1 by 1 grid gives a single group that holds every qualifying mesh; larger
                // values split the area into cells.
                int groupWidth = 1;
                int groupHeight = 1;
                //分组
                List<MeshFilter>[] groups = new List<MeshFilter>[groupWidth * groupHeight];
                for (int i = 0; i < groups.Length; i++)
                {
                    groups[i] = new List<MeshFilter>();
                }

                end = DateTime.Now;
                Helper.Log((end - start).TotalMilliseconds);
                start = end;

                MeshRenderer[] meshRenderers = GetComponentsInChildren<MeshRenderer>();

                end = DateTime.Now;
                Helper.Log((end - start).TotalMilliseconds);
                start = end;

                //相同材质．分批合并
                if (meshRenderers != null && meshRenderers.Length > 1)
                {
                    for (int i = 0; i < meshRenderers.Length; i++)
                    {
                        // Only renderers on layer 9 are merged, and the combined objects are put
                        // on layer 9 as well.
                        if (meshRenderers[i].gameObject.layer != 9)
                            continue;

                        Vector3 center = meshRenderers[i].bounds.center;
                        bool added = false;
                        for (int j = 0; j < groupHeight; j++)
                        {
                            for (int k = 0; k < groupWidth; k++)
                            {
                                // Cell k spans from min.x + size.x/width*k up to the next cell's
                                // start, start included and end excluded. Example: min.x 0, size.x
                                // 100 and width 2 give [0,50) and [50,100); a centre exactly on
                                // max.x falls in no cell and is not combined.
                                if (center.x >= bounds.min.x + bounds.size.x / groupWidth * k && center.x < bounds.min.x + bounds.size.x / groupWidth * (k + 1))
                                {
                                    if (center.z >= bounds.min.z + bounds.size.z / groupHeight * j && center.z < bounds.min.z + bounds.size.z / groupHeight * (j + 1))
                                    {
                                        groups[j * groupWidth + k].Add(meshRenderers[i].GetComponent<MeshFilter>());
                                        added = true;
                                        break;
                                    }
                                }
                            }
                            if (added == true)
                                break;
                        }
                    }
                }

                end = DateTime.Now;
                Helper.Log((end - start).TotalMilliseconds);
                start = end;

                for (int i = 0; i < groups.Length; i++)
                {
                    MeshFilter[] meshFilterss = groups[i].ToArray();
                    Dictionary<string, List<Material>> mats = new Dictionary<string, List<Material>>();
                    Dictionary<string, List<CombineInstance>> combines = new Dictionary<string, List<CombineInstance>>();
                    for (int j = 0; j < meshFilterss.Length; j++)
                    {
                        CombineInstance combine = default(CombineInstance);
                        // MeshFilter.mesh gives the object its own mesh instance, so the uv2
                        // rewrite below leaves the shared asset untouched.
                        combine.mesh = meshFilterss[j].mesh;
                        // This is a world matrix, so CombineMeshes bakes each part into world
                        // coordinates.
                        combine.transform = meshFilterss[j].transform.localToWorldMatrix;
                        // The source is hidden before the material check, so a renderer without a
                        // material is hidden and also left out of the merge.
                        meshFilterss[j].gameObject.SetActive(false);

                        MeshRenderer render = meshFilterss[j].GetComponent<MeshRenderer>();
                        Material mat = render.sharedMaterial;
                        if (mat == null)
                        {
                            continue;
                        }

                        if (useLightmap)
                        {
                            Vector2[] uv2s = combine.mesh.uv2;

                            for (int l = 0; l < uv2s.Length; l++)
                            {
                                // lightmapTilingOffset holds scale in x,y and offset in z,w.
                                // Example: (0.5, 0.5, 0.25, 0) turns uv2 (0.4, 0.8) into (0.45,
                                // 0.4). Baking this in lets the combined mesh use slot 0 directly;
                                // an index above 0 is logged and its UVs stay as they were.
                                if (render.lightmapIndex <= 0)
                                {
                                    float u = (render.lightmapTilingOffset.z + uv2s[l].x * render.lightmapTilingOffset.x);
                                    float v = (render.lightmapTilingOffset.w + uv2s[l].y*render.lightmapTilingOffset.y);

                                    uv2s[l].Set(u, v);
                                }
                                else if (render.lightmapIndex > 0)
                                {
                                    Helper.LogError("lightmapIndex is " + render.lightmapIndex + ", not support multiple lightmap!!!");
                                }
                                
                            }

                            combine.mesh.uv2 = uv2s;
                        }

                        // Keyed by material name, so separate material instances with the same
                        // name share one combined mesh, drawn with the first instance.
                        if (mats.ContainsKey(mat.name))
                        {
                            mats[mat.name].Add(mat);
                            combines[mat.name].Add(combine);
                        }
                        else
                        {
                            List<Material> mat_list = new List<Material>();
                            mat_list.Add(mat);
                            List<CombineInstance> combine_list = new List<CombineInstance>();
                            combine_list.Add(combine);

                            mats[mat.name] = mat_list;
                            combines[mat.name] = combine_list;
                        }
                    }

                    // One parent per group, holding one child per material name.
                    GameObject mat_obj = new GameObject("group " + i.ToString());
                    mat_obj.transform.parent = this.gameObject.transform;
                    mat_obj.layer = this.gameObject.layer;
                    mat_obj.layer = 9;
                    foreach (KeyValuePair<string, List<Material>> item in mats)
                    {
                        GameObject mesh_obj = new GameObject(item.Key);
                        mesh_obj.transform.parent = mat_obj.transform;
                        mesh_obj.layer = mat_obj.layer;
                        mesh_obj.layer = 9;

                        MeshFilter filter = mesh_obj.AddComponent<MeshFilter>();
                        filter.mesh = new Mesh();
                        // The two true arguments merge all parts into one submesh and apply each
                        // part's matrix.
                        filter.mesh.CombineMeshes(combines[item.Key].ToArray(), true, true);
                        MeshRenderer render = mesh_obj.AddComponent<MeshRenderer>();
                        render.sharedMaterial = item.Value[0];
                        // Combined meshes cast no shadows but do receive them.
                        render.castShadows = false;
                        render.receiveShadows = true;
                        if (useLightmap)
                        {
                             // Slot 0 matches the single lightmap set above and the UVs baked into
                             // the mesh.
                             render.lightmapIndex = 0;
                        }
                    }
                }

                end = DateTime.Now;
                Helper.Log((end - start).TotalMilliseconds);
                start = end;
            }
            else if (assetName.Contains("City"))
            {
                FTSceneMain mainScene = FTSceneManager.GetManager().getMainScene();
                if (mainScene != null && m_AreaObj != null)
                {
                    // For each child of "sence effect" named "xinfeng", the whole "sence effect"
                    // object is registered with the main scene, once per match.
                    Transform sceneEff = m_AreaObj.transform.Find("sence effect");
                    if (sceneEff != null)
                    {
                        int i = 0;
                        while (i != sceneEff.childCount)
                        {
                            Transform eff = sceneEff.GetChild(i);
                            if (string.Equals(eff.name, "xinfeng"))
                            {
                                mainScene.registerLetterEff(sceneEff.gameObject);
                            }
                            i++;
                        }
                    }
                }
            }
        }

        //加载天空盒,默认场景中心
        string skyboxpath = "model/skyBox/skyBox.prefab";
        // Runs on every call, including calls where the load above was skipped.
        GTResourceManager.ObjectHolder skyboxholder = new GTResourceManager.ObjectHolder();
        yield return StartCoroutine(GTResourceManager.AssetBundleLoadAsync(skyboxholder, skyboxpath, typeof(GameObject)));

        if (skyboxholder.obj != null)
        {
            GameObject skybox = UnityEngine.Object.Instantiate(skyboxholder.obj) as GameObject;
            Transform skytrs = skybox.transform;
            skytrs.parent = this.transform;
            // skyboxpos stays zero when the area already had children, and is the bounds centre
            // otherwise.
            skytrs.localPosition = skyboxpos;
            skytrs.localScale = mSkyboxScale;
        }
        else
        {
            Helper.LogWarning("load skybox failed ,can not find mainobject:");
            // After the warning, waits one frame before the coroutine ends.
            yield return 0;
        }
    }

    /// <summary>
    /// Uniform scale of 300 applied to every skybox instance.
    /// </summary>
    private Vector3 mSkyboxScale = new Vector3(300, 300, 300);
}
