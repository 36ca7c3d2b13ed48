using UnityEngine;
using ZalveFen;

/// <summary>
/// Short messages to the player: a line that shows for a moment in the current scene (at a
/// place, at the top or in the middle of the screen), and the choices offered on a player's
/// name in the chat.
/// </summary>
public class PromptMessage
{
    /// <summary>
    /// Seconds a message stays on screen.
    /// </summary>
    private const float ShowSeconds = 2f;

    private static readonly Vector3 TopPosition = new Vector3(0, 250, 0);

    private static PromptMessage m_interface;

    private GameObject m_last_message;
    private GameObject m_top_message;
    private GameObject m_center_message;

    private PromptMessage()
    {
    }

    public static PromptMessage GetInterface()
    {
        if (m_interface == null)
        {
            m_interface = new PromptMessage();
        }
        return m_interface;
    }

    public void notifyOneEvent(string text)
    {
        notifyOneEvent(Vector3.zero, text);
    }

    public void notifyOneEvent(Vector3 position, string text)
    {
        notifyOneEvent(position, text, false);
    }

    /// <summary>
    /// A message at a place; with replace, the message shown before it goes.
    /// </summary>
    public void notifyOneEvent(Vector3 position, string text, bool replace)
    {
        if (replace && m_last_message != null)
        {
            Object.Destroy(m_last_message);
        }
        m_last_message = Show("PromptMessage", position, text);
    }

    /// <summary>
    /// A message at the top of the screen; with replace, the one shown there before goes.
    /// </summary>
    public void NotifyTopMessage(string text, bool replace)
    {
        if (replace && m_top_message != null)
        {
            Object.Destroy(m_top_message);
        }
        m_top_message = Show("PromptTopMessage", TopPosition, text);
    }

    /// <summary>
    /// A message in the middle of the screen; with replace, the one shown there before goes.
    /// </summary>
    public void NotifyCenterMessage(string text, bool replace)
    {
        if (replace && m_center_message != null)
        {
            Object.Destroy(m_center_message);
        }
        m_center_message = Show("PromptCenterMessage", Vector3.zero, text);
    }

    /// <summary>
    /// A player's name was picked in the chat: a private chat with them opens.
    /// </summary>
    public void notifyPlayerFunction(string name, int roleId, int vip_lv)
    {
        BaseModel chat = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Chat);
        if (chat != null)
        {
            chat.notifyfunction("OpenChat", roleId + "," + name + "," + vip_lv);
        }
    }

    private GameObject Show(string name, Vector3 position, string text)
    {
        GameObject message = new GameObject(name);
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        if (scene != null)
        {
            message.transform.parent = scene.transform;
        }
        message.transform.localPosition = position;
        UILabel label = message.AddComponent<UILabel>();
        label.text = text;
        Object.Destroy(message, ShowSeconds);
        return message;
    }
}
