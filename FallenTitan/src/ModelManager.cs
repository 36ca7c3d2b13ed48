using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Keeps the models, one per Model_Type. InitModel makes the models of the game once an area is
/// chosen: every model class whose constructor names its own type, and those whose constructor
/// takes the type with the type given here. A model made elsewhere (AddModel, e.g. LoginModel by
/// the login scene) is kept as it is. A new model gets Awake, then Start; Update runs every frame.
/// </summary>
public class ModelManager
{
    /// <summary>
    /// The type each model class that takes it in its constructor is made with by InitModel.
    /// </summary>
    private static readonly Dictionary<string, Model_Type> s_ModelTypes = new Dictionary<string, Model_Type>
    {
        { "TaskModel", Model_Type.Model_Task },
        { "EmailModel", Model_Type.Model_Email },
        { "RankModel", Model_Type.Model_Rank },
        { "Plate_info_model", Model_Type.Model_plate },
        { "RuggednessModel", Model_Type.Model_test },
        { "UnionsModel", Model_Type.Model_Union },
        { "EverydayRewardModel", Model_Type.Model_EverydayReward },
        { "LoginRoleModel", Model_Type.Model_LoginRole },
        { "TeamSystem_Model", Model_Type.Model_FbTeam },
        { "account_model", Model_Type.Model_account },
        { "RuneMode", Model_Type.Model_Rune },
        { "FbCardModelNew", Model_Type.Model_FbcardNew },
    };

    private static ModelManager s_Manager = null;

    private Dictionary<Model_Type, BaseModel> m_models = new Dictionary<Model_Type, BaseModel>();
    private List<KeyValuePair<BaseModel, MethodInfo>> m_updates = new List<KeyValuePair<BaseModel, MethodInfo>>();

    public static ModelManager GetModelManager()
    {
        if (s_Manager == null)
        {
            s_Manager = new ModelManager();
        }
        return s_Manager;
    }

    public void InitModel()
    {
        List<BaseModel> created = new List<BaseModel>();
        foreach (Type type in typeof(BaseModel).Assembly.GetTypes())
        {
            if (type.IsAbstract || !type.IsSubclassOf(typeof(BaseModel)))
            {
                continue;
            }
            BaseModel model = null;
            Model_Type modelType;
            try
            {
                if (type.GetConstructor(Type.EmptyTypes) != null)
                {
                    model = Activator.CreateInstance(type) as BaseModel;
                }
                else if (s_ModelTypes.TryGetValue(type.Name, out modelType) && !m_models.ContainsKey(modelType))
                {
                    model = Activator.CreateInstance(type, modelType) as BaseModel;
                }
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
            if (model != null && !m_models.ContainsKey(model.modelType))
            {
                m_models.Add(model.modelType, model);
                created.Add(model);
            }
        }
        foreach (BaseModel model in created)
        {
            model.CallMethod("Awake", null);
        }
        foreach (BaseModel model in created)
        {
            StartModel(model);
        }
    }

    /// <summary>
    /// The model of that type, made (with the type, when its constructor takes one) if there is
    /// none yet.
    /// </summary>
    public BaseModel AddModel<T>(Model_Type modelType) where T : BaseModel
    {
        BaseModel model;
        if (m_models.TryGetValue(modelType, out model))
        {
            return model;
        }
        if (typeof(T).GetConstructor(new Type[] { typeof(Model_Type) }) != null)
        {
            model = Activator.CreateInstance(typeof(T), modelType) as BaseModel;
        }
        else
        {
            model = Activator.CreateInstance(typeof(T)) as BaseModel;
        }
        m_models[modelType] = model;
        model.CallMethod("Awake", null);
        StartModel(model);
        return model;
    }

    private void StartModel(BaseModel model)
    {
        model.CallMethod("Start", null);
        MethodInfo update = model.FindMethod("Update");
        if (update != null)
        {
            m_updates.Add(new KeyValuePair<BaseModel, MethodInfo>(model, update));
        }
    }

    public BaseModel GetModelByName(Model_Type modelType)
    {
        BaseModel model;
        m_models.TryGetValue(modelType, out model);
        return model;
    }

    public bool CheckModelByName(Model_Type modelType)
    {
        return m_models.ContainsKey(modelType);
    }

    public void OnPlayerLogin()
    {
        foreach (BaseModel model in new List<BaseModel>(m_models.Values))
        {
            model.CallMethod(typeof(BaseModel).GetMethod("OnPlayerLogin"), null);
        }
    }

    public void OnPlayerLogout()
    {
        foreach (BaseModel model in new List<BaseModel>(m_models.Values))
        {
            model.CallMethod(typeof(BaseModel).GetMethod("OnPlayerLogout"), null);
        }
    }

    /// <summary>
    /// Ends every model (OnDestroy) and forgets them.
    /// </summary>
    public void ClearModels()
    {
        List<BaseModel> models = new List<BaseModel>(m_models.Values);
        m_models.Clear();
        m_updates.Clear();
        foreach (BaseModel model in models)
        {
            model.Destroy();
        }
    }

    public void Update()
    {
        foreach (KeyValuePair<BaseModel, MethodInfo> update in m_updates.ToArray())
        {
            update.Key.CallMethod(update.Value, null);
        }
    }
}
