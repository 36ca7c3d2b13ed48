using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Base of the game's models: the data of one system, kept by ModelManager under its Model_Type.
/// Views register an object under a function name and get that function (SendMessage) when the
/// model calls updateView with it; views call into the model by name through notifyfunction. A
/// model may declare Awake, Start, Update and OnDestroy (or OnDestory) as a behaviour would:
/// ModelManager calls them. Coroutines and invokes run on the model's own object.
/// </summary>
public class BaseModel
{
    private const BindingFlags MethodFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    protected Model_Type m_model_type;
    /// <summary>
    /// The objects registered for each view function.
    /// </summary>
    protected Dictionary<string, List<GameObject>> m_AllViewObjs = new Dictionary<string, List<GameObject>>();
    private GameObject m_object;
    private XieTongHolder m_runner;
    private Dictionary<string, List<Coroutine>> m_invokes = new Dictionary<string, List<Coroutine>>();

    public BaseModel(Model_Type model_type)
    {
        m_model_type = model_type;
    }

    public Model_Type modelType
    {
        get { return m_model_type; }
    }

    /// <summary>
    /// The name of the model's object.
    /// </summary>
    public string name
    {
        get { return gameObject.name; }
        set { gameObject.name = value; }
    }

    public Model_Type ModelID
    {
        get { return m_model_type; }
        set { m_model_type = value; }
    }

    /// <summary>
    /// The model's object in the scene, made on first use; it runs the model's coroutines.
    /// </summary>
    public GameObject gameObject
    {
        get
        {
            if (m_object == null)
            {
                m_object = new GameObject(GetType().Name);
                m_runner = m_object.AddComponent<XieTongHolder>();
            }
            return m_object;
        }
    }

    public virtual void Start()
    {
    }

    public virtual void initNetwork()
    {
    }

    public virtual void OnPlayerLogin()
    {
    }

    public virtual void OnPlayerLogout()
    {
    }

    public void RegisterViewObject(string function, GameObject obj)
    {
        if (obj == null)
        {
            return;
        }
        List<GameObject> objs;
        if (!m_AllViewObjs.TryGetValue(function, out objs))
        {
            objs = new List<GameObject>();
            m_AllViewObjs[function] = objs;
        }
        if (!objs.Contains(obj))
        {
            objs.Add(obj);
        }
    }

    public void UngisterViewObject(GameObject obj)
    {
        foreach (List<GameObject> objs in m_AllViewObjs.Values)
        {
            objs.Remove(obj);
        }
    }

    public void UngisterViewObject(string function, GameObject obj)
    {
        List<GameObject> objs;
        if (m_AllViewObjs.TryGetValue(function, out objs))
        {
            objs.Remove(obj);
        }
    }

    public void updateView(string function)
    {
        updateView(function, null);
    }

    /// <summary>
    /// Sends function with arg to every object registered for it; objects destroyed since are
    /// dropped.
    /// </summary>
    public void updateView(string function, object arg)
    {
        List<GameObject> objs;
        if (!m_AllViewObjs.TryGetValue(function, out objs))
        {
            return;
        }
        objs.RemoveAll(obj => obj == null);
        foreach (GameObject obj in objs.ToArray())
        {
            if (obj != null)
            {
                obj.SendMessage(function, arg, SendMessageOptions.DontRequireReceiver);
            }
        }
    }

    public void notifyfunction(string function)
    {
        notifyfunction(function, null);
    }

    /// <summary>
    /// Calls the model's own method of that name, with arg when it takes one.
    /// </summary>
    public void notifyfunction(string function, object arg)
    {
        if (!CallMethod(function, arg))
        {
            Helper.LogError(GetType().Name + " has no function " + function);
        }
    }

    /// <summary>
    /// Calls the method of that name declared by the model's class or a base of it, if there is
    /// one; true when there was.
    /// </summary>
    public bool CallMethod(string function, object arg)
    {
        MethodInfo method = FindMethod(function, arg);
        if (method == null)
        {
            return false;
        }
        CallMethod(method, arg);
        return true;
    }

    /// <summary>
    /// Calls one of the model's methods as the engine calls a behaviour's: a method that returns an
    /// enumerator runs as a coroutine, and what it throws is logged and goes no further.
    /// </summary>
    public void CallMethod(MethodInfo method, object arg)
    {
        try
        {
            object result = method.Invoke(this, method.GetParameters().Length == 0 ? null : new object[] { arg });
            if (result is IEnumerator)
            {
                StartCoroutine((IEnumerator)result);
            }
        }
        catch (TargetInvocationException e)
        {
            Debug.LogException(e.InnerException);
        }
    }

    /// <summary>
    /// The method of that name, with no parameter or one, that the model's class declares (or
    /// else the nearest base class); of its overloads, the one whose parameter takes arg.
    /// </summary>
    public MethodInfo FindMethod(string function, object arg = null)
    {
        for (Type type = GetType(); type != typeof(object); type = type.BaseType)
        {
            MethodInfo found = null;
            foreach (MethodInfo method in type.GetMethods(MethodFlags | BindingFlags.DeclaredOnly))
            {
                if (method.Name == function && method.GetParameters().Length <= 1
                    && (found == null || method.GetParameters().Length == 1 && method.GetParameters()[0].ParameterType.IsInstanceOfType(arg)))
                {
                    found = method;
                }
            }
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }

    public Coroutine StartCoroutine(IEnumerator routine)
    {
        GameObject obj = gameObject;
        return m_runner.StartCoroutine(routine);
    }

    public void Invoke(string function, float time)
    {
        List<Coroutine> list;
        if (!m_invokes.TryGetValue(function, out list))
        {
            list = new List<Coroutine>();
            m_invokes.Add(function, list);
        }
        list.Add(StartCoroutine(InvokeLater(function, time)));
    }

    public void CancelInvoke(string function)
    {
        List<Coroutine> list;
        if (m_invokes.TryGetValue(function, out list))
        {
            foreach (Coroutine routine in list)
            {
                if (routine != null)
                {
                    m_runner.StopCoroutine(routine);
                }
            }
            list.Clear();
        }
    }

    private IEnumerator InvokeLater(string function, float time)
    {
        yield return new WaitForSeconds(time);
        CallMethod(function, null);
    }

    /// <summary>
    /// Ends the model: its OnDestroy (or OnDestory) runs, the handlers it left registered on the
    /// logic server's client go (the model made in its place registers its own), and its object goes.
    /// </summary>
    public void Destroy()
    {
        CallMethod("OnDestroy", null);
        CallMethod("OnDestory", null);
        FallenTitan.FTGameClient client = GetClient();
        if (client != null)
        {
            client.UnRegisterMessageHandlers(this);
        }
        if (m_object != null)
        {
            UnityEngine.Object.Destroy(m_object);
        }
    }

    /// <summary>
    /// The logic server's client, null before it is made.
    /// </summary>
    protected FallenTitan.FTGameClient GetClient()
    {
        return FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
    }

    /// <summary>
    /// Sends a request with no body to the logic server, when its client is there.
    /// </summary>
    protected void SendEmpty(GameMessage command)
    {
        FallenTitan.FTGameClient client = GetClient();
        if (client != null)
        {
            client.SendMessageEmpty((int)command);
        }
    }

    /// <summary>
    /// Sends a request to the logic server, when its client is there.
    /// </summary>
    protected void Send<T>(GameMessage command, T message)
    {
        FallenTitan.FTGameClient client = GetClient();
        if (client != null)
        {
            client.SendProtoBuf<T>((int)command, message);
        }
    }
}
