// Stands in for the game's servers: the resource server, the account (login) server, the logic server and the chat server, on 127.0.0.1.
using System;
using System.Collections.Generic;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    // The four servers over one small in-memory state. Each reply is built from its request and
    // that state; there are no game rules beyond what a reply needs.
    public partial class GameServers
    {
        class Account
        {
            public int id;
            public string name;
            public string password;
            public string randStr;
            public int lastArea;
        }

        class Item
        {
            public long id;
            public int typeId;
            public int bag;
            public int grid;
            public int count;
            // 1: a sealed equipment, which is unsealed for gold before it is worn.
            public int seal;
            // An equipment's durability; below 0 it has its type_equip maxdurability.
            public int durability = -1;
            // A fashion's end of use (seconds since 1970); 0: it has none.
            public int indate;
        }

        class Role
        {
            public int id;
            public int accountId;
            public int area;
            public string name;
            public int profession;
            public int level = 1;
            public long exp;
            public long money = 1000;
            public long gold = 100;
            public int tiredValue = 100;
            public int prestige;
            public List<Item> items = new List<Item>();
        }

        // Each bag of a role (BagType: worn, worn fashion, equipment, material, clothes, consumable, task, chips, storage, holy
        // marks, worn holy marks) and its grid count (see BagGridCount).
        static readonly int[] bags = { -1, -2, 10, 11, 12, 13, 14, 19, 100, 17, -4 };
        const int bagGrids = 40;
        const int tiredValueMax = 100;

        readonly object stateLock = new object();
        // The game data that the jobs' handlers read, in memory (see ReadGameData).
        readonly object gameDataLock = new object();
        Microsoft.Data.Sqlite.SqliteConnection gameData;
        readonly Dictionary<string, Account> accounts = new Dictionary<string, Account>();
        readonly List<Role> roles = new List<Role>();
        int nextAccountId = 10001;
        int nextRoleId = 1;
        long nextItemId = 1;

        ServerSettings settings;
        System.Threading.Timer heartbeat;
        public readonly ResourceServer Resource = new ResourceServer();
        public readonly PacketServer Login = new PacketServer("login");
        public readonly PacketServer Logic = new PacketServer("logic");
        public readonly PacketServer Chat = new PacketServer("chat");

        public ServerSettings Settings { get { return settings; } }

        // Starts every server; ports of 0 in the settings take free ones, which the servers' Port
        // (and the settings, updated here) then name.
        public void Start(ServerSettings settings)
        {
            this.settings = settings;
            Login.Handle(GameMessage.GM_VERIFY_VERSION, VerifyVersion);
            Login.Handle(GameMessage.GM_ACCOUNT_VERIFY, AccountVerify);
            Login.Handle(GameMessage.GM_ACCOUNT_CREATE, AccountCreate);
            Login.Handle(GameMessage.GM_IS_SERVERONLOGINNOTICE_REQUEST, (session, packet) => session.Send(GameMessage.GM_IS_SERVERONLOGINNOTICE_RETURN, new GM_Result()));
            Login.Handle(GameMessage.GM_STATELIST_REQUEST, AreaList);
            Login.Handle(GameMessage.GM_AREAACCOUNT_INFO_REQUEST, AreaAccountInfo);
            Login.Handle(GameMessage.GM_CHOOSE_AREA, ChooseArea);
            Logic.Handle(GameMessage.GM_ROLELIST_REQUEST, RoleList);
            Logic.Handle(GameMessage.GM_ROLENAME_REQUEST, RoleName);
            Logic.Handle(GameMessage.GM_ROLE_CREATE, RoleCreate);
            Logic.Handle(GameMessage.GM_ROLE_DELETE, RoleDelete);
            Logic.Handle(GameMessage.GM_ROLE_LOGIN, RoleLogin);
            Logic.Handle(GameMessage.GM_REQUEST_LOGIN_SCENE, LoginScene);
            Logic.Handle(GameMessage.GM_AUDIO_SERVERIP_REQUEST, AudioServer);
            Logic.Handle(GameMessage.GM_HEARTBEAT_MESSAGE, (session, packet) => session.Send(GameMessage.GM_HEARTBEAT_MESSAGE, ServerTime()));
            Logic.Handle(GameMessage.GM_WEBTEST_MESSAGE, (session, packet) => session.Send(GameMessage.GM_WEBTEST_MESSAGE, Session.Read<GM_ServerTime_t>(packet)));
            Logic.Handle(GameMessage.GM_SERVERTIMEREQUEST, ServerTimeReturn);
            Logic.Handle(GameMessage.GM_CHECKTIME_REQUEST, CheckTime);
            Logic.Handle(GameMessage.GM_PACK_REQUEST, Bags);
            Logic.Handle(GameMessage.GM_CONSUM_HOTKEY_REQUEST, ConsumableHotKeys);
            Logic.Handle(GameMessage.GM_SET_CONSUMABLE_HOTKEY, SetConsumableHotKey);
            Logic.Handle(GameMessage.GM_REQUEST_FASHIONHIDE_FLAG, (session, packet) => session.Send(GameMessage.GM_REQUEST_FASHIONHIDE_FLAG, new GM_HideFashionReturn()));
            Logic.Handle(GameMessage.GM_MAIL_REQUEST, Mails);
            Logic.Handle(GameMessage.GM_GS_GET_FRIEND_REQUEST_FROM_CLIENT, (session, packet) => session.Send(GameMessage.GM_GS_SEND_FRIEND_DATA_TO_CLIENT, Friends(session, friendLists)));
            Logic.Handle(GameMessage.GM_GS_GET_BLACKLIST_REQUEST_FROM_CLIENT, (session, packet) => session.Send(GameMessage.GM_GS_SEND_BLACKLIST_DATA_TO_CLIENT, Friends(session, blacklists)));
            Logic.Handle(GameMessage.GM_READ_SKILLINFO, Skills);
            Logic.Handle(GameMessage.GM_READ_SKILL_HOTKEY, SkillHotKeys);
            Logic.Handle(GameMessage.GM_REQUEST_PLAYERVIP, Vip);
            Logic.Handle(GameMessage.GM_REQUEST_TIREDVALUE_INFO, TiredValue);
            // The jobs' requests (one partial file each).
            Logic.Handle(GameMessage.SM_FBSECTION_ADDREWARDINFO_REQUEST, ChapterRewards);
            Logic.Handle(GameMessage.GM_FBSECTION_GETADDREWARD_REQUEST, ClaimChapterReward);
            Logic.Handle(GameMessage.GM_QUERY_OTHERPLAYER, QueryOtherPlayer);
            Logic.Handle(GameMessage.GM_OPEN_VIPVENDOR_REQUEST, OpenVipVendor);
            Logic.Handle(GameMessage.GM_USE_VIPVENDOR_REQUEST, UseVipVendor);
            Logic.Handle(GameMessage.GM_TIRED_VALUE_BUY_DATA_REQUEST, StaminaBuyInfo);
            Logic.Handle(GameMessage.GM_REQUEST_BUY_TIREDVALUE, BuyStamina);
            Logic.Handle(GameMessage.GM_DAYREWARD_LIST_REQUEST, DayRewards);
            Logic.Handle(GameMessage.GM_DAYREWARD_ACHIEVE_REQUEST, ClaimDayReward);
            Logic.Handle(GameMessage.GM_NOTIFY_DAYREWARD, DayRewardCount);
            Logic.Handle(GameMessage.GM_UNLOCKSYSTEMLIST_REQUEST, OpenSystems);
            Logic.Handle(GameMessage.GM_EQUIP_GRADE_REQUEST, EquipGrades);
            Logic.Handle(GameMessage.GM_SKILL_UPGRADE, SkillUpgrade);
            Logic.Handle(GameMessage.GM_ALL_SYSTEM_SET_REQUEST, AllSystemSet);
            Logic.Handle(GameMessage.GM_SET_SYSTEM_REQUEST, SetSystem);
            Logic.Handle(GameMessage.GM_PACK_SPLIT, BagSplit);
            Logic.Handle(GameMessage.GM_PACK_TIDY, BagTidy);
            Logic.Handle(GameMessage.GM_PACK_STOREOBJECT, StoreObject);
            Logic.Handle(GameMessage.GM_PACK_RESTOREOBJECT, RestoreObject);
            Logic.Handle(GameMessage.GM_REQUEST_PLAYERTASK, Tasks);
            Logic.Handle(GameMessage.GM_ROLE_ACCEPT_TASK_REQUEST, AcceptTask);
            Logic.Handle(GameMessage.GM_ROLE_COMMIT_TASK, CommitTask);
            Logic.Handle(GameMessage.GM_READ_MAIL_REQUEST, ReadMail);
            Logic.Handle(GameMessage.GM_GET_ALL_ITEM_REQUEST, CollectMailItems);
            Logic.Handle(GameMessage.GM_GET_NPC_OBJECTLIST_REQUEST_FROM_CLIENT, NpcGoods);
            Logic.Handle(GameMessage.GM_GS_GET_NPC_SELL_LIST_REQUEST_FROM_CLIENT, NpcSoldList);
            Logic.Handle(GameMessage.GM_GS_GET_NPC_BUY_REQUEST_FROM_CLIENT, NpcBuy);
            Logic.Handle(GameMessage.GM_GET_PLAYER_ID_BY_NAME_REQUEST, SearchPlayer);
            Logic.Handle(GameMessage.GM_ADD_FRIEND_REQUEST, AddFriend);
            Logic.Handle(GameMessage.GM_GS_GET_DELETE_FRIEND_REQUEST_FROM_CLIENT, DeleteFriend);
            Logic.Handle(GameMessage.GM_GET_PLAYER_LIST_REQUEST, PlayerList);
            Logic.Handle(GameMessage.GM_ADD_LIST_FRIENDS_REQUEST, AddFriends);
            Logic.Handle(GameMessage.GM_GS_GET_ADD_BLACKLIST_REQUEST_FROM_CLIENT, AddBlacklist);
            Logic.Handle(GameMessage.GM_GS_GET_DELETE_BLACKLIST_REQUEST_FROM_CLIENT, DeleteBlacklist);
            Logic.Handle(GameMessage.GM_SUCCESS_REQUEST, Achievements);
            Logic.Handle(GameMessage.GM_REWARD_REQUEST, AchievementReward);
            Logic.Handle(GameMessage.GM_PACK_EQUIP, Equip);
            Logic.Handle(GameMessage.GM_USE_ITEM_REQUEST, UseItem);
            Logic.Handle(GameMessage.GM_NEWPET_DATA_REQUEST, PetList);
            Logic.Handle(GameMessage.GM_NEWPET_PETINFO_REQUEST, PetDetail);
            Logic.Handle(GameMessage.GM_NEWPET_UPLEVEL_REQUEST, PetUpLevel);
            Logic.Handle(GameMessage.GM_NEWPET_FIGHT_REQUEST, PetFight);
            Logic.Handle(GameMessage.GM_EQUIP_ALL_FORGE_REQUEST, AllForges);
            Logic.Handle(GameMessage.GM_EQUIP_FORGE_REQUEST, Forge);
            Logic.Handle(GameMessage.GM_QUICKBUY_PRICE_REQUEST, QuickBuyPrice);
            Logic.Handle(GameMessage.GM_QUICKBUY_REQUEST, QuickBuy);
            Logic.Handle(GameMessage.GM_FBSECTION_INFO_REQUEST, FBSectionInfo);
            Logic.Handle(GameMessage.GM_REQUEST_PVEBATTLE, PVEBattle);
            Logic.Handle(GameMessage.GM_LOGINFB_REQUEST, LoginFB);
            Logic.Handle(GameMessage.GM_REQUEST_RANKLIST, RankList);
            Logic.Handle(GameMessage.GM_REQUEST_GANGRANK, GangRankList);
            Logic.Handle(GameMessage.GM_REQUEST_GANG_APPLY, GangApplicants);
            Logic.Handle(GameMessage.GM_HANDLE_GANG_APPLY, HandleGangApply);
            Logic.Handle(GameMessage.GM_CHANGE_GANG_NOTICE_REQUEST, ChangeGangNotice);
            Logic.Handle(GameMessage.GM_LOGOUT_TO_ROLE_LIST_REQUEST, LogoutToRoleList);
            Logic.Handle(GameMessage.GM_SEND_CHAT_WORD, ChatWord);
            Logic.Handle(GameMessage.GM_REQUEST_SHOPKIND_LIST, MallKinds);
            Logic.Handle(GameMessage.GM_REQUEST_HOTLIMIT_TIME, MallFlashSaleTime);
            Logic.Handle(GameMessage.GM_REQUEST_SHOPLIST, MallGoods);
            Logic.Handle(GameMessage.GM_REQUEST_BUY, MallBuy);
            Logic.Handle(GameMessage.GM_OPEN_GANG_REQUEST, OpenGang);
            Logic.Handle(GameMessage.GM_REQUEST_CREATE_GANG, CreateGang);
            Logic.Handle(GameMessage.GM_REQUEST_JOIN_GANG, JoinGang);
            Logic.Handle(GameMessage.GM_WISHPOND_OPEN_REQUEST, WishPondOpen);
            Logic.Handle(GameMessage.GM_WISHPOND_SEED_OPEN_SHOP_REQUEST, WishPondShop);
            Logic.Handle(GameMessage.GM_WISHPOND_PLANT_REQUEST, WishPondPlant);
            Logic.Handle(GameMessage.GM_WISHPOND_HARVEST_REQUEST, WishPondHarvest);
            Logic.Handle(GameMessage.GM_WISHPOND_SPEEDUP_REQUEST, WishPondSpeedUp);
            Logic.Handle(GameMessage.GM_WISHPOND_EXTEND_REQUEST, WishPondExtend);
            Logic.Handle(GameMessage.GM_GET_LIMIT_ACTIVITY_LIST_REQUEST, LimitActivityList);
            // Running a guild; requests and invitations between roles.
            Logic.Handle(GameMessage.GM_GANG_ROLE_JOB_CHANGE, ChangeGangJob);
            Logic.Handle(GameMessage.GM_REQUEST_KICK_OUT_GANG, KickOutGang);
            Logic.Handle(GameMessage.GM_CHANGE_LEADER_REQUEST, ChangeGangLeader);
            Logic.Handle(GameMessage.GM_QUIT_GANG_REQUEST, QuitGang);
            Logic.Handle(GameMessage.GM_GANG_LOG_REQUEST, GangLogs);
            Logic.Handle(GameMessage.GM_INVITE_JOIN_GANG_REQUEST, InviteToGang);
            Logic.Handle(GameMessage.GM_INVITE_ME_JOIN_GANG_REQUEST, GangInvites);
            Logic.Handle(GameMessage.GM_REFUSE_REQUEST, AnswerGangInvite);
            Logic.Handle(GameMessage.GM_GET_ADD_FRIEND_INFO_REQUEST, FriendRequests);
            Logic.Handle(GameMessage.GM_ASK_ADD_FRIEND_REQUEST_ANSWER, AnswerFriendRequest);
            Logic.Handle(GameMessage.GM_REMOVE_MESSAGE, RemoveNotice);
            // Guild donations.
            Logic.Handle(GameMessage.GM_GANG_PRESENT_REQUEST, DonateToGang);
            Logic.Handle(GameMessage.GM_GANG_PRESENT_RANK_REQUEST, GangDonors);
            // Guild skills and the guild shop.
            Logic.Handle(GameMessage.GM_GANG_SKILL_REQUEST, GangSkills);
            Logic.Handle(GameMessage.GM_GANG_SKILL_LVUP_REQUEST, GangSkillUp);
            Logic.Handle(GameMessage.GM_NEWGANGSTORE_OPEN_REQUEST, GangShop);
            Logic.Handle(GameMessage.GM_NEWGANGSTORE_REFRESH_REQUEST, RefreshGangShop);
            Logic.Handle(GameMessage.GM_NEWGANGSTORE_BUY_REQUEST, BuyFromGangShop);
            // The guild's activities, its blessings and its life tree.
            Logic.Handle(GameMessage.GM_GANGMODULELOCKINFO_REQUEST, GangModules);
            Logic.Handle(GameMessage.GM_GANGBLESS_LIST_REQUEST, Blessings);
            Logic.Handle(GameMessage.GM_GANGBLESS_OPER_REQUEST, Bless);
            Logic.Handle(GameMessage.GM_NEWGANG_LIFETREE_REQUEST, LifeTree);
            Logic.Handle(GameMessage.GM_NEWGANG_LIFETREE_WATERING_REQUEST, WaterLifeTree);
            // Walk around, see other players (GameServers.Walk.cs).
            Logic.Handle(GameMessage.GM_ROLE_ACTION, RoleAction);
            // Elite and devil copies (GameServers.Elite.cs).
            Logic.Handle(GameMessage.GM_ELITE_FB_DATA_REQUEST, EliteCopies);
            Logic.Handle(GameMessage.GM_DELIVEFB_DATA_REQUEST, DevilCopies);
            Logic.Handle(GameMessage.GM_ENTERFB, EnterSpecialCopy);
            // Goblin and trap activity copies (GameServers.ActivityCopy.cs).
            Logic.Handle(GameMessage.GM_ACTIVITYFB_REQUEST, EnterActivityCopy);
            // The relics tower (GameServers.Relics.cs).
            Logic.Handle(GameMessage.GM_RELICS_DATA_REQUEST, RelicsOpen);
            Logic.Handle(GameMessage.GM_JOIN_RELICS_REQUEST, RelicsJoin);
            Logic.Handle(GameMessage.GM_RESET_RELICS_REQUEST, RelicsReset);
            Logic.Handle(GameMessage.GM_SWEEP_RELICS_REQUEST, RelicsSweep);
            Logic.Handle(GameMessage.GM_CANCEL_SWEEP_REQUEST, RelicsCancelSweep);
            // The world boss (GameServers.Boss.cs).
            Logic.Handle(GameMessage.GM_REQUEST_BOSSFIGHT_DATA, BossInfo);
            Logic.Handle(GameMessage.GM_REQUEST_HARDLEVELINFO, BossDifficulties);
            Logic.Handle(GameMessage.GM_REQUEST_TAKEBOSSFIGHT, BossStart);
            Logic.Handle(GameMessage.GM_REQUEST_BOSSFIGHT_COMPUTEINFO, BossAccount);
            // The guild's copies (GameServers.GuildCopy.cs).
            Logic.Handle(GameMessage.GM_GANGFB_FBINFO_REQUEST, GuildCopyInfo);
            Logic.Handle(GameMessage.GM_GANGFB_FBRANK_REQUEST, GuildCopyRank);
            // The lover guard (GameServers.Lover.cs).
            Logic.Handle(GameMessage.GM_REQUEST_LOVER_BUY, LoverBuy);
            // The gold-pig trial (GameServers.GoldCopy.cs).
            Logic.Handle(GameMessage.GM_INTO_GOLDFB_REQUEST, EnterGoldCopy);
            // Gift bags, wish and fashion boxes, the rename card.
            Logic.Handle(GameMessage.GM_OPEN_GIFTBAG_REQUEST, OpenGiftBag);
            Logic.Handle(GameMessage.GM_OPEN_FASHION_BAG_REQUEST, OpenFashionBag);
            Logic.Handle(GameMessage.GM_USE_NAMECHANGECARD_REQUEST, UseRenameCard);
            // The mystery shop.
            Logic.Handle(GameMessage.GM_MYSTERYSHOP_OPEN_REQUEST, OpenMysteryShop);
            Logic.Handle(GameMessage.GM_MYSTERYSHOP_REFRESH_REQUEST, RefreshMysteryShop);
            Logic.Handle(GameMessage.GM_MYSTERYSHOP_BUY_REQUEST, BuyMysteryShop);
            // The goblin shop's boxes.
            Logic.Handle(GameMessage.GM_TREASUREBOX_NEW_OPEN_REQUEST, GoblinShopInfo);
            Logic.Handle(GameMessage.GM_TREASUREBOX_OPENTREASUREBOX_REQUEST, OpenGoblinBox);
            // Holy marks.
            Logic.Handle(GameMessage.GM_BLESS_REQUEST, Blesses);
            Logic.Handle(GameMessage.GM_REQUEST_ANGEL, AngelTableInfo);
            Logic.Handle(GameMessage.GM_ANGLEBLESS_COST_REQUEST, AngelCosts);
            Logic.Handle(GameMessage.GM_ANGEL_BLESS, AngelBless);
            Logic.Handle(GameMessage.GM_ANGEL_PICKBLESS, PickMark);
            Logic.Handle(GameMessage.GM_ANGEL_PICKALLBLESS, PickAllMarks);
            Logic.Handle(GameMessage.GM_BLESS_EAT, EatMark);
            Logic.Handle(GameMessage.GM_BLESS_USED, WearMark);
            Logic.Handle(GameMessage.GM_LOCK__BLESS, LockMark);
            Logic.Handle(GameMessage.GM_UNLOCK__BLESS, UnlockMark);
            // Plunder of pieces (the Rob windows).
            Logic.Handle(GameMessage.GM_ROBGOODS_EXVINFO_REQUEST, PlunderExv);
            Logic.Handle(GameMessage.GM_ROBGOODS_EXV_BASEINFO_REQUEST, PlunderRules);
            Logic.Handle(GameMessage.GM_ROBGOODS_BUYEXVINFO_REQUEST, PlunderBuyInfo);
            Logic.Handle(GameMessage.GM_ROBGOODS_BUYEXV_REQUEST, BuyPlunderExv);
            Logic.Handle(GameMessage.GM_ROBGOODS_ENTRYGOODSUI_REQUEST, PlunderList);
            Logic.Handle(GameMessage.GM_ROBGOODS_QUICKROBGOODS_REQUEST, RobPlayer);
            Logic.Handle(GameMessage.GM_ROBGOODS_OPENFLOP_REQUEST, TurnPlunderCard);
            Logic.Handle(GameMessage.GM_ROBGOODS_QUERYGOODS_REQUEST, RobRecipeInfo);
            Logic.Handle(GameMessage.GM_ROBGOODS_COMPOUND_REQUEST, ComposeFromPieces);
            // Rewards and payments: recharge, first charge, gift codes, welfare, online gifts, events, the rise mark
            Logic.Handle(GameMessage.GM_GET_CHAREG_DATA_REQUEST, RechargePacks);
            Logic.Handle(GameMessage.GM_CREATE_PAYMENT_REQUEST, CreatePayment);
            Logic.Handle(GameMessage.GM_FIRST_CHARGE_DATA_REQUEST, FirstChargeWeapon);
            Logic.Handle(GameMessage.GM_REQUEST_CHARGE_INFO, ChargeInfo);
            Logic.Handle(GameMessage.GM_GB_ACTIVITYS_REQUEST_FROM_CLIENT, GiftActivities);
            Logic.Handle(GameMessage.GM_GET_OTHER_ACTIVITY_HAS_GIFTBAG, ActivitiesWithGifts);
            Logic.Handle(GameMessage.GM_TITLE_REQUEST, RiseData);
            Logic.Handle(GameMessage.GM_DAYREWARD_DETAIL_REQUEST, DayRewardDetail);
            Logic.Handle(GameMessage.GM_DAYREWARD_JJDETAIL_REQUEST, ArenaRewardDetail);
            Logic.Handle(GameMessage.GM_USE_KEY_REQUEST, UseGiftCode);
            Logic.Handle(GameMessage.GM_CELLPHONEGIFT_OPEN_REQUEST, PhoneGiftOpen);
            Logic.Handle(GameMessage.GM_CELLPHONEGIFT_GETCODE_REQUEST, PhoneGiftGetCode);
            Logic.Handle(GameMessage.GM_CELLPHONEGIFT_VERICODE_REQUEST, PhoneGiftVerify);
            Logic.Handle(GameMessage.GM_WONDERFUL_LIST_REQUEST, WonderfulList);
            Logic.Handle(GameMessage.GM_WONDERFUL_DATA_REQUEST, WonderfulData);
            Logic.Handle(GameMessage.GM_WONDERFUL_ACHIEVE_REQUEST, WonderfulAchieve);
            Logic.Handle(GameMessage.GM_WONDERFUL_BUY_REQUEST, WonderfulBuy);
            Logic.Handle(GameMessage.GM_GET_ONLINE_DATA, OnlineGift);
            // The system menu's reset of a stuck position.
            Logic.Handle(GameMessage.GM_SCENE_RESET_REQUEST, SceneReset);
            // An item discarded from the bag.
            Logic.Handle(GameMessage.GM_PACK_DELOBJECT, BagDelete);
            // A mail deleted, a mail sent to another role.
            Logic.Handle(GameMessage.GM_DELETE_MAIL_REQUEST, DeleteMail);
            Logic.Handle(GameMessage.GM_SEND_MAIL_REQUEST, SendMail);
            // Travel to another city.
            Logic.Handle(GameMessage.GM_GOTO_SCENE, GotoScene);
            // Voice clips, through the chat server.
            Chat.Handle(GameMessage.GM_SEND_AUDIO_REQUEST, SendVoice);
            Chat.Handle(GameMessage.GM_SEND_AUDIO_CONTENT_REQUEST, SendVoiceContent);
            Chat.Handle(GameMessage.GM_READ_AUDIO_REQUEST, ReadVoice);
            // Skill reset; pet advance, compose and switch; joining an activity;
            // taking a guild application back.
            Logic.Handle(GameMessage.GM_SKILL_RESET, SkillReset);
            Logic.Handle(GameMessage.GM_NEWPET_ADVANCE_REQUEST, PetAdvance);
            Logic.Handle(GameMessage.GM_NEWPET_COMPOSE_REQUEST, PetCompose);
            Logic.Handle(GameMessage.GM_SWITCHPET_REQUEST, SwitchPet);
            Logic.Handle(GameMessage.GM_LIMIT_ACTIVITY_REQUEST, JoinLimitActivity);
            Logic.Handle(GameMessage.GM_CANCLE_GANG_REQUEST, CancelGangApply);
            // Equipment work: take off and unseal, refine, attribute training, compose, break down and exchange, repair, gems, fashion.
            Logic.Handle(GameMessage.GM_PACK_STRIP, Strip);
            Logic.Handle(GameMessage.GM_EQUIP_DESEAL, Deseal);
            Logic.Handle(GameMessage.GM_KREFINDATA_REQUEST, RefineLevels);
            Logic.Handle(GameMessage.GM_KTRUEREFIN_REQUEST, RefineOnce);
            Logic.Handle(GameMessage.GM_KTRUEREFINMAX_REQUEST, RefineFull);
            Logic.Handle(GameMessage.GM_IntensifyAttribute_Open, TrainingOpen);
            Logic.Handle(GameMessage.GM_IntensifyAttribute, Train);
            Logic.Handle(GameMessage.GM_IntensifyAttribute_CDToZero, ClearTrainingCooldown);
            Logic.Handle(GameMessage.GM_EQUIP_COMPOSE, Compose);
            Logic.Handle(GameMessage.GM_KDISCOMPOND_REQUEST, Resolve);
            Logic.Handle(GameMessage.GM_KEXHCANGE_REQUEST, Exchange);
            Logic.Handle(GameMessage.GM_REPAIR_SINGLE_REQUEST, RepairList);
            Logic.Handle(GameMessage.GM_ENSURE_REPAIR_SINGLE_REQUEST, RepairChosen);
            Logic.Handle(GameMessage.GM_REPAIR_ALL_REQUEST, RepairAllInfo);
            Logic.Handle(GameMessage.GM_ENSURE_REPAIR_ALL_REQUEST, RepairAll);
            Logic.Handle(GameMessage.GM_QUERY_DRESSABLE_DATA, EquipDetails);
            Logic.Handle(GameMessage.GM_JEWEL_GET_PARAM_REQUEST, GemParam);
            Logic.Handle(GameMessage.GM_JEWEL_HOLE_REQUEST, OpenGemHole);
            Logic.Handle(GameMessage.GM_JEWEL_INSERT_REQUEST, InlayGem);
            Logic.Handle(GameMessage.GM_JEWEL_COMPOSE_REQUEST, ComposeGem);
            Logic.Handle(GameMessage.GM_JEWEL_CONVERT_REQUEST, ChangeGem);
            Logic.Handle(GameMessage.GM_LVUP_EQUIP_REQUEST, WearFashion);
            Logic.Handle(GameMessage.GM_FASHION_SELL, SellFashion);

            // Play as guest, bind the account later.
            Login.Handle(GameMessage.GM_TEASTACCOUNT_REQUEST, GuestAccount);
            Login.Handle(GameMessage.GM_BANDTESTACCOUNT_REQUEST, BindGuest);

            // Stay connected (the role of a dropped connection leaves the others' sight and
            // waits to be taken up again).
            Logic.Handle(GameMessage.GM_RESTORE_CONNECT_FROM_OFFLINEHANG, RestoreConnect);
            Logic.Closed = Hang;

            // Follow the guide, unlock systems.
            Logic.Handle(GameMessage.GM_GET_NEWPLAYERGUIDE_REQUEST, Guides);
            Logic.Handle(GameMessage.GM_FINISH_NEWPLAYERGUIDE_REQUEST, FinishGuide);
            // The client's notes with no reply to read: a main-menu function entered
            // (Guide_Model.ClickMainUIFunNeedSave, the map's among them) and a quest's go-now or
            // tracker row clicked (TaskModel.SendTaskGuideLogMsg). Taken; nothing the client shows
            // follows from them, so nothing is kept.
            Logic.Handle(GameMessage.GM_ENTERSYSTEM_REQUEST, (session, packet) => { });
            Logic.Handle(GameMessage.GM_TASK_GUIDE_LOG, (session, packet) => { });

            // The ladder arena, its honor shop, the champion's statue.
            Logic.Handle(GameMessage.GM_REQUEST_LADDER, LadderList);
            Logic.Handle(GameMessage.GM_REQUEST_CHALLENGE, Challenge);
            Logic.Handle(GameMessage.GM_REQURST_TOPLIST, LadderTop);
            Logic.Handle(GameMessage.GM_LADDERRANKREWARD_REQUEST, LadderRankRewards);
            Logic.Handle(GameMessage.GM_REQUEST_ADDCHALLENGENUM, BuyArenaTries);
            Logic.Handle(GameMessage.GM_LADDERCLEAR_CD_TIME_REQUEST, ClearArenaCooldown);
            Logic.Handle(GameMessage.GM_LADDERSOCRE_REQUEST, ArenaScore);
            Logic.Handle(GameMessage.GM_LADDERSOCREBUY_REQUEST, ClaimArenaScoreReward);
            Logic.Handle(GameMessage.GM_LADDERFIRST_REQUEST, ArenaChampion);
            Logic.Handle(GameMessage.GM_REQUEST_REPORT, ArenaReports);
            Logic.Handle(GameMessage.GM_HONORSHOP_OPEN_REQUEST, HonorShop);
            Logic.Handle(GameMessage.GM_HONORSHOP_REFRESH_REQUEST, RefreshHonorShop);
            Logic.Handle(GameMessage.GM_HONORSHOP_BUY_REQUEST, BuyFromHonorShop);
            // The top duel.
            Logic.Handle(GameMessage.GM_REQUEST_PVPINFO, DuelInfo);
            Logic.Handle(GameMessage.GM_REQUEST_PVPMATCH, SearchDuel);
            Logic.Handle(GameMessage.GM_REQUEST_CANEL_PVPMATCH, CancelDuelSearch);
            Logic.Handle(GameMessage.GM_REQUEST_BUY_TOPFIGHT_TIME, BuyDuels);
            Logic.Handle(GameMessage.GM_TOPFIGHT_RANKLIST_REQUEST, DuelRanking);
            Logic.Handle(GameMessage.GM_TOPFIGHT_REWARD_REQUEST, DuelRewards);
            Across.Handle(GameMessage.GM_LOGINFB_REQUEST, DuelLogin);
            Across.Handle(GameMessage.GM_ATTACK, DuelHit);
            Across.Handle(GameMessage.GM_INFORM_PLAYER_ACTION, BattleAction);
            Across.Handle(GameMessage.GM_BATTLE_USE_SKILL, UseSkill);
            Across.Handle(GameMessage.GM_BACKTOCITY, LeaveDuel);
            Across.Start(settings.host, settings.acrossPort);
            settings.acrossPort = Across.Port;
            // Fight in a copy.
            Logic.Handle(GameMessage.GM_ATTACK, Attack);
            Logic.Handle(GameMessage.GM_BATTLE_USE_SKILL, UseSkill);
            Logic.Handle(GameMessage.GM_INFORM_PLAYER_ACTION, BattleAction);
            Logic.Handle(GameMessage.GM_GOLDPICKUP, PickUp);
            Logic.Handle(GameMessage.GM_OBJ_PICKUP, PickUp);
            Logic.Handle(GameMessage.GM_FBADDBLOOD_REQUEST, DrinkPotion);
            // Pause a copy, leave it.
            Logic.Handle(GameMessage.GM_PAUSEGAME_REQUEST, PauseCopy);
            Logic.Handle(GameMessage.GM_CANCELPAUSEGAME_REQUEST, ResumeCopy);
            Logic.Handle(GameMessage.GM_BACKTOCITY, LeaveCopy);
            Logic.Handle(GameMessage.GM_ABORT_FB, LeaveCopy);
            // Revive in a copy.
            Logic.Handle(GameMessage.GM_REQUEST_RELIVE, Relive);
            // The result of a copy won, its cards.
            Logic.Handle(GameMessage.GM_FINISHFB_INFO, FinishCopy);
            Logic.Handle(GameMessage.GM_INTOFLOP_REQUEST, DealCards);
            Logic.Handle(GameMessage.GM_FLOP_REQUEST, TurnCard);
            // Sweep a copy won.
            Logic.Handle(GameMessage.GM_SWEEPFBREQUEST, Sweep);

            // Copy teams (GameServers.Team.cs).
            Logic.Handle(GameMessage.GM_REQUEST_JOINROOM, JoinTeamRoom);
            Logic.Handle(GameMessage.GM_REQUEST_LEAVEROOM, LeaveTeamRoom);
            Logic.Handle(GameMessage.GM_TEAMLIST_REQUEST, TeamList);
            Logic.Handle(GameMessage.GM_CREATETEAM_REQUEST, CreateTeam);
            Logic.Handle(GameMessage.GM_JOINTEAM_REQUEST, JoinTeam);
            Logic.Handle(GameMessage.GM_LEAVETEAM_REQUEST, LeaveTeam);
            Logic.Handle(GameMessage.GM_KICKOUT_PLAYER_REQUEST, KickOutOfTeam);
            Logic.Handle(GameMessage.GM_TEAMSTARTCUTDOWN_REQUEST, StartTeamCountdown);
            Logic.Handle(GameMessage.GM_TEAMCANCELCUTDOWN_REQUEST, CancelTeamCountdown);
            Logic.Handle(GameMessage.GM_COSTINVITENPC_REQUEST, InviteNpcCost);
            // The colosseum (GameServers.Colosseum.cs).
            Logic.Handle(GameMessage.GM_REQUEST_JOIN_QUNPI, JoinColosseum);
            Logic.Handle(GameMessage.GM_REQUEST_QUNPI_REPORT, ColosseumReport);
            // The faction battle (GameServers.FactionBattle.cs).
            Logic.Handle(GameMessage.GM_FACTIONBATTLE_ENTRY_REQUEST, EnterFactionBattle);
            Logic.Handle(GameMessage.GM_FACTIONBATTLE_EXIT_REQUEST, ExitFactionBattle);
            Logic.Handle(GameMessage.GM_FACTIONBATTLE_GUWU_REQUEST, CheerFaction);
            Logic.Handle(GameMessage.GM_FACTIONBATTLE_INTOFIGHT_REQUEST, MatchFaction);
            Logic.Handle(GameMessage.GM_FACTIONBATTLE_CANCELFIGHT_REQUEST, CancelFactionMatch);
            // Mine ore in the city (GameServers.Mining.cs; the ores are told with the roles' moves).
            Logic.Handle(GameMessage.GM_MINING_REQUEAST, Mining);
            // Runes dropped in a copy, picked up (GameServers.Runes.cs).
            Logic.Handle(GameMessage.GM_PLAYER_GET_RUNES, GetRune);

            Login.Start(settings.host, settings.loginPort);
            Logic.Start(settings.host, settings.logicPort);
            Chat.Start(settings.host, settings.chatPort);
            settings.loginPort = Login.Port;
            settings.logicPort = Logic.Port;
            settings.chatPort = Chat.Port;
            Resource.Start(settings, Login.Port);
            settings.resourcePort = Resource.Port;
            // The logic server's heartbeat, each second, which the client's connection watchdog waits for
            // (20 seconds of game time, which frames can run through faster than the clock).
            heartbeat = new System.Threading.Timer(state => Logic.SendToAll(GameMessage.GM_HEARTBEAT_MESSAGE, ServerTime()), null, 1000, 1000);
        }

        public void Stop()
        {
            heartbeat.Dispose();
            Resource.Stop();
            Login.Stop();
            Logic.Stop();
            Chat.Stop();
            Across.Stop();
            lock (gameDataLock)
                if (gameData != null)
                    gameData.Dispose();
        }

        void VerifyVersion(Session session, GTNetPacket packet)
        {
            GM_VerifyVersion request = Session.Read<GM_VerifyVersion>(packet);
            GM_VerifyVersionReturn reply = new GM_VerifyVersionReturn();
            reply.result = request.version == settings.version ? 0 : 1;
            reply.serverversion = settings.version;
            session.Send(GameMessage.GM_VERSION_RETURN, reply);
        }

        // An account name the server has not seen yet opens that account with the given password;
        // a known one must bring its password (result 1 otherwise).
        void AccountVerify(Session session, GTNetPacket packet)
        {
            GM_AccountRequest request = Session.Read<GM_AccountRequest>(packet);
            GM_AccountReturn reply = new GM_AccountReturn();
            lock (stateLock)
            {
                Account account;
                if (!accounts.TryGetValue(request.m_AccountName ?? string.Empty, out account))
                    account = NewAccount(request.m_AccountName, request.m_Password);
                if (account.password != request.m_Password)
                {
                    reply.m_Result = 1;
                }
                else
                {
                    account.randStr = Guid.NewGuid().ToString("N");
                    session.accountId = account.id;
                    reply.m_AccountID = account.id;
                    reply.m_RandStr = account.randStr;
                    reply.m_lastloginServerID = account.lastArea != 0 ? account.lastArea : settings.areas[0].id;
                }
            }
            session.Send(GameMessage.GM_ACCOUNT_VERIFY_RETURN, reply);
        }

        // Result 1: the name is taken.
        void AccountCreate(Session session, GTNetPacket packet)
        {
            GM_AccountCreate request = Session.Read<GM_AccountCreate>(packet);
            GM_AccountCreateReturn reply = new GM_AccountCreateReturn();
            reply.m_AccountName = request.m_AccountName;
            reply.m_Password = request.m_Password;
            lock (stateLock)
            {
                if (string.IsNullOrEmpty(request.m_AccountName) || accounts.ContainsKey(request.m_AccountName))
                    reply.m_Result = 1;
                else
                    reply.m_AccountID = NewAccount(request.m_AccountName, request.m_Password).id;
            }
            session.Send(GameMessage.GM_ACCOUNT_CREATE_RETURN, reply);
        }

        Account NewAccount(string name, string password)
        {
            Account account = new Account();
            account.id = nextAccountId++;
            account.name = name;
            account.password = password;
            accounts[name] = account;
            return account;
        }

        void AreaList(Session session, GTNetPacket packet)
        {
            SD_AreaList reply = new SD_AreaList();
            foreach (ServerSettings.Area setting in settings.areas)
            {
                SD_Area area = new SD_Area();
                area.m_id = setting.id;
                area.m_AreaName = setting.name;
                area.state = (int)ServerState.SERVER_STATE_OK;
                area.flag = (int)ServerFlag.SERVER_FLAG_NEW;
                reply.m_Area.Add(area);
            }
            reply.m_Count = reply.m_Area.Count;
            session.Send(GameMessage.GM_STATELIST_RETURN, reply);
        }

        // The account's roles in each area (the request names the account).
        void AreaAccountInfo(Session session, GTNetPacket packet)
        {
            GM_RoleIdRequest request = Session.Read<GM_RoleIdRequest>(packet);
            foreach (ServerSettings.Area area in settings.areas)
            {
                SM_DBAreaAccount reply = new SM_DBAreaAccount();
                reply.areaId = area.id;
                lock (stateLock)
                    foreach (Role role in roles)
                        if (role.accountId == request.roleId && role.area == area.id)
                        {
                            SM_DBAreaInfo info = new SM_DBAreaInfo();
                            info.m_roleLevel = role.level;
                            info.m_roleProfession = role.profession;
                            info.m_roleName = role.name;
                            reply.dbAreaInfo.Add(info);
                        }
                reply.m_roleCount = reply.dbAreaInfo.Count;
                session.Send(GameMessage.GM_AREAACCOUNT_INFO_RETURN, reply);
            }
        }

        // Result 1: the account's login token does not match; 2: no such area. Otherwise the
        // logic server's address.
        void ChooseArea(Session session, GTNetPacket packet)
        {
            GM_ChooseArea request = Session.Read<GM_ChooseArea>(packet);
            GM_ChooseAreaReturn reply = new GM_ChooseAreaReturn();
            lock (stateLock)
            {
                Account account = FindAccount(request.m_Account);
                if (account == null || account.randStr != request.m_RandStr)
                    reply.m_Result = 1;
                else if (!settings.areas.Exists(area => area.id == request.m_AreaID))
                    reply.m_Result = 2;
                else
                {
                    account.lastArea = request.m_AreaID;
                    reply.m_ServerIP = settings.host;
                    reply.m_PortNumber = Logic.Port;
                }
            }
            session.Send(GameMessage.GM_CHOOSE_AREA_RETURN, reply);
        }

        Account FindAccount(int id)
        {
            foreach (Account account in accounts.Values)
                if (account.id == id)
                    return account;
            return null;
        }

        void RoleList(Session session, GTNetPacket packet)
        {
            GMRoleListRequest request = Session.Read<GMRoleListRequest>(packet);
            session.accountId = request.m_accountID;
            session.Send(GameMessage.GM_ROLELIST_RETURN, AccountRoles(request.m_accountID, request.m_area));
        }

        // The roles an account holds in an area.
        GMRoleListEx AccountRoles(int accountId, int area)
        {
            GMRoleListEx reply = new GMRoleListEx();
            reply.m_Account = accountId;
            reply.m_Area = area;
            lock (stateLock)
                foreach (Role role in roles)
                    if (role.accountId == accountId && role.area == area)
                    {
                        GMRoleSimpleInfEx info = new GMRoleSimpleInfEx();
                        info.m_Roleid = role.id;
                        info.m_Name = role.name;
                        info.m_Profession = role.profession;
                        info.m_LV = role.level;
                        reply.m_RoleSimpleInf.Add(info);
                    }
            reply.m_Count = reply.m_RoleSimpleInf.Count;
            return reply;
        }

        // A name no role holds yet, made from the profession asked for.
        void RoleName(Session session, GTNetPacket packet)
        {
            GMRoleNameRequest request = Session.Read<GMRoleNameRequest>(packet);
            GMRoleNameReturn reply = new GMRoleNameReturn();
            lock (stateLock)
            {
                int number = roles.Count + 1;
                while (roles.Exists(role => role.name == "Hero" + request.m_RoleProfession + "_" + number))
                    number++;
                reply.Name = "Hero" + request.m_RoleProfession + "_" + number;
            }
            session.Send(GameMessage.GM_ROLENAME_REQUEST_RETURN, reply);
        }

        // Result 1: the name is empty or taken.
        void RoleCreate(Session session, GTNetPacket packet)
        {
            GMRoleCreate request = Session.Read<GMRoleCreate>(packet);
            GMRoleCreateReturn reply = new GMRoleCreateReturn();
            lock (stateLock)
            {
                if (string.IsNullOrEmpty(request.m_RoleName) || roles.Exists(role => role.name == request.m_RoleName))
                {
                    reply.m_Result = 1;
                }
                else
                {
                    Role role = new Role();
                    role.id = nextRoleId++;
                    role.accountId = request.m_AccountID;
                    role.area = request.m_area;
                    role.name = request.m_RoleName;
                    role.profession = request.m_RoleProfession;
                    // A new role starts with its profession's weapon (type_object: warrior, mage,
                    // archer, saint weapons are 1100000001, 3, 5, 7) and the settings' level, gold,
                    // diamonds and goods, with the experience where that level starts (the last
                    // level's totalexp in type_playerupgrade).
                    AddItem(role, 1100000001 + 2 * request.m_RoleProfession, (int)BagType.BT_Equip, 1);
                    role.level = settings.newRoleLevel;
                    ReadGameData("SELECT totalexp - exp FROM type_playerupgrade WHERE profession = $profession AND level = $level",
                        reader => role.exp = reader.GetInt64(0), new Microsoft.Data.Sqlite.SqliteParameter("$profession", role.profession),
                        new Microsoft.Data.Sqlite.SqliteParameter("$level", role.level));
                    role.money = settings.newRoleGold;
                    role.gold = settings.newRoleDiamonds;
                    foreach (ServerSettings.Goods goods in settings.newRoleGoods)
                    {
                        Item item = AddItem(role, goods.typeId, goods.bag, goods.count);
                        item.seal = goods.seal;
                        item.durability = goods.durability;
                        item.indate = goods.indate;
                    }
                    roles.Add(role);
                    reply.m_RoleID = role.id;
                }
            }
            session.Send(GameMessage.GM_ROLE_CREATE_RETURN, reply);
        }

        // Result 1: the account holds no such role.
        void RoleDelete(Session session, GTNetPacket packet)
        {
            GM_RoleDelete_Request request = Session.Read<GM_RoleDelete_Request>(packet);
            GM_RoleDelete_Return reply = new GM_RoleDelete_Return();
            lock (stateLock)
                reply.result = roles.RemoveAll(role => role.id == request.roleID && role.accountId == request.accountid) > 0 ? 0 : 1;
            session.Send(GameMessage.GM_ROLE_DELETE_RETURN, reply);
        }

        // The role's data; an id of -1 when the account holds no such role.
        void RoleLogin(Session session, GTNetPacket packet)
        {
            GMRoleLogin request = Session.Read<GMRoleLogin>(packet);
            GM_CheckRoleInfo reply = new GM_CheckRoleInfo();
            lock (stateLock)
            {
                Role role = roles.Find(r => r.id == request.m_RoleID && r.accountId == request.m_AccountID);
                if (role == null)
                {
                    reply.id = -1;
                }
                else
                {
                    session.accountId = role.accountId;
                    session.roleId = role.id;
                    reply.id = role.id;
                    reply.accountid = role.accountId;
                    reply.name = role.name;
                    reply.profession = role.profession;
                    reply.level = role.level;
                    reply.exp = role.exp;
                    reply.money = role.money;
                    reply.gold = role.gold;
                    reply.tiredvalue = role.tiredValue;
                    reply.prestige = role.prestige;
                    reply.gang_rich = GangRich(gangRiches, role.id);
                    RoleFigures(role, reply);
                    reply.mpfull = reply.mpnow = reply.mp = 50 * role.level;
                }
            }
            session.Send(GameMessage.GM_ROLE_LOGIN_RETURN, reply);
        }

        // A gain of the good: it joins the bag's stack of that good that has room for it within the
        // good's stacklimit (type_object, which the client's bag reads too); else a new stack.
        Item AddItem(Role role, int typeId, int bag, int count)
        {
            int limit = 0;
            ReadGameData("SELECT stacklimit FROM type_object WHERE id = $id", reader => limit = reader.IsDBNull(0) ? 0 : reader.GetInt32(0),
                new Microsoft.Data.Sqlite.SqliteParameter("$id", typeId));
            Item stack = role.items.Find(item => item.typeId == typeId && item.bag == bag && item.count + count <= limit);
            if (stack == null)
                return NewStack(role, typeId, bag, count);
            stack.count += count;
            return stack;
        }

        // A new stack at the bag's first free grid.
        Item NewStack(Role role, int typeId, int bag, int count)
        {
            Item item = new Item();
            item.id = nextItemId++;
            item.typeId = typeId;
            item.bag = bag;
            item.grid = FreeGrid(role, bag);
            item.count = count;
            role.items.Add(item);
            return item;
        }

        // How many of the item the role's stacks in that bag hold.
        static int Owned(Role role, int typeId, int bag)
        {
            int owned = 0;
            foreach (Item item in role.items)
                if (item.typeId == typeId && item.bag == bag)
                    owned += item.count;
            return owned;
        }

        // Takes count of the item type from the role's stacks, each changed stack added to changed;
        // false, taking nothing, when the role holds fewer. Called under the state lock.
        static bool TakeItems(Role role, int typeId, int count, List<GMObject> changed)
        {
            return TakeItems(role, item => item.typeId == typeId && item.bag != (int)BagType.BT_Storage, count, changed);
        }

        // The same, from the stacks in that bag only.
        static bool TakeItems(Role role, int typeId, int bag, int count, List<GMObject> changed)
        {
            return TakeItems(role, item => item.typeId == typeId && item.bag == bag, count, changed);
        }

        static bool TakeItems(Role role, Predicate<Item> of, int count, List<GMObject> changed)
        {
            List<Item> stacks = role.items.FindAll(of);
            int owned = 0;
            foreach (Item stack in stacks)
                owned += stack.count;
            if (owned < count)
                return false;
            foreach (Item stack in stacks)
            {
                int taken = Math.Min(stack.count, count);
                if (taken == 0)
                    break;
                count -= taken;
                stack.count -= taken;
                if (stack.count == 0)
                    role.items.Remove(stack);
                changed.Add(BagObject(stack));
            }
            return true;
        }

        // The bag's first grid that holds nothing.
        static int FreeGrid(Role role, int bag)
        {
            int free = 0;
            while (role.items.Exists(item => item.bag == bag && item.grid == free))
                free++;
            return free;
        }

        // The role that logged in on this connection.
        Role SessionRole(Session session)
        {
            lock (stateLock)
                return roles.Find(role => role.id == session.roleId);
        }

        // Property ids of the common change notify, as the client's Role_BaseInfo reads them (its
        // gold is what the city shows as diamonds).
        const int PropertyLevel = 2;
        const int PropertyPrestige = 11;
        const int PropertyMoney = 15;
        const int PropertyGold = 16;
        const int PropertyExp = 18;

        // Tells the client a role's new amount of a property.
        static void SendChange(Session session, int property, long value)
        {
            GM_CommonLONG64ChangeNotify notify = new GM_CommonLONG64ChangeNotify();
            notify.property = property;
            notify.value = value;
            session.Send(GameMessage.GM_NOTIFY_CHANGE_LONG64, notify);
        }

        // Each row of a query over the game data (game.sql, which the client's game.db holds too),
        // handed to read; the query's values are parameters. The data is built in memory once.
        void ReadGameData(string query, Action<Microsoft.Data.Sqlite.SqliteDataReader> read, params Microsoft.Data.Sqlite.SqliteParameter[] parameters)
        {
            lock (gameDataLock)
            {
                if (gameData == null)
                {
                    gameData = new Microsoft.Data.Sqlite.SqliteConnection("Data Source=:memory:");
                    gameData.Open();
                    using (Microsoft.Data.Sqlite.SqliteCommand build = gameData.CreateCommand())
                    {
                        build.CommandText = System.IO.File.ReadAllText(settings.gameSql);
                        build.ExecuteNonQuery();
                    }
                }
                using (Microsoft.Data.Sqlite.SqliteCommand command = gameData.CreateCommand())
                {
                    command.CommandText = query;
                    command.Parameters.AddRange(parameters);
                    using (Microsoft.Data.Sqlite.SqliteDataReader reader = command.ExecuteReader())
                        while (reader.Read())
                            read(reader);
                }
            }
        }

        void Bags(Session session, GTNetPacket packet)
        {
            Role role = SessionRole(session);
            GMPackObjectList reply = new GMPackObjectList();
            foreach (int bag in bags)
            {
                GMUserPackage package = new GMUserPackage();
                package.m_PackID = bag;
                package.m_Count = BagGridCount(role, bag);
                if (role != null)
                    lock (stateLock)
                        foreach (Item item in role.items)
                            if (item.bag == bag)
                                package.m_Object.Add(BagObject(item));
                reply.m_Packages.Add(package);
            }
            session.Send(GameMessage.GM_PACK_REQUEST_RETURN, reply);
        }

        // The role's inbox (GameServers.Mail.cs).
        void Mails(Session session, GTNetPacket packet)
        {
            GM_PlayerMailPack reply = new GM_PlayerMailPack();
            reply.roleId = session.roleId;
            lock (stateLock)
                reply.mails.AddRange(Mailbox(session.roleId));
            session.Send(GameMessage.GM_MAIL_REQUEST_RETURN, reply);
        }

        // The role's friends, or the roles it blocked (GameServers.Friend.cs).
        GM_PlayerFriendPack Friends(Session session, Dictionary<int, List<int>> lists)
        {
            GM_PlayerFriendPack reply = new GM_PlayerFriendPack();
            reply.playerid = session.roleId;
            lock (stateLock)
                foreach (Role role in roles)
                    if (Listed(lists, session.roleId).Contains(role.id))
                        reply.friends.Add(FriendOf(role));
            return reply;
        }

        void Vip(Session session, GTNetPacket packet)
        {
            GM_VIP reply = new GM_VIP();
            reply.playerid = (uint)session.roleId;
            session.Send(GameMessage.GM_REQUEST_PLAYERVIP_RETURN, reply);
        }

        void TiredValue(Session session, GTNetPacket packet)
        {
            Role role = SessionRole(session);
            GM_TiredValueInfo reply = new GM_TiredValueInfo();
            reply.tiredvaluemax = tiredValueMax;
            reply.tiredvalue = role != null ? role.tiredValue : 0;
            session.Send(GameMessage.GM_RETURN_TIREDVALUE_INFO, reply);
        }

        // The server's clock in milliseconds since 1970.
        static GM_ServerTime_t ServerTime()
        {
            GM_ServerTime_t time = new GM_ServerTime_t();
            time.time_t = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            return time;
        }

        void ServerTimeReturn(Session session, GTNetPacket packet)
        {
            GM_ServerTimeReturn reply = new GM_ServerTimeReturn();
            reply.servertime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            session.Send(GameMessage.GM_SERVERTIMERETURN, reply);
        }

        // The date and time in seconds since 1970.
        void CheckTime(Session session, GTNetPacket packet)
        {
            GM_CheckTime reply = new GM_CheckTime();
            reply.timet = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            reply.nowtick = Environment.TickCount64;
            session.Send(GameMessage.GM_CHECKTIME_RETURN, reply);
        }

        // The city the role enters (GameServers.Travel.cs).
        void LoginScene(Session session, GTNetPacket packet)
        {
            Role role = SessionRole(session);
            GM_LoginSceneReturn reply = new GM_LoginSceneReturn();
            reply.sceneID = RoleCity(role);
            session.Send(GameMessage.GM_LOGIN_SCENE_RETURN, reply);
            // The role itself comes into sight there.
            if (role == null)
                return;
            GM_RoleEntryInfo entry = new GM_RoleEntryInfo();
            entry.id = role.id;
            entry.name = role.name;
            entry.type = (int)CharacterType.CT_Player;
            entry.typeId = playerTypeIds + role.profession;
            entry.sceneID = reply.sceneID;
            // Head, jacket, pants and weapon: nothing worn.
            entry.fashionInfo.AddRange(new int[4]);
            GM_EnterScene sight = new GM_EnterScene();
            sight.entryInfo.Add(entry);
            session.Send(GameMessage.GM_NOTIFY_ROLE_SIGHT_APPEND, sight);
            Appear(session, entry);
        }

        // The chat (voice) server's address, as "host:port".
        void AudioServer(Session session, GTNetPacket packet)
        {
            GM_Result reply = new GM_Result();
            reply.userData = settings.host + ":" + Chat.Port;
            session.Send(GameMessage.GM_AUDIO_SERVERIP_RETURN, reply);
        }
    }
}
