using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Data.Sqlite;
using Xunit;

public class LocalTableTests
{
    // Builds game.db from the client's game.sql where LocalConifg opens it.
    static void BuildGameDb()
    {
        // The path goes five levels up from the test output directory, so it only reaches the
        // repository's FallenTitan/data folder while the build output sits that deep below the
        // repository root.
        BuildGameDb(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "../../../../../FallenTitan/data/game.sql")));
    }

    // A fresh game.db from the given SQL, with no connection left on the file it replaces.
    static void BuildGameDb(string sql)
    {
        string path = ZalveFen.GTResourceManager.GetSavePath() + "/game.db";
        // Creating the directory first means that File.Delete and SQLite's open both have a folder
        // to work in on a machine that has never run the client.
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        // The order matters here. The client's connection and any pooled connection are released
        // before the file is deleted, because an open handle can keep the old file in place
        // (Windows refuses to delete it), and a connection that was still open would keep reading
        // the replaced data.
        LocalConifg.getInstance().close();
        SqliteConnection.ClearAllPools();
        File.Delete(path);
        // With Pooling=False, disposing this connection really closes the file, so the builder
        // holds nothing open once the client connects.
        using (SqliteConnection connection = new SqliteConnection("Data Source=" + path + ";Pooling=False"))
        {
            connection.Open();
            SqliteCommand command = connection.CreateCommand();
            command.CommandText = sql;
            // One ExecuteNonQuery runs every statement in the script, including the create and all
            // of the inserts.
            command.ExecuteNonQuery();
        }
    }

    [Fact]
    public void ClientReadersGetTheirRowsFromGameSql()
    {
        BuildGameDb();

        // The mage's main skills (skilltype 0) only: not its passive 11011, nor the warrior's.
        FallenTitan.FTPlayerLocal.roleInfo.m_profession = 1;
        PlayerSkillManager skills = PlayerSkillManager.GetManager();
        skills.ReadPlayerMainSkill();
        // The keys are sorted before the comparison because a dictionary promises no order.
        Assert.Equal(new[] { 11001, 11002, 11003 }, skills.GetMainSkillInfo().Keys.OrderBy(id => id));
        SkillInfo meteor = skills.GetMainSkillInfo()[11003];
        Assert.Equal("Meteor", meteor.skillname);
        Assert.Equal(5, meteor.need_level);
        Assert.Equal(2, meteor.skillpos);

        Type_Object wand = Local_Type_Object.getInstance().GetObj(1100000003u);
        Assert.Equal("Oak Wand", wand.m_name);
        Assert.Equal(2, wand.m_subkind);

        // Sell price: the object's 50 and the forging level's 80.
        int sell = 0;
        Assert.True(Forge_Local.GetForgeEquipSell(1100000003u, 2, ref sell));
        Assert.Equal(130, sell);
        // The stats are read by position (type_equip's columns 13 to 24): the wand's mp 20,
        // intellect 3 and magattack 18, each raised by level 3's ratio 0.15, truncated.
        List<ForgeProperty> stats = null;
        Assert.True(Forge_Local.GetForgeProp(1100000003u, 3, ref stats));
        // Worked numbers: 20 × 1.15 = 23; 3 × 1.15 = 3.45, which truncates to 3; 18 × 1.15 = 20.7,
        // which truncates to 20.
        Assert.Equal(new[] { 23, 3, 20 }, stats.Select(stat => stat.propValue));
        LocalConifg.getInstance().close();
    }

    [Fact]
    public void LocalConifgReadsARowOfGameDb()
    {
        // The second row holds a null skillpos, which is there to exercise the caller's default.
        BuildGameDb("create table type_skill (id integer, skillname text, skillpos integer, ratio real);"
            + "insert into type_skill values (7, 'Slash', 2, 1.5), (8, 'Thrust', null, 0.5);");

        LocalConifg config = LocalConifg.getInstance();
        Assert.True(config.open("game.db"));
        localItem item;
        // The query selects the row with id 8, Thrust.
        Assert.True(config.getLocalItem("type_skill", 8u, out item));
        Assert.True(item.read());
        Assert.Equal("Thrust", item.getByColumnName("skillname", string.Empty));
        // The stored null gives back the caller's default of -3 and not 0.
        Assert.Equal(-3, item.getByColumnName("skillpos", -3));
        // 0.5 is exact in both float and double, so the exact equality holds.
        Assert.Equal(0.5f, item.getByColumnName("ratio", 0f));
        // A second read fails because only the one row has id 8.
        Assert.False(item.read());
        item.close();
        config.close();
    }

    // Readers the client keeps internal or private.
    static object CallStatic(string type, string method, params object[] arguments)
    {
        // The type is looked up by name in the client's assembly. An unknown name makes GetType
        // return null, so the call throws and the test fails rather than skipping that reader.
        return typeof(LocalConifg).Assembly.GetType(type).GetMethod(method, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, arguments);
    }

    // A private reader of a model or window the client builds itself.
    static object CallInstance(object target, string method, params object[] arguments)
    {
        return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(target, arguments);
    }

    // A window's behaviour on a blank prefab, as the engine stand-in loads a window whose prefab the
    // repository lacks: it makes the children and widgets that the behaviour looks for.
    static UnityEngine.Component Window(string type)
    {
        // Instantiate copies the loaded prefab, and the behaviour is then found on the copy
        // through its type in the client's assembly.
        UnityEngine.GameObject window = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("ui/" + type));
        return window.GetComponent(typeof(LocalConifg).Assembly.GetType(type));
    }

    // A private reader of a window.
    static object CallWindow(string type, string method, params object[] arguments)
    {
        return CallInstance(Window(type), method, arguments);
    }

    // A field that the window's Start or the editor fills.
    static void SetField(object target, string field, object value)
    {
        // The lookup searches only the non-public instance fields that target's own type declares,
        // so it misses a private field of a base class or a public field.
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
    }

    static object Bags()
    {
        // The manager is one instance for the whole run, so every bag that a reader adds is
        // deleted again after it has been used.
        return CallStatic("PlayerBagManager", "getInstance");
    }

    // Each of the 93 tables that the client's data readers and windows query (type_skill, _object
    // and _forging are read above): SQLite's own error log hears every statement that fails to
    // prepare (no such table or column), which the client only swallows.
    [Fact]
    public void TheClientsTableReadersRunWithoutAnSqlError()
    {
        BuildGameDb();
        List<string> errors = new List<string>();
        // SQLite accepts a new log callback only while it is shut down, which is why the calls run
        // shutdown, configure and then initialize.
        SQLitePCL.raw.sqlite3_shutdown();
        SQLitePCL.raw.sqlite3_config_log((object data, int code, SQLitePCL.utf8z message) =>
        {
            // Masking with 0xff reduces an extended result code to its primary code, so every kind
            // of SQLITE_ERROR is collected.
            if ((code & 0xff) == SQLitePCL.raw.SQLITE_ERROR)
            {
                errors.Add(message.utf8_to_string());
            }
        }, null);
        SQLitePCL.raw.sqlite3_initialize();
        uint spear = 1100000001u;
        // value, properties and the lists exist only as ref targets, and the readers' results are
        // not checked.
        int value = 0;
        List<EquipProperty> properties = null;
        List<RefineAdditon> additions = new List<RefineAdditon>();
        List<ExchangeGood> goods = new List<ExchangeGood>();
        List<GuidePath> paths = new List<GuidePath>();
        Type_Skill_Attribute attribute;
        // The readers run in this order and share the player's profession, bags and scene objects.
        // An exception in any one of them stops the loop and fails the test, while the finally
        // block still restores SQLite.
        Action[] readers =
        {
            () => Helper.GetSkillCommandByID(10001),
            () => Forge_Local.GetForgeScrollLaterLevel(1306750021u, ref value),
            () => Forge_Local.GetEquipReinMaxLevel(spear, ref value),
            () => Smithy_LocalTable.GetPlayerReinfoeceProp(new PropertyReinforce { level = 1, index = 1 }, 0),
            () => Smithy_LocalTable.GetEquipRefineProp(spear, 1, Profession.P_WARRIOR, ref properties),
            () => Smithy_LocalTable.GetReinforceAdditon(spear, 0, ref additions),
            () => Smithy_LocalTable.GetRefineAdditon(spear, 0, ref additions),
            () => Smithy_LocalTable.GetRefineOutput(spear, 1, 1, ref value, ref value),
            () => Smithy_LocalTable.GetExchangeGood(ref goods),
            () => Smithy_LocalTable.GetPieceNumToEquip(spear, ref value),
            () => Smithy_LocalTable.GetGoodGetWay((int)spear, ref paths),
            () => Relics_Local.FloorInfo(1),
            () => Relics_Local.FloorReward(1),
            () => ChooseFBModel.GetTiredValue(1, 0),
            () => PlayerBuffManage.GetInterface().GetDatabaseBuff(1001),
            () =>
            {
                // The manager loads the whole table in a coroutine, a row a frame; let it finish.
                Skill_Attribute_Manager attributes = Skill_Attribute_Manager.GetInstance();
                // This polls the manager's private m_IsReadOver flag through reflection while
                // FrameLoop.RunUntil advances frames, with 10 given as its limit.
                UnityEngine.FrameLoop.RunUntil(() => (bool)typeof(Skill_Attribute_Manager).GetField("m_IsReadOver", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(attributes), 10f);
                attributes.getSkillAttriBute(10001, 1, 0, out attribute);
            },
            () => GemstoneSet.getInstance().GetGemStoneObjByID(1),
            () => GemstoneSet.getInstance().GetGemStoneAppendObjByID(1),
            () => GemstoneSet.getInstance().GetGemStoneComposeObjListByID(1),
            () => PetInfoManager.GetInstance().GetPetPropertyTypeIconName(1),
            () => PetInfoManager.GetInstance().GetPetIDBystoneID(1),
            () => PetInfoManager.GetInstance().ReadPetComposeStoneNum(1, 1),
            () => PetInfoManager.GetInstance().ReadPetSkill(1),
            () => PetInfoManager.GetInstance().ReadPetPropetyValue(1, 1, 1),
            () => PetInfoManager.GetInstance().GetPetAttribute(1, 1, 1),
            () => AchievementManager.GetInstance().ReadDatabaseStoreSuccessData(),
            () => LocalExpInfo.getinstance().Init(),
            () => PlayerVipMessage.getInterface().TotalExp(0),
            () => TreeLocalManager.GetInstance().GetSeedLevelBySeedId(1),
            () => TreeLocalManager.GetInstance().GetExpendDiamond(1),
            () => RobGoodsSet.GetComposeNeedNumByPiceID(1),
            () => CallStatic("CharacterFashion", "getFationModuleName", 1),
            () => CallStatic("CharacterFashion", "getWeaponMotionGroup", (int)spear),
            () => CallStatic("FTDropItem", "getModuleAssert", 1),
            () => CallStatic("Forge_Local", "GetForgeVoucherItemColumnValue", 1u, "ticketid", 0),
            () => CallStatic("EquipComposeSet", "GetAllBaseComposeList"),
            () => Shop_Local.GetEquipPlace(1),
            () => new Guide_Model().OnPlayerLogin(),
            () => new EquipComposeManager().GetDataFromTabel(),
            () => Activator.CreateInstance(typeof(LocalConifg).Assembly.GetType("BuffShow"), 1, null),
            () => CallWindow("BossHpHolder", "getHpEveryBarInTable", 1),
            () => CallWindow("ChooseFB_Listen", "readFbNeedFighting", 1, 0),
            () => CallWindow("ChooseFB_Listen", "readDescribe", 1, 1, 0),
            () => CallWindow("ChooseFB_Listen", "readStarReward", 1, 0),
            () => CallWindow("Union_Listen", "getNextGradeExp", 1),
            () => CallWindow("UnionSkill_Listen", "readName", 1),
            () => CallWindow("UnionSkill_Listen", "readDetail", 1, 1),
            () => CallWindow("NPCChartUIEvent", "CheckBeforeChart", 1),
            () => CallWindow("NPCChartUIEvent", "GetNpcTypeIntable", 1),
            () => CallWindow("NpcTopShow", "getNpcName", 1),
            () => CallWindow("UI_DetailBox", "ReadTable", 1, null),
            () =>
            {
                // The window's Start gives it the builder that the reader fills.
                VIP_UI vip = new UnityEngine.GameObject().AddComponent<VIP_UI>();
                typeof(VIP_UI).GetField("builder", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(vip, new System.Text.StringBuilder());
                CallInstance(vip, "ReadVipFromTable", 1);
            },
            () => ResultManager.GetInstance().ReadGoodsuse_cdtime(1),
            () => CallInstance(ResultManager.GetInstance(), "ReadBuffTypeTableforName", 1, "type_ride"),
            () => CallWindow("ShopingListen", "fashionProperty", 1),
            () => CallWindow("ShopingListen", "fashionSuit", 1),
            () => CallWindow("Kessen_Help", "DisplayHelpText", Help_Layer.Union_system),
            () => new UI_SystemSec.MenuOption().LoadTable(1),
            () => new ShengHenEffectHelper().GetBlessExp(new CBlessData { typeid = 1, level = 1 }),
            () => Character.getLocalMonsterDetails(1, out PBMessage.GM_BattleRoleInfo monster),
            () =>
            {
                // The warrior's spear seen by a mage: the profession's own row is read.
                FallenTitan.FTPlayerLocal.roleInfo.m_profession = 1;
                FallenTitan.FTFunctionClass.WhetherProfessionSuit(spear);
            },
            () => CallInstance(new TeamSystem_Model(Model_Type.Model_Team), "getFbChapterID", 1101),
            () => CallWindow("ui_getnewpet", "ShowPetNewSkill", 1, 0),
            () => CallWindow("UI_SuitCompose", "ReadMenu"),
            () => CallWindow("PrinceFB_Listen", "GetRewardGoods", 1101, 1),
            () => CallWindow("ShowMaterialPropery", "SetUseGuideId", spear),
            () => CallWindow("UiEvent_Bag", "ReadForMaxbaggrid"),
            () => CallWindow("NPCChartUIEvent", "TaskStatus", null, null, null),
            () =>
            {
                System.Xml.XmlElement part = new System.Xml.XmlDocument().CreateElement("plug");
                // The element carries the two attributes that are passed to loadParam as its
                // configuration.
                part.SetAttribute("skillId", "10001");
                part.SetAttribute("partId", "1");
                CallWindow("SkillAddHp", "loadParam", part);
            },
            () => CallInstance(Activator.CreateInstance(typeof(LocalConifg).Assembly.GetType("Bag"), BagType.BT_Equip, 10u), "SaveEquipSuit", spear),
            () => CallWindow("LimitedAcitvity_UpdateView", "ShowActivityReward", 1),
            () =>
            {
                UnityEngine.Component map = Window("Map_ViewUpdate");
                // The list that the window's Start would create, so that DrawDungeonDropList has
                // one to add to.
                SetField(map, "m_manager_dungeon_drop_item", new List<UnityEngine.GameObject>());
                CallInstance(map, "UpdateCurrentMayInfo", new Scene_info { Scene_id = 1101, Scene_level = 1 });
                CallInstance(map, "DrawDungeonDropList");
            },
            () =>
            {
                // The suit of the worn spear that the comparison window shows.
                object dress = Activator.CreateInstance(typeof(LocalConifg).Assembly.GetType("Bag"), BagType.BT_Dress, 1u);
                // GMID 7 is the same number that is given to the window as m_gmid below, so the
                // window finds this worn spear.
                CallInstance(dress, "addObject", new PBMessage.GMObject { m_GMID = 7, m_TypeID = (int)spear, m_PackID = (int)BagType.BT_Dress }, "1");
                CallInstance(Bags(), "addBag", dress);
                UnityEngine.Component compared = Window("ForPanelCompared");
                SetField(compared, "suitUI", compared.transform.Find("detail/Panel show").GetComponent<UIPanel>());
                SetField(compared, "m_gmid", 7L);
                CallInstance(compared, "ShowSuit");
                // The dress bag is removed again so that later readers do not see a worn spear.
                CallInstance(Bags(), "deleteBag", BagType.BT_Dress);
            },
            () => CallWindow("ShowClothProperty", "ShowSuit", false),
            () =>
            {
                UnityEngine.Component profile = Window("ViewProfile_event_ui");
                // A complete common tier: the window's private fashion_activelevel 1.
                FieldInfo tier = profile.GetType().GetField("currentactive", BindingFlags.Instance | BindingFlags.NonPublic);
                // Enum.ToObject builds the value of the window's private enum type, which the test
                // cannot name.
                tier.SetValue(profile, Enum.ToObject(tier.FieldType, 1));
                CallInstance(profile, "ShowSuitProperty");
            },
            () =>
            {
                UnityEngine.Component compose = Window("UI_ComposeView");
                // Type.EmptyTypes chooses the Init overload that takes no parameters, so the
                // lookup cannot match two methods.
                compose.GetType().GetMethod("Init", BindingFlags.Instance | BindingFlags.NonPublic, null, Type.EmptyTypes, null).Invoke(compose, null);
                CallInstance(compose, "ReadGuide", 1);
            },
            () =>
            {
                CallInstance(Bags(), "addBag", Activator.CreateInstance(typeof(LocalConifg).Assembly.GetType("Bag"), BagType.enPackageBless, 10u));
                CallWindow("ShengPanelLaoYing", "ComputeCostDiamondNums", 12);
                // The bless bag with its 10 slots exists only for the cost calculation, and this
                // removes it.
                CallInstance(Bags(), "deleteBag", BagType.enPackageBless);
            },
            () => CallWindow("Ui_event_arena", "GetInfoByID", 1),
            () => CallWindow("Ui_event_arena", "GetScoreInfoByID", 1u),
            // From here on the readers reach the scene manager, which the first scene holds.
            () => new UnityEngine.GameObject("FTSceneManager").AddComponent<FTSceneManager>(),
            () =>
            {
                UnityEngine.Component skillBar = Window("Skill_Listen");
                // The window's Start is invoked by hand, before the hot key list arrives.
                CallInstance(skillBar, "Start");
                CallInstance(skillBar, "ReceiveHotKeyList", new List<CSkillHotKey> { new CSkillHotKey { skillid = 10001 } });
            },
            () => CallWindow("ShowPropertyDetail", "ShowProperty"),
            () =>
            {
                ShengHenEventManage marks = (ShengHenEventManage)Window("ShengHenEventManage");
                marks.DetailWindow = ((UnityEngine.GameObject)UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("ui/ShengHen/ui_detail"))).transform;
                marks.OpenShengHenWindow(new BlessInfo { bag_obj = new BagObject(spear, 1, 9, 0, 0, 0, -1, -1, "1") }, UnityEngine.Vector3.zero);
            },
            () =>
            {
                UnityEngine.GameObject slot = new UnityEngine.GameObject("lock");
                // The clicked object sits under a parent named Item_3, as a slot in the window
                // would.
                slot.transform.parent = new UnityEngine.GameObject("Item_3").transform;
                CallWindow("ShengPanelLaoYing", "OnClickLockEquip", slot);
            },
            () =>
            {
                System.Collections.IEnumerator popup = (System.Collections.IEnumerator)CallInstance(new Achievement_Model(), "PopSuccessCompleteWindow", 1);
                try
                {
                    // One MoveNext runs the coroutine up to its first yield, which is enough to
                    // run its query.
                    popup.MoveNext();
                }
                catch (NullReferenceException)
                {
                    // After its query the popup goes into the city's interface, loaded only when
                    // the start path ran before this test.
                }
            },
            () => ((System.Collections.IEnumerator)CallInstance(CallStatic("RoleConfigData", "singleton"), "loadRoleData", 1105001)).MoveNext(),
            () => CallStatic("Runes", "createRunes", 1, 1, UnityEngine.Vector3.zero, null),
            () => new BuffBase(null, 1001, 0f),
        };
        // With try/finally the cleanup runs even when a reader throws.
        try
        {
            foreach (Action read in readers)
            {
                read();
            }
        }
        finally
        {
            // The cleanup releases the database file and unhooks the log by restarting SQLite
            // without a callback, so later tests neither add to this list nor keep a closure that
            // points at it. FrameLoop is reset last.
            LocalConifg.getInstance().close();
            SqliteConnection.ClearAllPools();
            SQLitePCL.raw.sqlite3_shutdown();
            SQLitePCL.raw.sqlite3_config_log((SQLitePCL.delegate_log)null, null);
            SQLitePCL.raw.sqlite3_initialize();
            UnityEngine.FrameLoop.Reset();
        }
        // The assertion comes after the cleanup, so a failure leaves SQLite and the frame loop
        // already restored, and each message shows the failing statement's error.
        Assert.Empty(errors);
    }
}
