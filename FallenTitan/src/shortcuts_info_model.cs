/*
 * Keeps the Consumable store in step with the server's shortcut bar. initNetwork hooks one handler
 * to both reply commands on the logic client, and OnPlayerLogout unhooks it and empties the store.
 * A full list reply clears the store and refills it. A set reply writes one slot, and only when
 * its result is 0. Both then refresh the ShowConsumable views. Server positions count from 0,
 * while Consumable slots count from 1.
 */
using FallenTitan;
using PBMessage;
using ZalveFen;

/// <summary>
/// The consumable shortcut bar: reads the bar from the logic server, sets a slot when the player
/// drops an item on it, and tells the views (ShowConsumable) when the bar changed.
/// </summary>
public class shortcuts_info_model : BaseModel
{
    /// <summary>
    /// Both replies go to OnRecvMessage, which tells them apart by packet.command.
    /// </summary>
    private static int[] COMMANDS = new int[]
    {
        (int)GameMessage.GM_CONSUM_HOTKEY_RETURN,
        (int)GameMessage.GM_SET_CONSUMABLE_HOTKEY_RETURN,
    };

    public shortcuts_info_model() : base(Model_Type.Model_shortcuts)
    {
    }

    public override void initNetwork()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.RegisterMessageHandler(COMMANDS, new OnRecvMessageDelegate(OnRecvMessage));
        }
    }

    public override void OnPlayerLogout()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            // A new delegate of the same method on this instance compares equal, so it matches the
            // one registered.
            client.UnRegisterMessageHandler(COMMANDS, new OnRecvMessageDelegate(OnRecvMessage));
        }
        // Emptied so that the next login starts with no old slots.
        Consumable.getinstance().consumable.Clear();
    }

    /// <summary>
    /// Asks the server to put an item type into a bar slot (keyposition counted from 0).
    /// </summary>
    private void SendHotKeyConsum(HotKey key)
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            GM_SetConsumableHotkey package = new GM_SetConsumableHotkey();
            package.keypos = key.keyposition;
            package.type = key.typeid;
            client.SendProtoBuf<GM_SetConsumableHotkey>((int)GameMessage.GM_SET_CONSUMABLE_HOTKEY, package);
        }
    }

    private void OnRecvMessage(FTGameClient client, GTNetPacket packet)
    {
        switch ((GameMessage)packet.command)
        {
            case GameMessage.GM_CONSUM_HOTKEY_RETURN:
                {
                    GM_HotKeyList list = FTGameClient.DeserializeProtoBuf<GM_HotKeyList>(packet);
                    if (list == null)
                    {
                        // A packet that fails to deserialize leaves the bar unchanged.
                        return;
                    }
                    Consumable.getinstance().consumable.Clear();
                    foreach (GM_HotKey key in list.hotskill)
                    {
                        // Server position 0 goes to slot 1, and position 4 to slot 5.
                        Consumable.getinstance().SetGoods(key.postion + 1, key.skillid);
                    }
                    updateView("ShowConsumable");
                }
                break;
            case GameMessage.GM_SET_CONSUMABLE_HOTKEY_RETURN:
                {
                    GM_SetConsumableHotkeyReturn result = FTGameClient.DeserializeProtoBuf<GM_SetConsumableHotkeyReturn>(packet);
                    // A non-zero result leaves the slot as it was, and no view is told.
                    if (result == null || result.result != 0)
                    {
                        return;
                    }
                    Consumable.getinstance().SetGoods(result.keypos + 1, result.type);
                    updateView("ShowConsumable");
                }
                break;
        }
    }
}
