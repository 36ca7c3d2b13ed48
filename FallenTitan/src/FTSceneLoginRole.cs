/*
 * Builds the login role scene. On start it turns off fog, sets black ambient light, plays the
 * login music when music is enabled and it is not already the current track, starts loading the
 * scene, and opens the window for the static login type. Loading runs in a fixed order: create the
 * model camera, apply the lightmap, apply the light probes, then instantiate the scene prefab with
 * its textures. Only after that is the camera depth lowered and IsLoaded set.
 */
using UnityEngine;
using System.Collections;
using ZalveFen;
using PBMessage;
using FallenTitan;
using System.IO;

public class FTSceneLoginRole : GTScene
{
    /// <summary>
    /// Set before this scene starts. LoginCount matches neither case in OpenWindowByType, so with
    /// this default no window opens.
    /// </summary>
    public static TypeLoginRole m_default_login_type = TypeLoginRole.LoginCount;
    GameObject m_scene_camera;

    public GameObject SceneCamera
    {
        get { return m_scene_camera; }
    }

    protected override void OnStart()
    {
        base.OnStart();

        RenderSettings.fog = false;
        RenderSettings.ambientLight = Color.black;
        if(LocalConfig.singleton().GetConfig().Music && AudioManager.singleton().currentBg != "Login.mp3")
        {
            StartCoroutine(AudioManager.singleton().playBg("Login.mp3"));
        }
        StartCoroutine(LoadScene());
        // The window opens right away, in the same OnStart call that starts the loading coroutine.
        OpenWindowByType(m_default_login_type);
    }

    public IEnumerator LoadScene()
    {
        // The camera is created first with depth 205. It is dropped to 0 only after every load
        // step has finished.
        InitSceneCamera();

        //加载场景光照贴图
        yield return StartCoroutine(SetLightMap("model/scene/RY-CZ/RY-CZ_Lightmap"));
        //加载场景光照探针
        yield return StartCoroutine(SetLightProbes("model/scene/RY-CZ/RY-CZ_LightProbes.asset"));
        //加载场景基础模型
        yield return StartCoroutine(LoadScene("RY-CZ"));

        if(m_scene_camera != null)
            m_scene_camera.camera.depth = 0;

        IsLoaded = true;
    }

    //获取场景模型
    public IEnumerator LoadScene(string scene_name)
    {
        GTResourceManager.ObjectHolder h = new GTResourceManager.ObjectHolder();
        string[] sceneDepend = null;
        StringHolder strHolder = new StringHolder();
        // The base dependency name is returned through strHolder because a coroutine cannot return
        // a value.
        yield return StartCoroutine(FTSceneBuild.getInstance().GetSceneBase(scene_name, strHolder));
        string sceneBase = strHolder.str;
        // When there is no base name, the prefab loads with a null dependency list.
        if (sceneBase != null)
        {
            sceneDepend = new string[1];
            sceneDepend[0] = sceneBase;
            Helper.Log("get scene depend path :" + sceneBase);
        }
        yield return StartCoroutine(GTResourceManager.AssetBundleLoadAsync(h, "model/scene/" + scene_name + "/" + scene_name + ".prefab", typeof(GameObject), true, sceneDepend));
        if (h.obj == null)
        {
            // If the prefab fails to load, nothing is instantiated, but the caller still goes on
            // and sets IsLoaded.
            yield break;
        }

        GameObject obj = h.obj as GameObject;

        MeshRenderer mr = obj.GetComponent<MeshRenderer>();
        if (mr != null && mr.sharedMaterials != null)
        {
            for (int i = 0; i < mr.sharedMaterials.Length; ++i)
            {
                Material mat = mr.sharedMaterials[i];
                if (mat != null)
                {
                    // A suffix that starts with " (" is cut from the material name. For example,
                    // "Rock (Instance)" becomes "Rock", which gives
                    // "model/scene_base/texture/jpg/Rock.jpg".
                    int index = mat.name.IndexOf(" (");
                    string textureName = "";
                    if (index >= 0)
                    {
                        textureName = mat.name.Substring(0, index);
                    }
                    else
                    {
                        textureName = mat.name;
                    }
                    string asset_path = "model/scene_base/texture/jpg/" + textureName + ".jpg";
                    string asset_file_name = GTResourceManager.GetDataPath() + asset_path + ".unity3d";
                    // A texture bundle is loaded only if its .unity3d file exists on disk. The JPG
                    // path is tried first, then the PNG path. If neither exists, the material
                    // keeps its current texture.
                    if (File.Exists(asset_file_name))
                    {
                        GTResourceManager.ObjectHolder holder = new GTResourceManager.ObjectHolder();
                        yield return StartCoroutine(GTResourceManager.AssetBundleLoadAsync(holder, asset_path, typeof(Texture2D)));
                        mat.mainTexture = holder.obj as Texture;
                    }
                    else
                    {
                        asset_path = "model/scene_base/texture/png/" + textureName + ".png";
                        asset_file_name = GTResourceManager.GetDataPath() + asset_path + ".unity3d";
                        if (File.Exists(asset_file_name))
                        {
                            GTResourceManager.ObjectHolder holder = new GTResourceManager.ObjectHolder();
                            yield return StartCoroutine(GTResourceManager.AssetBundleLoadAsync(holder, asset_path, typeof(Texture2D)));
                            mat.mainTexture = holder.obj as Texture;
                        }
                    }
                }
            }
        }

        // The instance is parented under the current scene and reset to its origin with unit
        // scale. The layer is set to GROUND, which the model camera's culling mask includes.
        GameObject go = (GameObject)Instantiate(obj);
        go.transform.parent = GTSceneManager.GetManager().GetCurrentScene().transform;
        go.transform.position = Vector3.zero;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        Helper.SetLayer(go.transform, "GROUND");
    }
    //加载场景贴图
    public IEnumerator SetLightMap(string path)
    {
        // Uses a single lightmap slot that holds only the far texture.
        LightmapData[] maps = new LightmapData[1];
        maps[0] = new LightmapData();
		
		GTResourceManager.ObjectHolder holder = new GTResourceManager.ObjectHolder();
	    yield return StartCoroutine(GTResourceManager.AssetBundleLoadAsync(holder, path + ".exr", typeof(Texture2D)));
		if (holder.obj == null)
		{
		    // If the lightmap texture fails to load, the existing lightmap settings stay
		    // unchanged.
		    yield break;
		}
	    maps[0].lightmapFar = holder.obj as Texture2D;
		
		
        LightmapSettings.lightmaps = maps;
        LightmapSettings.lightmapsMode = LightmapsMode.NonDirectional;
		LightmapSettings.bakedColorSpace = ColorSpace.Linear;
    }

    //加载场景光照探针
    public IEnumerator SetLightProbes(string path)
    {
        string lightprobesfile = path;
        if (File.Exists(GTResourceManager.GetDataPath() + lightprobesfile + ".unity3d"))
        {
            GTResourceManager.ObjectHolder holder = new GTResourceManager.ObjectHolder();
            yield return StartCoroutine(GTResourceManager.AssetBundleLoadAsync(holder, lightprobesfile, typeof(LightProbes)));
            if (holder.obj != null)
            {
                LightmapSettings.lightProbes = holder.obj as LightProbes;
            }
            else
            {
                Helper.LogWarning("load LightProbes.asset file is error,the object is not LightProbes");
                // Light probes are cleared whenever loading fails, so probes from an earlier scene
                // are not kept.
                LightmapSettings.lightProbes = null;
            }
        }
        else
        {
            Helper.LogWarning("load LightProbes.asset file error,can not find file");
            LightmapSettings.lightProbes = null;
        }
    }

    private void OpenWindowByType(TypeLoginRole loginType)
    {
        switch (loginType)
        {
            case TypeLoginRole.LoginCreateRole:
                GTWindowManager.OpenWindow(this, "ui/scene_login_create_role/ui", GTWindow.WindowLayer.Window, typeof(LoginCreatetRoleWindow));
                break;
            case TypeLoginRole.LoginSelectRole:
                GTWindowManager.OpenWindow(this, "ui/scene_login_select_role/ui", GTWindow.WindowLayer.Window, typeof(LoginSelectRoleWindow));
                break;
        }
    }
    private void InitSceneCamera()
    {
        if (m_scene_camera == null)
        {
            m_scene_camera = new GameObject("ModelCamera");
            m_scene_camera.transform.parent = transform;
            Camera temp_camera = m_scene_camera.AddComponent<Camera>();
            temp_camera.gameObject.layer = LayerMask.NameToLayer("Default");
            temp_camera.clearFlags = CameraClearFlags.SolidColor;
            temp_camera.backgroundColor = Color.black;
            temp_camera.depth = 205f;
            // This camera draws only the GROUND and PLAYER layers. Its solid black background
            // hides anything behind it while its depth is 205.
            temp_camera.cullingMask = GTSceneManager.GetLayerMask(GTSceneManager.LAYER.GROUND) | GTSceneManager.GetLayerMask(GTSceneManager.LAYER.PLAYER);
            //camera
            m_scene_camera.transform.localPosition = new Vector3(2.72f, 0.46f, 4.5f);
            m_scene_camera.transform.localRotation = Quaternion.Euler(new Vector3(3.2f, 223.37f, 0));
            temp_camera.nearClipPlane = .3f;
            temp_camera.fieldOfView = 60f;
            m_scene_camera.transform.localScale = new Vector3(1f, 1f, 1f);
            m_scene_camera.SetActive(true);
        }
    }

}
