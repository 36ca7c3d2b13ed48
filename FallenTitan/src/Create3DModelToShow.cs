/*
 * Renders a character model off-screen into a texture that an NGUI UITexture can show, and lets
 * the UI spin it. Awake builds three children in order: a scaled, rotated parent for the model, a
 * camera and a light. It then calls InitModel, which points the camera at a temporary
 * RenderTexture, so WIDTH and HEIGHT must already be set. ChangeModel is a coroutine that loads
 * the body with the chosen fashion and weapon, puts it under the parent and swaps its materials to
 * unlit ones. setTexture hands the render texture to a UITexture, and RotateModel turns the
 * parent. OnDestroy releases the texture.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using FallenTitan;
using ZalveFen;

/// <summary>
/// create model for show at Ngui 
/// including rotate
/// </summary>
public class Create3DModelToShow : MonoBehaviour {

    public int WIDTH;                       //Texture width
    public int HEIGHT;                      //Texture height

    /// <summary>
    /// Four fashion ids, which Awake fills from the local player's first four entries; the
    /// SetFashionList setter can replace them before ChangeModel reads them.
    /// </summary>
    public List<int> m_fashionlist;  //外面传进来的时装列表

    private int m_weaponId;                 //weapon id

    private GameObject m_camera_obj;
    private GameObject m_light_obj;

    private RenderTexture m_rendertexture;

    /// <summary>
    /// The currently shown model; ChangeModel replaces it and destroys the old one only when asked
    /// to.
    /// </summary>
    private GameObject m_Player_fbx;        //根据角色创建的模型
    /// <summary>
    /// Rotation target for RotateModel; every loaded model is parented here, so it inherits the
    /// 250x scale and 180-degree turn set in Awake.
    /// </summary>
    private GameObject m_player_parent;     //运动控制的模型
    private Profession m_cur_profession;

    /// <summary>
    /// Layer name given to the camera, the light and every model child; InitChild relies on it so
    /// the camera's culling mask catches the whole model.
    /// </summary>
    private string m_player_layer = "Default";//模型显示隔离层
    private string[] proName = new string[] { "warrior", "mage", "archer", "pastor" };//角色名
    private uint Data_roleid = 0;

    private bag_info_model bagmodel;
    public uint ChangeRoldData 
    {
        get { return this.Data_roleid; }
        set { this.Data_roleid=value; }
    }
    void Start()
    {

    }
    void Awake()
    {
        // Needs at least four entries in the player's fashion array, because indexes 0 to 3 are
        // read directly.
        int[] npc_fashion = FTPlayerLocal.Instance().fashion;
        m_fashionlist = new List<int>() { npc_fashion[0], npc_fashion[1], npc_fashion[2], npc_fashion[3] };
        if (m_player_parent == null)
        {
            m_player_parent = new GameObject("Player_parent");
            m_player_parent.transform.parent = gameObject.transform;
            m_player_parent.transform.localPosition = Vector3.zero;
            m_player_parent.transform.localScale = 250f * new Vector3(1, 1, 1);
            // The 180-degree yaw turns the model to face the camera, which sits on the negative
            // local z side.
            m_player_parent.transform.localEulerAngles = new Vector3(0, 180f, 0);
        }
        if (m_camera_obj == null)
        {
    
            m_camera_obj = new GameObject("ModelCamera"); 
            m_camera_obj.gameObject.name = "ModelCamera";
            
            
            m_camera_obj.transform.parent = gameObject.transform;
            m_camera_obj.transform.localPosition = new Vector3(-10, 250, -1100);
            m_camera_obj.transform.localScale = Vector3.one;
            m_camera_obj.layer = LayerMask.NameToLayer(m_player_layer);
            Camera cam = m_camera_obj.AddComponent<Camera>();//设置摄像机参数
            m_camera = cam;
            // A mask of 1 selects only layer 0, which is Unity's built-in Default layer and
            // matches m_player_layer.
            cam.cullingMask = 1;
            cam.fieldOfView = 45;
            cam.farClipPlane = 10f;
            cam.nearClipPlane = 0.001F;
            cam.clearFlags = CameraClearFlags.SolidColor;
            m_camera_obj.gameObject.SetActive(true);
        }
        if (m_light_obj == null)
        {
            m_light_obj = new GameObject("ModelLight");//灯光设置
            m_light_obj.transform.parent = gameObject.transform;

            m_light_obj.transform.localPosition = Vector3.zero;
            m_light_obj.transform.localScale = Vector3.one;
            m_light_obj.layer = LayerMask.NameToLayer(m_player_layer);
            Light light = m_light_obj.AddComponent<Light>();
            light.type = LightType.Point;
            // The light is created inactive; InitModel later changes its type and intensity but
            // does not activate it.
            m_light_obj.SetActive(false);
        }

        // The bag model is cached here because ChangeModel reads its hide flag to decide whether
        // fashion is shown.
        bagmodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Bag) as bag_info_model;
        InitModel();
    }
    void OnDestroy()
    {
        if (m_rendertexture != null)//销毁渲染图
        {
            // Textures from GetTemporary must go back through ReleaseTemporary, not Destroy.
            RenderTexture.ReleaseTemporary(m_rendertexture);
        }

    }
    public Camera GetCamera
    {
        get { return m_camera; }
    }
    public int SetWeaponId { set { m_weaponId = value; } }
    public List<int> SetFashionList { set { m_fashionlist = value; } }
    private Camera m_camera;

    /// <summary>
    /// Inits the model. 初始化模型渲染图
    /// </summary>
    private void InitModel()
    {
        // A temporary ARG B32 texture with a 24-bit depth buffer, sized from the inspector fields
        // WIDTH and HEIGHT.
        m_rendertexture = RenderTexture.GetTemporary(WIDTH, HEIGHT, 24, RenderTextureFormat.ARGB32);
        m_rendertexture.name = "CameraTexture";
        m_rendertexture.filterMode = FilterMode.Point; 
        Camera cam = m_camera_obj.GetComponent<Camera>();
        m_camera = cam;
        cam.targetTexture = m_rendertexture;
        // Overrides the 45-degree field of view set in Awake; aspect 1 keeps the picture square
        // whatever the texture size.
        cam.fieldOfView = 36;
        // Zero alpha makes the background transparent, so only the model shows through the
        // UITexture.
        cam.backgroundColor = new Color(0, 0, 0, 0); //颜色设置黑色
        cam.aspect = 1;
        Light light = m_light_obj.GetComponent<Light>();
        light.type = LightType.Directional;
        light.intensity = 1.13f;
    }

    /// <summary>
    /// Changes the model.
    /// </summary>
    /// <returns>The model.</returns>
    /// <param name="profession">Profession.</param>
    /// <param name="Delete_Existed">If set to <c>true</c> delete_ existed.</param>
    public IEnumerator ChangeModel(Profession profession, bool Delete_Existed)
    {
        // Stored so CheckIfExisted can find models by this profession's name after loading.
        m_cur_profession = profession;
        ZalveFen.GTResourceManager.GameObjectHolder holder = new ZalveFen.GTResourceManager.GameObjectHolder();

        // When the bag's hide flag is on, four zero fashion ids are passed, so the body loads
        // without the fashion from m_fashionlist.
        if (bagmodel.gethideflag == true)
        {
            List<int> tempfashion = new List<int>() { 0, 0, 0, 0 };
            // Runs on the scene manager's coroutine runner and waits for it; holder.obj holds the
            // loaded body afterward.
            yield return FTSceneManager.GetManager().StartCoroutine(CharacterFashion.getFashionBody(holder, tempfashion, m_weaponId, profession));

        }
        else
        //set equipment fashion.
            yield return FTSceneManager.GetManager().StartCoroutine(CharacterFashion.getFashionBody(holder, m_fashionlist, m_weaponId, profession));

        m_camera_obj.gameObject.SetActive(true);
        // With Delete_Existed false the previous model stays under the parent, and CheckIfExisted
        // may then remove a same-named duplicate.
        if (Delete_Existed && m_Player_fbx != null)//是否删除已创建的角色
        {
            DestroyImmediate(m_Player_fbx.gameObject);
        }
        m_Player_fbx = holder.obj;
        m_Player_fbx.transform.parent = m_player_parent.transform;
        m_Player_fbx.gameObject.name = getProfessionName(profession);
        m_Player_fbx.transform.localPosition = Vector3.zero;
        m_Player_fbx.transform.localScale = Vector3.one;
        m_Player_fbx.transform.localEulerAngles = Vector3.one;
        m_Player_fbx.layer = LayerMask.NameToLayer(m_player_layer);
        // Moving the parent to the camera's x keeps the model horizontally centred in view; y and
        // z go back to zero.
        m_player_parent.transform.localPosition = new Vector3(m_camera_obj.transform.localPosition.x, 0, 0);
        FTAddAnimationEnent animation_envent = m_Player_fbx.AddComponent<FTAddAnimationEnent>();//添加动画事件
        // Only the root was set to the model layer above; this applies it to every descendant so
        // the camera renders all parts.
        InitChild(m_Player_fbx.gameObject);

        Renderer[] renders = m_Player_fbx.GetComponentsInChildren<Renderer>();
        foreach (Renderer r in renders)
        {
            // Each renderer gets a new Unlit/Texture material that keeps only the main texture, so
            // the model ignores scene lighting.
            Material temp = new Material(Shader.Find("Unlit/Texture"));
            temp.mainTexture = r.material.mainTexture;
            r.material = temp;
        }


        if (animation_envent != null)
        {
            // Gives the weapon id to the new animation-event component.
            animation_envent.m_weaponId = m_weaponId;
        }
        CheckIfExisted();

        yield return 0;
    }
    //初始化子对象，设置层
    void InitChild(GameObject obj)
    {
        // GetComponentsInChildren includes the root transform itself as well as inactive-free
        // descendants.
        Transform[] childs = obj.transform.GetComponentsInChildren<Transform>();
        foreach (Transform child in childs)
        {
            child.gameObject.layer = LayerMask.NameToLayer(m_player_layer);
        }
    }
    //重复模型检测
    void CheckIfExisted()
    {
        if (m_player_parent == null)
        {
            Helper.LogError("Create3DModelToShow Error !");
        }
        // Searches the whole object, so it finds animation-event components on every model under
        // the parent.
        FTAddAnimationEnent[] temp = this.gameObject.transform.GetComponentsInChildren<FTAddAnimationEnent>();//获取自对象列表
        // With two or more models present, the first one in hierarchy order whose name equals the
        // current profession's name is destroyed, and the search stops after one removal.
        if (temp.Length > 1)
        {
            foreach (FTAddAnimationEnent child in temp)
            {
                if (child.gameObject.name == getProfessionName(m_cur_profession))
                {
                    DestroyImmediate(child.gameObject);
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Texture change.纹理替换
    /// </summary>
    /// <returns>The texture.</returns>
    /// <param name="texture">Texture.</param>
    public IEnumerator setTexture(UITexture texture)
    {
        // Returns without touching the UITexture when InitModel has not yet created the render
        // texture.
        if (m_rendertexture == null)
        {
            yield break;
        }
        texture.mainTexture = m_rendertexture;
        // Switches the UITexture to NGUI's premultiplied shader to display the render texture.
        texture.shader = Shader.Find("Unlit/Premultiplied Colored");
        yield return 0;
    }

    /// <summary>
    /// Rotates the model.旋转模型
    /// </summary>
    /// <param name="delta">Delta.</param>
    public void RotateModel(Vector2 delta)
    {
        if (m_player_parent != null)
        {
            // Half the horizontal drag, negated: a drag of 40 pixels right turns the parent 20
            // degrees the other way about its own up axis.
            float x = -(delta.x * 0.5f);
            m_player_parent.transform.Rotate(Vector3.up, x);
        }
    }

    /// <summary>
    /// Gets the name of the profession.获取角色名
    /// </summary>
    /// <returns>The profession name.</returns>
    /// <param name="profession">Profession.</param>
    public string getProfessionName(Profession profession)
    {
        int Profession = (int)profession;
        string temp = string.Empty;
        // Values 0 to 11 map onto four names in groups: 0, 4 and 5 give "warrior", and so on; for
        // example 7 falls in the second group and returns "mage". Any other value returns an empty
        // string.
        if (Profession == 0 || Profession == 4 || Profession == 5)
        {
            temp = proName[0];
        }
        else if (Profession == 1 || Profession == 6 || Profession == 7)
        {
            temp = proName[1];
        }
        else if (Profession == 2 || Profession == 8 || Profession == 9)
        {
            temp = proName[2];
        }
        else if (Profession == 3 || Profession == 10 || Profession == 11)
        {
            temp = proName[3];
        }
        return temp;
    }
}
