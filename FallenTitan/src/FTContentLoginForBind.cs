using FallenTitan;

/// <summary>
/// Connects to the login server again to bind a guest account, and once connected has LoginModel
/// go on with the binding (ReContentSerceAndToBind).
/// </summary>
public class FTContentLoginForBind : FTGameClient.NetStateListner
{
    private static FTContentLoginForBind p_Singleton = null;

    public static FTContentLoginForBind GetInstance()
    {
        if (p_Singleton == null)
        {
            p_Singleton = new FTContentLoginForBind();
        }
        return p_Singleton;
    }

    private FTContentLoginForBind()
    {
        OnConnect += OnConnectHandle;
    }

    public void ReContentLoginServe(string ip, int port)
    {
        FTClientManager.GetManager().Connect(FTClientManager.ClientId.Login, ip, port, this);
    }

    private void OnConnectHandle()
    {
        LoginModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Login) as LoginModel;
        if (model != null)
        {
            model.notifyfunction("ReContentSerceAndToBind", null);
        }
    }
}
