using System;
using System.Collections.Generic;
using UnityEngine;
using ZalveFen;

/// <summary>
/// The game's scene manager. It waits, switched off, in the first scene until GTUpdateManager has
/// brought the resources up to date and switches it on; it then opens FIRST_SCENE_TYPE and runs the
/// per-frame work of the models, the wait spinner and the client events' (un)registrations.
/// The role fields below describe a role to play without a server ("role see"): set roleName (and
/// the rest) and a scene runs with that role locally; sceneName opens that scene directly.
/// </summary>
public class FTSceneManager : GTSceneManager
{
    public static Type FIRST_SCENE_TYPE = typeof(FTSceneNewLogin);
    /// <summary>
    /// How much larger than the design size the screen is; GTUpdateManager sets it at start.
    /// </summary>
    public static float screenScale = 1f;

    private static FTSceneManager s_Manager = null;

    public string sceneName = string.Empty;
    public string roleName = string.Empty;
    public Profession profession;
    public int seeRoleLv = 1;
    public int weaponId = 0;
    public int stengthLv = 0;
    public int petId = 0;
    public int[] fashionInfo = new int[4];
    public List<int> skillData = new List<int>();
    public List<int> skillLv = new List<int>();
    public List<int> buffs = new List<int>();
    public bool unmatched = false;
    public bool hasAi = false;
    public bool triggerEnable = true;

    public static new FTSceneManager GetManager()
    {
        // The first scene holds the manager switched off (so not yet awake) until the update ends.
        if (s_Manager == null)
        {
            UnityEngine.Object[] managers = Resources.FindObjectsOfTypeAll(typeof(FTSceneManager));
            return managers.Length > 0 ? managers[0] as FTSceneManager : null;
        }
        return s_Manager;
    }

    protected override void Awake()
    {
        base.Awake();
        s_Manager = this;
    }

    void Start()
    {
        StartCoroutine(FallenTitan.FTWorldInformation.Instance().LoadXml());
        LoadAndGotoScene(FIRST_SCENE_TYPE, null, null);
    }

    void Update()
    {
        ModelManager.GetModelManager().Update();
        Wait.update();
        ClientEvent.singleton().update();
    }

    public bool isRoleSee()
    {
        return !string.IsNullOrEmpty(roleName);
    }

    public GTScene currentScene()
    {
        return GetCurrentScene();
    }

    public FTSceneMain getMainScene()
    {
        return GetCurrentScene() as FTSceneMain;
    }
}
