using UnityEngine;
using ZalveFen;

/// <summary>
/// Helpers shared by windows: a named copy of a template row, and the window that offers the
/// partners of the last match as friends.
/// </summary>
public class PublicFunc
{
    public static readonly string PVP_FRIEND_PATH = "ui/pvp_friend/ui";

    public static GameObject CloneGameObject(GameObject parent, GameObject template, string name)
    {
        GameObject copy = MathOperation.Clone(template, parent.transform);
        copy.name = name;
        return copy;
    }

    /// <summary>
    /// Back in the city: when the last match left partners in AnInstancePublic, PVP_Friend offers
    /// them as friends.
    /// </summary>
    public static void LoadPvpFriend()
    {
        if (AnInstancePublic.Manager().GetFriendInfo().Count == 0)
        {
            return;
        }
        GTScene scene = FTSceneManager.GetManager().getMainScene();
        GTWindowManager.OpenWindow(scene, PVP_FRIEND_PATH, GTWindow.WindowLayer.SubWindow, typeof(GTWindow));
    }
}
