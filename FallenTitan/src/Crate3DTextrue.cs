/*
 * Renders a character model off-screen into a temporary render texture so the UI can display it.
 * Awake, or a later ChangeMode call, builds the camera, the texture and two directional lights
 * under this object. SetEuipInfo fills fashion_list and m_weapon_id from equipment records.
 * ChangeMode or ChangeMiddleMode then load a model asynchronously, parent it under PlayerParent,
 * move it onto the render layer and replace its materials. setTexture hands the texture to an NGUI
 * UITexture, RotateMode turns the model as the user drags, and ClearModel or CheckModelNum remove
 * models again. The loaded scene sits in a static field, so every instance shares it.
 */
using UnityEngine;
using System.Collections;
using ZalveFen;
using FallenTitan;
using System.Collections.Generic;
using PBMessage;

public class Crate3DTextrue : MonoBehaviour {

    private GameObject camera_obj;
    private RenderTexture renderTexture;
    private GameObject light_obj;

    private GameObject light_left_obj;
    private GameObject Player_fbx;
    private GameObject m_player_parent;
    private Profession m_current_prosession;
    private Camera m_role_camera;
    /// <summary>
    /// Four fashion slots indexed by equipment grid, each holding a type id; 0 means the slot is
    /// empty.
    /// </summary>
    public List<int> fashion_list;
    private List<GMEquipInfo> m_equip_info;
    public int m_weapon_id = 0;

    public int w = 256;
    public int h = 256;

    private string m_str_layer = "Default";

    /// <summary>
    /// Static and shared by every instance; LoadScene sets it and DeleteScene destroys it.
    /// </summary>
    public static GameObject m_current_scene = null;

    public bool m_is_play_audio = false;

    private static Dictionary<string, int> tt;

    public Camera RoleCamera { get { return m_role_camera; } }

    public GameObject Player_Fbx { get { return Player_fbx; } }

    public GameObject Player_Parent { get { return m_player_parent; } }

    public GameObject Light_Obj { get { return light_obj; } }

	void Awake () 
    {
        // The render setup is built only when any of the camera, the light or the texture is
        // missing.
        if (camera_obj == null || light_obj == null || renderTexture == null)
        {
            // Starts with four empty slots, so SetEuipInfo can run later; it returns early while
            // this list is null.
            fashion_list = new List<int>() { 0, 0, 0, 0 };
            InitCreateModel();
            // Every model loaded later is parented here, so RotateMode can turn it and ClearModel
            // can remove it.
            m_player_parent = new GameObject("PlayerParent");
            m_player_parent.transform.parent = this.transform;
            m_player_parent.transform.localPosition = Vector3.zero;
            m_player_parent.transform.localScale = Vector3.one;
        }     
	}

    public void SetEuipInfo(List<GMEquipInfo> equip_info)
    {
        // Before Awake has run, fashion_list is null and the call is ignored.
        if (equip_info == null || fashion_list == null)
        {
            return;
        }
        m_equip_info = equip_info;
        // Resets all slots and the weapon, so items missing from the new list don't carry over
        // from an earlier call.
        fashion_list = new List<int>() { 0, 0, 0, 0 };
        m_weapon_id = 0;
        foreach (var pEquip in m_equip_info)
        {
            // A packid of -2 marks a fashion item; for example packid -2, grid 1, type 305 gives
            // fashion_list[1] = 305. A grid of 4 or more is ignored.
            if (pEquip.packid == -2)
            {
                if (fashion_list.Count > pEquip.grid)
                {
                    fashion_list[pEquip.grid] = pEquip.type;
                }
            }
            else if (pEquip.packid == -1)
            {
                // A packid of -1 marks worn equipment, and only grid 0 sets the weapon id.
                if (pEquip.grid == 0)
                {
                    m_weapon_id = pEquip.type;
                }
            }
        }
    }

	void OnDestroy () 
    {
        if (renderTexture != null)
        {
            // The texture came from RenderTexture.GetTemporary in InitCreateModel, so it is handed
            // back to Unity's pool rather than destroyed.
            RenderTexture.ReleaseTemporary(renderTexture);
        }
	}

    void InitCreateModel()
    {
        if (FallenTitan.FTCharacterManager.GetManager() != null && FallenTitan.FTCharacterManager.GetManager().GetScene() != null)
        {
            // This looks for a ModelCamera already present under the local player's character in
            // the character scene; if one is found it is reused.
            Transform trans = FallenTitan.FTCharacterManager.GetManager().GetScene().gameObject.transform.Find("scene/character " + FallenTitan.FTPlayerLocal.roleInfo.m_RoleID + "/ModelCamera");
            if (trans != null)
            {
                camera_obj = trans.gameObject;
            }
        }

        // Places the rig 2000 units away along z, apart from the rest of the scene.
        this.transform.localPosition = new Vector3(0, 0, 2000);
        // A w by h texture (256 by 256 by default) with a 24-bit depth buffer, so the model
        // renders with correct occlusion.
        renderTexture = RenderTexture.GetTemporary(this.w, this.h, 24);
        renderTexture.name = "CameraTexture";
        renderTexture.filterMode = FilterMode.Point;

        // m_role_camera is assigned only in this branch; when a found camera is reused, RoleCamera
        // stays null.
        if (camera_obj == null)
        {//没初始化过, 就自己生成摄像机
            camera_obj = new GameObject("ModelCamera");
            camera_obj.transform.parent = this.transform;
            Camera camer = camera_obj.AddComponent<Camera>();
            camer.gameObject.layer = LayerMask.NameToLayer(this.m_str_layer);
            camer.clearFlags = CameraClearFlags.SolidColor;
            // Renders into the texture rather than to the screen.
            camer.targetTexture = renderTexture;
            camer.fieldOfView = 27f;

            m_role_camera = camer;
            camer.orthographicSize = 1f / FTSceneManager.screenScale;
            camera_obj.transform.localPosition = new Vector3(48f, 114f, -1000);
            camera_obj.transform.localScale = new Vector3(1, 1, 1);
            camera_obj.SetActive(true);
        }
        else
        {//初始化过了, 直接改输出texture
            Camera camer = camera_obj.GetComponent<Camera>();
            camer.targetTexture = this.renderTexture;
        }

        // Both lights start disabled; SetLightIntensity enables them and sets their colour and
        // intensity.
        light_obj = new GameObject("ModeRightlLight");
        Light light = light_obj.AddComponent<Light>();
        light.gameObject.layer = LayerMask.NameToLayer(this.m_str_layer);
        light.transform.parent = this.transform;
        light.transform.localPosition = new Vector3(19f, 3.0f, -10.5f);
        light.transform.Rotate(new Vector3(327f, 323f, 186f));
        light.transform.localScale = Vector3.one;
        light.type = LightType.Directional;
        light.intensity = 1.13f;
        light.enabled = false;

        light_left_obj = new GameObject("ModelLeftLight");
        Light light_left = light_left_obj.AddComponent<Light>();
        light_left.gameObject.layer = LayerMask.NameToLayer(this.m_str_layer);
        light_left.transform.parent = this.transform;
        light_left.transform.localPosition = new Vector3(18.99292f, 2.903076f, -10.40817f);
        light_left.transform.Rotate(new Vector3(30, 215, 171));
        light_left.transform.localScale = Vector3.one;
        light_left.type = LightType.Directional;
        light_left.intensity = 1.13f;
        light_left.enabled = false;
    }

    void SetLightIntensity(Profession profession, bool is_enable)
    {
        string resNmae = Player.professhionToResName(profession);
        if (light_left_obj == null || light_obj == null)
        {
            return;
        }
        float left_intensity = 0.0f;
        float right_intensity = 0.0f;
        switch (resNmae)
        {
            case "warrior":
                left_intensity = 0.72f;
                right_intensity = 0.82f;
                break;
            case "mage":
                left_intensity = 0.51f;
                right_intensity = 0.47f;
                break;
            case "archer":
                left_intensity = 0.42f;
                right_intensity = 0.56f;
                break;
            case "pastor":
                left_intensity = 0.76f;
                right_intensity = 1.04f;
                break;
        }
        right_intensity = 0.42f;
        left_intensity = 0.89f;
        // Each light gets a fixed tint and is turned on or off together with the other, following
        // is_enable.
        Light light = light_left_obj.GetComponent<Light>();
        if (light != null)
        {
            light.intensity = left_intensity;
            light.color = new Color(195f / 255f, 238f / 255f, 255f / 255f);
            light.enabled = is_enable;
        }
        light = light_obj.GetComponent<Light>();
        if (light != null)
        {
            light.intensity = right_intensity;
            light.color = new Color(1f, 251f / 255f, 98f / 255f);
            light.enabled = is_enable;
        }
    }

    public void DeleteMode()
    {
        if (Player_fbx != null)
        {
            // Destroys only the model most recently assigned to Player_fbx; other children of
            // PlayerParent remain.
            GameObject.Destroy(Player_fbx);
        }
    }

    public IEnumerator ChangeMode(Profession profession)
    {
        if (camera_obj == null || light_obj == null || renderTexture == null)
        {
            InitCreateModel();
        }
        SetLightIntensity(profession, true);
        // Copied before the yield, so the animation component receives the weapon id from the
        // start of the call even if SetEuipInfo changes m_weapon_id during the load.
        int weapon_id = m_weapon_id;

        GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
        // Runs the load on the scene manager's coroutine runner and waits for it to finish filling
        // holder.obj.
        yield return FTSceneManager.GetManager().StartCoroutine(CharacterFashion.getFashionBody(holder, fashion_list, m_weapon_id, profession));

        // If the load failed, nothing is attached and the previous model stays as it is.
        if (holder == null || holder.obj == null)
        {
            yield break;
        }
        Player_fbx = holder.obj;
        Player_fbx.layer = LayerMask.NameToLayer(this.m_str_layer) | LayerMask.NameToLayer("Default");
        Player_fbx.transform.parent = this.m_player_parent.transform;
        Player_fbx.transform.localPosition = Vector3.zero;
        Player_fbx.transform.localScale = Vector3.one;
        Player_fbx.transform.localEulerAngles = Vector3.one;
        // Moves the whole hierarchy onto the render layer, because setting the layer on the root
        // object doesn't change its children.
        LoopChild(Player_fbx);
        Renderer[] renders = Player_fbx.GetComponentsInChildren<Renderer>();
        foreach (var pRender in renders)
        {
            // Each renderer gets a new material with this shader that keeps only the old main
            // texture; its other material settings are dropped.
            Material material = new Material(Shader.Find("ZalveFen/VertexLit/Diffuse"));
            material.mainTexture = pRender.material.mainTexture;
            pRender.material = material;
        }

        // Passes the profession, the weapon and the audio flag on to the animation-event component
        // added to the model.
        FTAddAnimationEnent animation_event = Player_fbx.AddComponent<FTAddAnimationEnent>();
        if (animation_event != null)
        {
            animation_event.m_profession = profession;
            animation_event.m_weaponId = weapon_id;
            animation_event.m_is_play_audio = m_is_play_audio;
        }
    }

    public IEnumerator ChangeMiddleMode(Profession profession)
    {
        if (camera_obj == null || light_obj == null || renderTexture == null)
        {
            InitCreateModel();
        }
        SetLightIntensity(profession, true);
        GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
        // For P_ProfessionCount the model is a prefab loaded by name from the middlecharacter
        // path; every other profession gets its assembled fashion body.
        if (profession == Profession.P_ProfessionCount)
        {
            string resName = Player.professhionToResName(profession);
            string path = "anim/middlecharacter/" + resName + "/" + resName + ".prefab";
            yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.CreateGameObjectAsyncFromAssetBundle(holder, path, false));
        }
        else
        {
            yield return FTSceneManager.GetManager().StartCoroutine(CharacterFashion.getFashionBody(holder, fashion_list, m_weapon_id, profession));
        }
        if (holder == null || holder.obj == null)
        {
            yield break;
        }
        Player_fbx = holder.obj;
        Player_fbx.layer = LayerMask.NameToLayer(this.m_str_layer) | LayerMask.NameToLayer("Default");
        Player_fbx.transform.parent = this.m_player_parent.transform;
        Player_fbx.transform.localPosition = Vector3.zero;
        Player_fbx.transform.localScale = Vector3.one;
        Player_fbx.transform.localEulerAngles = Vector3.one;
        LoopChild(Player_fbx);
        Renderer[] renders = Player_fbx.GetComponentsInChildren<Renderer>();
        foreach (var pRender in renders)
        {
            string shader_name = null;
            if (profession == Profession.P_ARCHER)
            {
                shader_name = "ZalveFen/VertexLit/Diffuse";
            }
            else
            {
                shader_name = "ZalveFen/VertexLit/Diffuse";
            }
            Material material = new Material(Shader.Find(shader_name));
            material.mainTexture = pRender.material.mainTexture;
            pRender.material = material;
        }

        FTAddAnimationEnent animation_event = Player_fbx.AddComponent<FTAddAnimationEnent>();
        if (animation_event != null)
        {
            animation_event.m_profession = profession;
            animation_event.m_weaponId = m_weapon_id;
            animation_event.m_is_play_audio = m_is_play_audio;
        }
    }


    public IEnumerator LoadScene(string scene_name)
    {
        // When a scene is already loaded, h stays null and the coroutine ends at the next check
        // without touching that scene.
        GTResourceManager.GameObjectHolder h = null;
        if (m_current_scene == null)
        {
            h = new GTResourceManager.GameObjectHolder();
            yield return StartCoroutine(GTResourceManager.CreateGameObjectAsyncFromAssetBundle(h, "model/scene/" + scene_name + "/" + scene_name + ".prefab", true));
        	
            // Assigned before the null check, so a failed load leaves m_current_scene null and the
            // next call tries again.
            m_current_scene = h.obj;
            if (h.obj == null)
            {
                yield break;
            }
                  
        }
        if (h == null)
        {
            yield break;
        }
        GameObject scene = h.obj;
        scene.transform.parent = GTSceneManager.GetManager().GetCurrentScene().transform;
        scene.transform.position = Vector3.zero;
        scene.transform.localPosition = Vector3.zero;
        // Scaled by screenScale to match the camera's orthographic size, which is also derived
        // from it.
        scene.transform.localScale = Vector3.one * FTSceneManager.screenScale;
        Helper.SetLayer(scene.transform, "GROUND");
    }

    public static void DeleteScene()
    {
        if (m_current_scene != null)
        {
            // Destroys the object at once instead of at the end of the frame; the static field
            // still refers to the destroyed object.
            DestroyImmediate(m_current_scene);
        }
    }

    public void RotateMode(Vector2 delta)
    {
        if (m_player_parent != null)
        {
            // Half a degree per unit of horizontal drag, with the sign reversed: dragging 40 units
            // to the right turns the model -20 degrees about PlayerParent's local up axis.
            float angles = -(delta.x * 0.5f);
            m_player_parent.transform.Rotate(Vector3.up, angles);
        }
    }

    private void LoopChild(GameObject obj)
    {
        // GetComponentsInChildren includes the root's own Transform, so the root object is moved
        // onto the layer too.
        Transform[] transforms = obj.transform.GetComponentsInChildren<Transform>();
        foreach (Transform pForm in transforms)
        {
            pForm.gameObject.layer = LayerMask.NameToLayer(this.m_str_layer);
        }
    }

    public IEnumerator setTexture(UITexture texture)
    {
        if (camera_obj == null)
        {
            camera_obj = FallenTitan.FTCharacterManager.GetManager().GetScene().gameObject.transform.Find("character " + FallenTitan.FTPlayerLocal.roleInfo.m_RoleID + "/ModelCamera").gameObject;
        }
        Camera camera = camera_obj.GetComponent<Camera>();
        // If the camera belongs to the local player's character, it renders only the LOCAL_PLAYER
        // layer with a close near plane; otherwise it renders only layer 0, which is the Default
        // layer.
        if (camera_obj.transform.parent.name == "character " + FallenTitan.FTPlayerLocal.roleInfo.m_RoleID)
        {
            camera.cullingMask = GTSceneManager.GetLayerMask(GTSceneManager.LAYER.LOCAL_PLAYER);
            camera.nearClipPlane = 0.01f;
        }
        else
        {
            camera.cullingMask = 1<<0;
        }

        texture.mainTexture = renderTexture;
        texture.shader = Shader.Find("Unlit/Transparent Colored");
        // Does all its work at once, then ends at the first step.
        yield break;
    }

    public IEnumerator SetLightMap(string path)
    {
        // Replaces every scene lightmap with a single slot.
        LightmapData[] maps = new LightmapData[1];
        maps[0] = new LightmapData();

        GTResourceManager.ObjectHolder holder = new GTResourceManager.ObjectHolder();
        yield return StartCoroutine(GTResourceManager.AssetBundleLoadAsync(holder, path + ".exr", typeof(Texture2D)));
        // If the texture doesn't load, the current lightmap settings are left unchanged.
        if (holder.obj == null)
        {
            yield break;
        }
        maps[0].lightmapFar = holder.obj as Texture2D;
        LightmapSettings.lightmaps = maps;
        LightmapSettings.lightmapsMode = LightmapsMode.NonDirectional;
        LightmapSettings.bakedColorSpace = ColorSpace.Linear;
    }

    /// <summary>
    /// 删除玩家模型
    /// </summary>
    public void ClearModel()
    {
        if (m_player_parent == null)
        {
            return ;
        }
        int child_count = m_player_parent.transform.childCount;
        List<GameObject> need_destroy_list = new List<GameObject>();
        // Children are gathered first and destroyed afterwards; Destroy takes effect at the end of
        // the frame.
        for (int i = 0; i < child_count; ++i)
        {
            Transform child_transform = m_player_parent.transform.GetChild(i);
            if (child_transform != null)
            {
                need_destroy_list.Add(child_transform.gameObject);
            }
        }
        foreach (var pChild in need_destroy_list)
        {
            if (pChild == null)
            {
                continue;
            }
            Destroy(pChild);
        }
        need_destroy_list.Clear();
    }

    string[] proName = new string[] { "warrior", "mage", "archer", "pastor" };

    /// <summary>
    /// 检查有几个玩家模型出来 如果有两个 比较名字和当前职业的选择
    /// </summary>
    public void CheckModelNum(Profession which_mode)
    {
        if (m_player_parent == null)
        {
            return;
        }
        int child_count = m_player_parent.transform.childCount;
        List<GameObject> need_destroy_list = new List<GameObject>();
        // With one model or none there is nothing to trim.
        if (child_count > 1)
        {
            string currentName = proName[(int)which_mode];
            int index = 0;
            for (int i = 0; i < child_count; ++i)
            {
                Transform child_transform = m_player_parent.transform.GetChild(i);
                if (child_transform == null)
                {
                    continue;
                }
                // Removes models whose name lacks the chosen profession's name, but stops once
                // only one would remain. For example, with children warrior, archer and mage and
                // mage chosen, warrior and archer are removed. With warrior and archer and mage
                // chosen, only warrior is removed, so one model always stays.
                if (child_transform.name.Contains(currentName) == false &&(child_count - index) > 1)
                {
                    need_destroy_list.Add(child_transform.gameObject);
                    index++;
                }
            }

            // Destruction waits until after the index walk, so DestroyImmediate can't shift the
            // children that GetChild is reading.
            foreach (var pChild in need_destroy_list)
            {
                if (pChild == null)
                {
                    continue;
                }
                GameObject.DestroyImmediate(pChild);
            }
            need_destroy_list.Clear();
        }
    }
}
