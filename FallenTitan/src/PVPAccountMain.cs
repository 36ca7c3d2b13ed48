/*
 * Sets up the PVP result window. On Start, a coroutine creates a dedicated camera under this
 * object and loads a warrior body model beside it, with every renderer switched to an unlit
 * texture material. The confirm button closes this window and opens the same smithy window as the
 * dungeon settlement screen.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ZalveFen;

public class PVPAccountMain : MonoBehaviour
{
    GameObject m_camera_obj;
    /// <summary>
    /// Indexed by getProfessionName; the order must stay warrior, mage, archer, pastor.
    /// </summary>
    string[] proName = new string[4] {"warrior","mage","archer","pastor"};
    string m_player_layer = "Default"; 

    void Start()
    {
        // The profession is fixed to warrior here.
        StartCoroutine(ChangeModel(Profession.P_WARRIOR)); 
    }

    void OnButtonClick(GameObject obj)
    {
        if(null == obj)
        {
            return;
        }

        switch(obj.name)
        {
            case "ButtonConfirm":
                CloseWindow();
                GTScene scene = FallenTitan.FTCharacterManager.GetManager().GetScene();
                //打开武器商店
                GTWindowManager.OpenWindow(
                    scene,
                    "ui/scene_fbcardnew/OpenPlateNew",
                    GTWindow.WindowLayer.SubWindow,
                    typeof(FTWindowSmithy),
                    null,
                    true,
                    true);
                break;
        }
    }

    void CloseWindow()
    {
        GTWindowManager.closeWindow(gameObject);
    }

    //*换职业人物；1战士2法师3弓箭手4牧师
    public IEnumerator ChangeModel(Profession profession)
    {
        //摄像机的参数调整 
        m_camera_obj = new GameObject("ModelCamera");
        m_camera_obj.gameObject.name = "ModelCamera";
        m_camera_obj.transform.parent = transform;
        m_camera_obj.transform.localPosition = new Vector3(1.5f, 1.83f, 5f);
        m_camera_obj.transform.localScale = Vector3.one;
        m_camera_obj.transform.localEulerAngles = new Vector3(9.66f, 211.23f, 2.17f);
        // cullingMask 1 renders only layer 0. Depth 301 with CameraClearFlags.Nothing draws the
        // model over lower-depth cameras without clearing their output.
        m_camera_obj.layer = LayerMask.NameToLayer(m_player_layer);
        Camera modelCamera = m_camera_obj.AddComponent<Camera>();
        modelCamera.cullingMask = 1;
        modelCamera.fieldOfView = 45f;
        modelCamera.farClipPlane = 10;
        modelCamera.nearClipPlane = 0.001f;
        modelCamera.depth = 301;
        modelCamera.clearFlags = CameraClearFlags.Nothing;
        m_camera_obj.gameObject.SetActive(true);

        //Player_fbx载入
        GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
        // Four zero fashion ids are passed. The coroutine runs on FTSceneManager, and holder.obj
        // is read only after it finishes.
        List<int> tempfashion = new List<int>() { 0, 0, 0, 0 };
        yield return FTSceneManager.GetManager().StartCoroutine(
            CharacterFashion.getFashionBody(holder, tempfashion, 0, profession));
        GameObject  m_Player_fbx = holder.obj;
        m_Player_fbx.transform.parent = transform;//使其成为场景空物体的子物体。
        m_Player_fbx.gameObject.name = getProfessionName(profession);
        m_Player_fbx.transform.localPosition = Vector3.zero;
        m_Player_fbx.transform.localScale = Vector3.one;
        m_Player_fbx.transform.localEulerAngles = Vector3.one;
        m_Player_fbx.layer = LayerMask.NameToLayer(m_player_layer);
        m_Player_fbx.AddComponent<FTAddAnimationEnent>();
        //人物载入结束 

        Renderer[] renders = m_Player_fbx.GetComponentsInChildren<Renderer>();
        foreach (Renderer render in renders)
        {
            // Each renderer gets its own new material that keeps only the old main texture.
            Material m_material = new Material(Shader.Find("Unlit/Texture"));
            m_material.mainTexture = render.material.mainTexture;
            render.material = m_material;
        }
    }

    /// <summary>
    /// Maps profession values 0, 4 and 5 to warrior; 1, 6 and 7 to mage; 2, 8 and 9 to archer; and
    /// 3, 10 and 11 to pastor. Any other value gives an empty string.
    /// </summary>
    public string getProfessionName(Profession profession)
    {
        int pro = (int)profession;
        string name = string.Empty;

        if (pro == 0 || pro == 4 || pro == 5)
        {
            name = proName[0];
        }
        else if (pro == 1 || pro == 6 || pro == 7)
        {
            name = proName[1];
        }
        else if (pro == 2 || pro == 8 || pro == 9)
        {
            name = proName[2];
        }
        else if (pro == 3 || pro == 10 || pro == 11)
        {
            name = proName[3];
        }

        return name;
    }


}
