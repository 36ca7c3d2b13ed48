/*
 * Runs a dialog that announces either a newly obtained pet (mode 1) or a pet's advancement (mode
 * 2) and shows the pet's 3D model. The static Open methods store the pet id, advance level, mode
 * and, for advancement, the message in static fields, then open the window. Start reads those
 * fields later, so they must be set before the window is created, and the last call wins. Start
 * builds an offscreen camera that renders into a temporary texture shown on a UITexture, fills the
 * labels for the chosen mode, and requests the model asynchronously. OnDestroy releases the
 * texture and the camera.
 */
using UnityEngine;
using ZalveFen;
using PBMessage;
using FallenTitan;

public class ui_getnewpet : MonoBehaviour
{
    private RenderTexture m_rendertexture;
    private Transform Petparent;
    private GameObject m_3Dmodel;
    /// <summary>
    /// Static so that values set by the Open methods before the window exists are still there when
    /// Start runs. Mode 1 shows the new-pet view, 2 the advancement view, and any other value
    /// neither.
    /// </summary>
    private static int m_petid = 0;
    private static int m_advance = 0;
    private static int m_type =  0;
    private static GM_NewPetInfoChange petdata;

    /// <summary>
    /// Prefix for widget paths under this object; ShowNewPetInfo writes its paths out in full
    /// instead.
    /// </summary>
    private string m_BasePath = "Camera/Anchor/";

    /// <summary>
    /// Read in Start before the model request begins, so it is set by the time GetPetModelCallBack
    /// scales the model.
    /// </summary>
    private float petmodelscale = 1.0f;

    void Start ()
    {
        // Must run before the model request, because GetPetModelCallBack ignores the model while
        // Petparent is null.
        CreateRenderTextrue();

        GetPetScale();

        if(m_type == 1)
            ShowNewPetInfo();
        else if(m_type == 2)
            ShowAttributeUp();

	StartCoroutine(Pet.getPetBody(m_petid, new GameObjectCallback(GetPetModelCallBack)));

	StartCoroutine(AudioManager.singleton().playEff("uieffect/10044.mp3"));
    }

    void GetPetScale()
    {
        petmodelscale = PetInfoManager.GetInstance().ReadPetModelScale(m_petid, m_advance);
    }

    void Btn_SureOnclicked()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        ZalveFen.GTWindowManager.closeWindow(this.gameObject);
    }

    public static void OpenGetNewPetUI(int Petid)
    {
        m_petid = Petid;
        // Reset so that an earlier advancement's level does not affect the scale read for the new
        // pet.
        m_advance = 0;
        m_type = 1;

        GTScene scene = FTCharacterManager.GetManager().GetScene();
        // Opens on the Dialog layer, while the advancement view uses GrandsonWindow.
        GTWindowManager.OpenWindow(scene, "ui/scene_pet/NewPetDiolog", GTWindow.WindowLayer.Dialog, typeof(FTWindowGetNewPet));
    }

    public static void OpenPetAttributeUpUI(GM_NewPetInfoChange info)
    {
        // Invalid input opens nothing and leaves the earlier static values as they were.
        if(info == null || info.petinfo == null)
            return;
        
        m_petid = info.petinfo.petid;
        m_advance = info.petinfo.advance;
        m_type = 2;
        petdata = info;

        GTScene scene = FTCharacterManager.GetManager().GetScene();
        GTWindowManager.OpenWindow(scene, "ui/scene_pet/NewPetDiolog", GTWindow.WindowLayer.GrandsonWindow, typeof(FTWindowGetNewPet));
    }
  
    void ShowNewPetInfo()
    {
        string m_petname = string.Empty;
        int m_PropertyType = 0;
        
        LocalConifg local_config = LocalConifg.getInstance();
        // On failure the labels keep their prefab text and the Newpet panel is never made visible.
        if (!local_config.open("game.db"))
        {
            Helper.LogError("open local game.db failed");
            return;
        }

        localItem ItemGet;
        string query = "select * from type_pet where id = " + m_petid.ToString() + " ;";
        // Only the first row is used. With no row, the name stays empty and property type 0 is
        // used.
        if (local_config.getLocalItem(query, out ItemGet))
        {
            if (ItemGet.read())
            {
                m_petname = ItemGet.getByColumnName("name", string.Empty);
                m_PropertyType = ItemGet.getByColumnName("petpropertytype", 0);
                ItemGet.close();
            }
        }

        string m_PropertyTypeIconName = PetInfoManager.GetInstance().GetPetPropertyTypeIconName(m_PropertyType);

        Helper.ChangeSprite(this.transform, "Camera/Anchor/Newpet/PetInfo/type", m_PropertyTypeIconName);
        Helper.ChangeLabeText(this.transform, "Camera/Anchor/Newpet/PetInfo/name", m_petname);
        // Types outside 0..5 use the "pet_type -1" text; for example, type 3 localizes "pet_type
        // 3".
        if(m_PropertyType < 0 || m_PropertyType > 5)
            Helper.ChangeLabeText(this.transform, "Camera/Anchor/Newpet/PetInfo/pettype", Localization.Localize("pet_type -1"));
        else
            Helper.ChangeLabeText(this.transform, "Camera/Anchor/Newpet/PetInfo/pettype", Localization.Localize("pet_type " + m_PropertyType));

        // Alpha 1 reveals the new-pet panel; the advancement panels are revealed only by
        // ShowAttributeUp.
        SetPanelAlphaValue("Camera/Anchor/Newpet", 1.0f);
    }

    void ShowAttributeUp()
    {
        if(petdata == null || petdata.petinfo == null)
            return;

        SetPanelAlphaValue("Camera/Anchor/AdvanceUp", 1.0f);
        SetPanelAlphaValue("Camera/Anchor/AdvanceUp/UnlockSkill", 1.0f);

        ShowPetNewSkill(petdata.petinfo.petid, petdata.petinfo.advance);
        SetAttributeChange(petdata.petinfo);
    }

    void SetPanelAlphaValue(string path, float value)
    {
        Transform target = this.transform.Find(path);
        if(target != null)
        {
            UIPanel panel = target.GetComponent<UIPanel>();
            if(panel != null)
                panel.alpha = value;
        }
    }

    void ShowPetNewSkill(int petid, int riselevel)
    {
        LocalConifg local_config = LocalConifg.getInstance();
        if(!local_config.open("game.db"))
        {
            Helper.LogError("open local game.db failed");
            return;
        }

        string skillname = string.Empty;
        int skillico = 0;

        localItem ItemSkill;
        // Joins the pet's skills at the given advance level with their skill definitions and keeps
        // rows with skilltype 0; only the first row is read.
        string queryskill = "select * from type_pet_skill,type_skill where type_pet_skill.petid = {0} and type_pet_skill.riselevel = {1} and type_pet_skill.skilltype = 0 and type_pet_skill.skillid = type_skill.id ;";
        queryskill = string.Format(queryskill, petid, riselevel);
        bool isgeted = local_config.getLocalItem(queryskill, out ItemSkill);
        if(isgeted && ItemSkill != null)
        {
            if(ItemSkill.read())
            {
                skillname = ItemSkill.getByColumnName("skillname", string.Empty);
                skillico = ItemSkill.getByColumnName("iconid", skillico);
                ItemSkill.close();
            }
        }

        Helper.ChangeLabeText(this.transform, m_BasePath + "AdvanceUp/UnlockSkill/name", skillname);

        // The file name comes from the iconid column, so 1203 gives "1203.png"; with no row it
        // becomes "0.png".
        Transform target = Helper.ChangeTexture(this.transform, m_BasePath + "AdvanceUp/UnlockSkill/icon", skillico.ToString() + ".png");
        if(target != null)
        {
            target.localScale = new Vector3(60, 60, 1);
        }
    }

    void CreateRenderTextrue()
    {
        GameObject titlecamera = new GameObject();
        titlecamera.name = "NewpetCamera";
        titlecamera.transform.localScale = Vector3.one;
        // Placed far from the origin; the model is later positioned in this camera's local space.
        titlecamera.transform.localPosition = new Vector3(20000, 20000, 20000);
        titlecamera.transform.localEulerAngles = new Vector3(0, 0, 0);

        // 512x512 with a 24-bit depth buffer. Because it is a temporary texture, OnDestroy returns
        // it with ReleaseTemporary.
        m_rendertexture = RenderTexture.GetTemporary(512,512,24, RenderTextureFormat.ARGB32);
        m_rendertexture.name = "CameraTexture";

        Camera tc = titlecamera.AddComponent<Camera>();
        if(tc != null)
        {
            tc.targetTexture = m_rendertexture;
            tc.orthographic = true;
            // Half-height 1.5 with aspect 1 frames a 3x3 unit square, matching the square texture.
            tc.orthographicSize = 1.5f;
            tc.aspect = 1.0f;
        }
        
        Transform target = this.transform.Find("Camera/Anchor/public/petmodel");
        if(target != null)
        {
            // Dragging the displayed image turns the model through OnDragPetModel.
            UIEventListener.Get(target.gameObject).onDrag = OnDragPetModel; 
            
            UITexture m_UITexture = target.GetComponent<UITexture>();
            if(m_UITexture != null)
            {
                m_UITexture.mainTexture = tc.targetTexture;
            }
        }

        Petparent = titlecamera.transform;
    }
    
    void OnDragPetModel(GameObject obj, Vector2 delta)
    {
        if(m_3Dmodel != null)
        {
            // Half a degree per pixel of horizontal drag, negated: a 40-pixel drag to the right
            // turns the model -20 degrees about the up axis.
            float needTurnAngle = - (delta.x * 0.5f);
            m_3Dmodel.transform.Rotate(Vector3.up, needTurnAngle);
        }
    }

    void SetAttributeChange(GM_NewPetInfo info)
    {
        if(info == null)
            return;

        int playerlevel = info.level;
        // Compares stats at the previous advance level with the current one, both at info.level;
        // advance 0 gives a from-level of -1.
        int fromriselevel = info.advance - 1;
        int toriselevel = info.advance;
        int petid = info.petid;

        PetAttributeInfo attr_1 = PetInfoManager.GetInstance().GetPetAttribute(playerlevel, petid, fromriselevel);
        PetAttributeInfo attr_2 = PetInfoManager.GetInstance().GetPetAttribute(playerlevel, petid, toriselevel);

        // The labels show the old values first; AddAttributeEffect then gives each label its old
        // and new value.
        Helper.ChangeLabeText(this.transform, m_BasePath + "AdvanceUp/attribute/HP/value", attr_1.HP.ToString());
        Helper.ChangeLabeText(this.transform, m_BasePath + "AdvanceUp/attribute/Attack/value", attr_1.Attack.ToString());
        Helper.ChangeLabeText(this.transform, m_BasePath + "AdvanceUp/attribute/Defense/value", attr_1.Defense.ToString());

        AddAttributeEffect(m_BasePath + "AdvanceUp/attribute/HP/value", attr_1.HP, attr_2.HP);
        AddAttributeEffect(m_BasePath + "AdvanceUp/attribute/Attack/value", attr_1.Attack, attr_2.Attack);
        AddAttributeEffect(m_BasePath + "AdvanceUp/attribute/Defense/value", attr_1.Defense, attr_2.Defense);
    }

    void AddAttributeEffect(string path, int from, int to)
    {
        Transform target = this.transform.Find(path);
        if(target != null)
        {
            AttributeUpLabelEffect effect = target.GetComponent<AttributeUpLabelEffect>();
            if(effect == null)
            {
                // An effect already on the label is reused, and one is added only the first time.
                effect = target.gameObject.AddComponent<AttributeUpLabelEffect>();
            }
            effect.SetNewValue(from, to);
        }
    }

    void GetPetModelCallBack(GameObject petmodel)
    {
        if(petmodel != null && Petparent != null)
        {
            // Any model from an earlier callback is destroyed, so only the latest one stays under
            // the camera.
            if(m_3Dmodel)
            {
                GameObject.DestroyImmediate(m_3Dmodel);
                m_3Dmodel = null;
            }
            
            SkinnedMeshRenderer skin = petmodel.GetComponentInChildren<SkinnedMeshRenderer>();
            if(skin != null)
                skin.material.shader = Shader.Find("Unlit/Texture");
            petmodel.transform.parent = Petparent;
            // Local to the camera: 2 units in front and 0.7 down, turned 180 degrees about y and
            // tilted 10 degrees about x.
            petmodel.transform.localPosition = new Vector3(0, -0.7f, 2f);
            petmodel.transform.localEulerAngles = new Vector3(10.0f, 180.0f, 0.0f);
            petmodel.transform.localScale = Vector3.one * petmodelscale;
            // The idle clip is set to loop before playing, so it repeats for as long as the dialog
            // is open.
            AnimationState state = petmodel.animation["idle"];
            state.wrapMode = WrapMode.Loop;
            petmodel.animation.Play("idle");
            
            m_3Dmodel = petmodel;
        }
    }

    void OnDestroy()
    {
        if(m_rendertexture != null)
        {
            RenderTexture.ReleaseTemporary(m_rendertexture);
        }
        
        if(Petparent != null)
        {
            // Destroying the camera object also destroys the model parented under it.
            GameObject.Destroy(Petparent.gameObject);
        }
    }
}
