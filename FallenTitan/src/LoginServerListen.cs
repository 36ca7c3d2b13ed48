/*
 * Forwards the base listener's connect and disconnect events to the m_connected and m_disconnect
 * callbacks, passing the Login client id. Connect reports only when the manager returns a Login
 * client, and disconnect passes whichever id was last stored.
 */
using FallenTitan;
using System.Net.Sockets;

//连接登录服务器对象
public class LoginServerListen:FTGameClient.NetStateListner
{
    //连接成功或失败事件
    //<参数ClientId:服务器ID>
    public delegate void ClientEvent(FTClientManager.ClientId clientID);
    public ClientEvent m_connected;
    public ClientEvent m_disconnect;

    /// <summary>
    /// Set only by a successful connect, so a disconnect before that passes the enum's default
    /// value.
    /// </summary>
    FTClientManager.ClientId m_current_server;
    public LoginServerListen()
    {
        OnConnect += OnConnectHandle;
        OnDisconnect += OnDisconnectHandle;
        update += updateHandle;
    }

    public void OnConnectHandle()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Login);
        if (client != null)
        {
            m_current_server = FTClientManager.ClientId.Login;
            if (m_connected != null)
            {
                m_connected(m_current_server);
            }
        }
    }
    public void OnDisconnectHandle()
    {
        if (m_disconnect != null)
        {
            m_disconnect(m_current_server);
        }
    }
    public void updateHandle()
    {

    }
}
