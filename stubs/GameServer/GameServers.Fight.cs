// Stands in for a copy's battle server: the role and the wave of monsters in the copy it entered,
// their health as the client's hits report it, the monsters' loot and its pickup, the copy's potions and its win.
using System;
using System.Collections.Generic;
using Microsoft.Data.Sqlite;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        class Fighter
        {
            public int id;
            public CharacterType type;
            public int typeId;
            public int level;
            public int hp;
            public int maxHp;
            public int mp;
            public float x;
            public float y;
        }

        class Drop
        {
            // The item's type id; 0 for gold.
            public int typeId;
            public int count;
        }

        class Battle
        {
            public int copy;
            public Fighter role;
            public List<Fighter> monsters = new List<Fighter>();
            public int potions;
            public Dictionary<uint, Drop> drops = new Dictionary<uint, Drop>();
            public uint nextDrop = 1;
            public int difficulty;
            public DateTime start = DateTime.UtcNow;
            public DateTime? paused;
            // How long the wave took, once it is cleared; the health the role lost, the exp it won.
            public TimeSpan? won;
            public int lost;
            public int exp;
            // The health the role's hits took from the monsters.
            public int damage;
            public int relives;
            // When the role last died.
            public DateTime died;
            // What ends a fight between roles (won or not), in place of the copy's loot, revive and win.
            public Action<Session, bool> ended;
            // What the role's death at another role's hands does, in a copy roles share (the
            // connections of the one killed and of the killer).
            public Action<Session, Session> killed;
        }

        // The copy each role fights in, by role id.
        readonly Dictionary<int, Battle> battles = new Dictionary<int, Battle>();
        // The difficulty of the copy each role asked to enter, by role id.
        readonly Dictionary<int, int> copyDifficulty = new Dictionary<int, int>();
        // The wave of each copy and difficulty: its monsters (type_monster) and where they stand
        // (server coordinates). Copy 1101: a wolf and a scout; when hard, the bandit chief.
        static readonly int[][] copyWave = { new[] { 1101, 0, 1200101, 4, 4 }, new[] { 1101, 0, 1200102, -4, 4 }, new[] { 1101, 1, 1200103, 0, 5 },
            // The elite copies and the first devil copy: the wolf and the scout; the other devil
            // copies and the world boss: the bandit chief; the goblin and trap copies: the scout; the relics tower's floors (by
            // floor, from 0): the wolf, the scout, both, then the chief.
            new[] { 1301, 0, 1200101, 4, 4 }, new[] { 1301, 0, 1200102, -4, 4 }, new[] { 1302, 0, 1200101, 4, 4 }, new[] { 1302, 0, 1200102, -4, 4 },
            new[] { 1401, 0, 1200101, 4, 4 }, new[] { 1401, 0, 1200102, -4, 4 }, new[] { 1402, 0, 1200103, 0, 5 }, new[] { 1403, 0, 1200103, 0, 5 }, new[] { 1801, 0, 1200103, 0, 5 },
            new[] { 1501, 0, 1200102, 4, 4 }, new[] { 1601, 0, 1200102, 4, 4 },
            new[] { 1901, 0, 1200101, 4, 4 }, new[] { 1901, 0, 1200102, -4, 4 }, new[] { 1901, 0, 1200002, 0, 2 },
            new[] { 8001, 0, 1200101, 4, 4 }, new[] { 8001, 0, 1200102, -4, 4 },
            new[] { 2401, 0, 1200101, 4, 4 }, new[] { 2401, 0, 1200102, -4, 4 }, new[] { 2402, 0, 1200103, 0, 5 },
            new[] { 1701, 0, 1200101, 4, 4 }, new[] { 1701, 1, 1200102, 4, 4 }, new[] { 1701, 2, 1200101, 4, 4 }, new[] { 1701, 2, 1200102, -4, 4 },
            new[] { 1701, 3, 1200103, 0, 5 } };
        // The potions of a copy, and the share of the role's health one restores (in percent).
        const int copyPotions = 3;
        const int potionPercent = 60;
        // A monster's gold and exp for each of its levels; the profession of no loot.
        const int goldPerLevel = 20;
        const int expPerLevel = 20;
        const int noLoot = -2;
        // The first battle ids of monsters.
        const int monsterIds = 900001;
        const int setHp = 2;
        const int setMp = 3;

        // A role's or monster's fight attributes from its table row (type_playerupgrade or type_monster).
        GM_BattleRoleInfo FightInfo(string table, string where, params SqliteParameter[] parameters)
        {
            GM_BattleRoleInfo info = new GM_BattleRoleInfo();
            ReadGameData("SELECT * FROM " + table + " WHERE " + where, reader =>
            {
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    string column = reader.GetName(i) == "hp" ? "maxHp" : reader.GetName(i) == "mp" ? "maxMp" : reader.GetName(i);
                    System.Reflection.PropertyInfo field = typeof(GM_BattleRoleInfo).GetProperty(column);
                    if (field != null && column != "type" && !reader.IsDBNull(i))
                        field.SetValue(info, Convert.ChangeType(reader.GetValue(i), field.PropertyType));
                }
            }, parameters);
            info.hp = info.maxHp;
            info.mp = info.maxMp;
            return info;
        }

        // A monster's kind (type_role_show): a monster that fights, or a box that fights back with
        // nothing and holds no wave.
        CharacterType MonsterType(int typeId)
        {
            CharacterType type = CharacterType.CT_Monster;
            ReadGameData("SELECT type FROM type_role_show WHERE id = $id", row => type = (CharacterType)Enum.Parse(typeof(CharacterType), row.GetString(0)), new SqliteParameter("$id", typeId));
            return type;
        }

        GM_BattleRoleInfo RoleFight(Role role)
        {
            int forging;
            return RoleFight(role, out forging);
        }

        // The role's fight attributes: its level's in type_playerupgrade; each piece it wears adds
        // its type_equip figures, each with the share its forge and refine levels give it
        // (property_ratio of type_forging and type_equip_refine, rounded as the client's
        // Smithy_LocalTable.GetEquipProp rounds them), and its gems' numbers (type_gemappend,
        // valuetype 0); each trained attribute adds its level's value (type_soul). forging: the
        // fight the worn pieces' forge levels give (type_forging's fighting).
        GM_BattleRoleInfo RoleFight(Role role, out int forging)
        {
            GM_BattleRoleInfo info = FightInfo("type_playerupgrade", "profession = $p AND level = $l", new SqliteParameter("$p", role.profession), new SqliteParameter("$l", role.level));
            // Each worn piece: its type id, forge and refine levels, then its holes' gems; each
            // trained attribute: its index and level.
            List<int[]> worn = new List<int[]>();
            List<int[]> trained = new List<int[]>();
            lock (stateLock)
            {
                foreach (Item item in role.items.FindAll(item => item.bag == (int)BagType.BT_Dress))
                {
                    int forge, refine;
                    List<int> gems;
                    forgeLevels.TryGetValue(item.id, out forge);
                    refineLevels.TryGetValue(item.id, out refine);
                    List<int> piece = new List<int> { item.typeId, forge, refine };
                    if (gemHoles.TryGetValue(item.id, out gems))
                        piece.AddRange(gems);
                    worn.Add(piece.ToArray());
                }
                Dictionary<int, Training> own;
                if (trainings.TryGetValue(role.id, out own))
                    foreach (KeyValuePair<int, Training> one in own)
                        trained.Add(new[] { one.Key, one.Value.level });
            }
            int fighting = 0;
            foreach (int[] piece in worn)
            {
                GM_BattleRoleInfo equip = FightInfo("type_equip", "id = $id", new SqliteParameter("$id", piece[0]));
                float forgeRatio = 0, refineRatio = 0;
                ReadGameData("SELECT property_ratio, fighting FROM type_forging WHERE equipid = $id AND forginglevel = $level", reader =>
                {
                    forgeRatio = reader.GetFloat(0);
                    fighting += reader.GetInt32(1);
                }, new SqliteParameter("$id", piece[0]), new SqliteParameter("$level", piece[1]));
                ReadGameData("SELECT r.property_ratio FROM type_equip_refine r, type_object o, type_equip e WHERE o.id = $id AND e.id = $id"
                    + " AND r.equiptype = o.color AND r.equiprank = $level AND r.equipposition = e.equipvariety",
                    reader => refineRatio = reader.GetFloat(0), new SqliteParameter("$id", piece[0]), new SqliteParameter("$level", piece[2]));
                foreach (KeyValuePair<int, System.Reflection.PropertyInfo[]> field in FightFields)
                {
                    long value = Convert.ToInt64(field.Value[1].GetValue(equip));
                    AddFigure(info, field.Key, value + Convert.ToInt32(refineRatio * value) + Convert.ToInt32(forgeRatio * value));
                }
                for (int hole = 3; hole < piece.Length; hole++)
                    ReadGameData("SELECT propertyindex, propertyvalue FROM type_gemappend WHERE objectid = $gem AND propertytype = 0 AND valuetype = 0",
                        reader => AddFigure(info, reader.GetInt32(0), reader.GetInt32(1)), new SqliteParameter("$gem", piece[hole]));
            }
            foreach (int[] one in trained)
                ReadGameData("SELECT propertyvalue FROM type_soul WHERE soulnumber = $level AND profession = $profession AND propertytype = $index",
                    reader => AddFigure(info, one[0], reader.GetInt32(0)),
                    new SqliteParameter("$level", one[1]), new SqliteParameter("$profession", role.profession), new SqliteParameter("$index", one[0]));
            forging = fighting;
            info.hp = info.maxHp;
            info.mp = info.maxMp;
            info.roleId = role.id;
            info.level = (uint)role.level;
            return info;
        }

        // The role enters the copy: its health and potions, and the wave's monsters, which come
        // into sight in the copy and take the role as their target.
        void StartBattle(Session session, Role role, int copy)
        {
            Battle battle = new Battle();
            battle.copy = copy;
            battle.potions = copyPotions;
            battle.role = new Fighter { id = role.id, type = CharacterType.CT_Player, level = role.level };
            GM_BattleRoleInfo fight = RoleFight(role);
            battle.role.hp = battle.role.maxHp = (int)fight.maxHp;
            battle.role.mp = (int)fight.maxMp;
            GM_EnterScene sight = new GM_EnterScene();
            lock (stateLock)
                copyDifficulty.TryGetValue(role.id, out battle.difficulty);
            foreach (int[] one in copyWave)
                if (one[0] == copy && one[1] == battle.difficulty)
                {
                    GM_BattleRoleInfo info = FightInfo("type_monster", "id = $id", new SqliteParameter("$id", one[2]));
                    Fighter monster = new Fighter { id = monsterIds + battle.monsters.Count, type = MonsterType(one[2]), typeId = one[2], level = (int)info.level, hp = (int)info.maxHp, maxHp = (int)info.maxHp, x = one[3], y = one[4] };
                    battle.monsters.Add(monster);
                    info.roleId = monster.id;
                    info.camps = 1;
                    GM_RoleEntryInfo entry = new GM_RoleEntryInfo();
                    entry.id = monster.id;
                    entry.type = (int)monster.type;
                    entry.typeId = monster.typeId;
                    entry.name = info.name;
                    entry.sceneID = copy;
                    entry.standPoint = 1;
                    entry.posX = monster.x;
                    entry.posy = monster.y;
                    entry.fullInfo.Add(info);
                    sight.entryInfo.Add(entry);
                }
            lock (stateLock)
                battles[role.id] = battle;
            GM_FbBloodResult potions = new GM_FbBloodResult();
            potions.m_result = battle.potions;
            session.Send(GameMessage.GM_NOTIFY_BLOODCOUNT, potions);
            session.Send(GameMessage.GM_NOTIFY_NEWWAVE_START, Wave());
            session.Send(GameMessage.GM_BATTLE_NEW_CHARACTER, sight);
            foreach (Fighter monster in battle.monsters)
            {
                GM_SetAttack target = new GM_SetAttack();
                target.mosterID = (uint)monster.id;
                target.playerType = (uint)CharacterType.CT_Monster;
                target.roleID = (uint)role.id;
                session.Send(GameMessage.GM_MONSTER_SELTARGET, target);
            }
        }

        Battle SessionBattle(Session session)
        {
            Battle battle;
            lock (stateLock)
                return battles.TryGetValue(session.roleId, out battle) ? battle : null;
        }

        // The copy's one (big and small) wave.
        static GM_NotifyWaveInfo Wave()
        {
            GM_NotifyWaveInfo wave = new GM_NotifyWaveInfo();
            wave.bigwaveid = 1;
            wave.smallwaveid = 1;
            wave.isbigwavestartorend = true;
            return wave;
        }

        static void SendHp(Session session, Fighter fighter)
        {
            GM_NotifyHPMPChange change = new GM_NotifyHPMPChange();
            change.type = setHp;
            change.roleid = fighter.id;
            change.CharacterType = (int)fighter.type;
            change.value = fighter.hp;
            session.Send(GameMessage.GM_BROADCAST_HPMPNOW_CHANGE, change);
        }

        // A hit the client worked out (its damage, negative): the one hit loses that much health,
        // down to 0, and dies there; a monster that dies drops its gold where it fell, and gives
        // 20 exp for each of its levels. The last monster of the wave drops the copy's loot for the
        // role's profession too (type_copyloot), and the copy is won.
        void Attack(Session session, GTNetPacket packet)
        {
            GM_Damage request = Session.Read<GM_Damage>(packet);
            Battle battle = SessionBattle(session);
            Role role = SessionRole(session);
            if (battle == null || role == null || request.damageInfo.Count != 1)
                return;
            List<object> notices = new List<object>();
            Fighter hit;
            bool won = false;
            // In a copy roles share, the one hit may be another role in sight there: its own copy
            // keeps its health, and the roles in sight see the hit. A monster's hit on another role
            // is not taken: each client runs the monsters it shows, and the client of the role hit
            // reports that hit itself (each hit counts once, on the role it hit).
            List<Session> others = InSightOf(session, entry => { });
            Session foe = others.Find(one => one.roleId == request.damagerId && request.damagerType == (int)CharacterType.CT_Player && request.attackerType != (int)CharacterType.CT_Monster);
            Battle foeBattle = foe == null ? null : SessionBattle(foe);
            // The roles fighting the same wave (a team in a guild or devil copy) see its monsters
            // hit and die, and win with it.
            List<Session> mates = others.FindAll(one => one != foe && SessionBattle(one)?.monsters == battle.monsters);
            lock (stateLock)
            {
                hit = battle.monsters.Find(one => one.id == request.damagerId && (int)one.type == request.damagerType)
                    ?? (request.damagerId == battle.role.id ? battle.role : foeBattle?.role);
                if (hit == null || hit.hp <= 0 || VipBoxRefused(session, hit) || battle.won != null)
                    return;
                int before = hit.hp;
                hit.hp = Math.Min(hit.maxHp, Math.Max(0, hit.hp + request.damageInfo[0].damage));
                if (hit == battle.role)
                    battle.lost += Math.Max(0, before - hit.hp);
                else if (hit != foeBattle?.role)
                    battle.damage += Math.Max(0, before - hit.hp);
                if (hit.hp == 0 && hit != battle.role && hit != foeBattle?.role)
                {
                    battle.exp += expPerLevel * hit.level;
                    won = battle.monsters.TrueForAll(one => one.hp == 0 || one.type != CharacterType.CT_Monster);
                    if (battle.ended == null)
                        notices.AddRange(Loot(battle, hit, won ? role.profession : noLoot));
                    if (won)
                        battle.won = DateTime.UtcNow - battle.start;
                }
            }
            SendHp(session, hit);
            if (hit != battle.role)
                mates.ForEach(one => SendHp(one, hit));
            if (hit == battle.role)
                WearDown(role);
            if (hit == foeBattle?.role)
            {
                WearDown(SessionRole(foe));
                PacketServer.SendTo(others, GameMessage.GM_ATTACK_RETURN, request);
                others.ForEach(one => SendHp(one, hit));
            }
            if (hit.hp > 0)
                return;
            GM_NotifyDie die = new GM_NotifyDie();
            die.roleID = (uint)hit.id;
            die.playerType = (int)hit.type;
            session.Send(GameMessage.GM_NOTIFY_DIE, die);
            if (hit != battle.role && hit != foeBattle?.role)
                QuestKill(session, hit.typeId);
            if (hit == foeBattle?.role)
            {
                PacketServer.SendTo(others, GameMessage.GM_NOTIFY_DIE, die);
                foeBattle.killed?.Invoke(foe, session);
                return;
            }
            if (battle.ended != null)
            {
                battle.ended(session, won);
                return;
            }
            if (hit != battle.role)
                PacketServer.SendTo(mates, GameMessage.GM_NOTIFY_DIE, die);
            foreach (object notice in notices)
                session.Send(notice is GM_GoldDrop ? GameMessage.GM_GOLDDROP_MSG : GameMessage.GM_OBJ_DROP_MSG, notice);
            DropRune(session, battle, hit);
            if (hit == battle.role)
            {
                SendReliveFee(session, battle);
                LoseUnrevived(session, battle);
            }
            if (!won)
                return;
            WaveWon(session, role, battle);
            foreach (Session mate in mates)
            {
                Battle mateBattle = SessionBattle(mate);
                lock (stateLock)
                    mateBattle.won = DateTime.UtcNow - mateBattle.start;
                WaveWon(mate, SessionRole(mate), mateBattle);
            }
        }

        // The wave cleared: the battle's result, and the copy won.
        void WaveWon(Session session, Role role, Battle battle)
        {
            session.Send(GameMessage.GM_NOTIFY_NEWWAVE_END, Wave());
            GM_BattleResult result = new GM_BattleResult();
            result.battleResult = true;
            session.Send(GameMessage.GM_REQUEST_PVEBATTLE_RETURN, result);
            CopyWon(session, role, battle);
        }

        List<object> Loot(Battle battle, Fighter monster, int profession)
        {
            List<object> notices = new List<object>();
            GM_GoldDrop gold = new GM_GoldDrop();
            gold.DropID = battle.nextDrop++;
            gold.goldCount = (uint)(goldPerLevel * monster.level);
            gold.goldposx = monster.x;
            gold.goldposy = monster.y;
            battle.drops[gold.DropID] = new Drop { count = (int)gold.goldCount };
            notices.Add(gold);
            ReadGameData("SELECT objectid FROM type_copyloot WHERE copyid = $copy AND profession = $profession ORDER BY position LIMIT 1", reader =>
            {
                GM_ObjDrop item = new GM_ObjDrop();
                item.DropID = battle.nextDrop++;
                item.objID = (uint)reader.GetInt32(0);
                item.objCount = 1;
                item.objposx = monster.x;
                item.objposy = monster.y;
                battle.drops[item.DropID] = new Drop { typeId = (int)item.objID, count = 1 };
                notices.Add(item);
            }, new SqliteParameter("$copy", battle.copy), new SqliteParameter("$profession", profession));
            return notices;
        }

        // Where a role or monster the client moves stands now.
        void BattleAction(Session session, GTNetPacket packet)
        {
            GM_NetRoleAction request = Session.Read<GM_NetRoleAction>(packet);
            Battle battle = SessionBattle(session);
            if (battle == null)
                return;
            lock (stateLock)
            {
                Fighter moved = request.type == (int)CharacterType.CT_Monster ? battle.monsters.Find(one => one.id == request.id) : request.id == battle.role.id ? battle.role : null;
                if (moved == null)
                    return;
                moved.x = request.posX;
                moved.y = request.posY;
            }
        }

        // A skill cast: its mana (type_skill_attribute, level 1) leaves the role's, down to 0.
        void UseSkill(Session session, GTNetPacket packet)
        {
            GM_UseSkill request = Session.Read<GM_UseSkill>(packet);
            Battle battle = SessionBattle(session);
            if (battle == null)
                return;
            int cost = 0;
            ReadGameData("SELECT costmp FROM type_skill_attribute WHERE skill_id = $id AND skill_lv = 1", reader => cost = reader.GetInt32(0), new SqliteParameter("$id", request.skillid));
            GM_NotifyHPMPChange change = new GM_NotifyHPMPChange();
            lock (stateLock)
                change.value = battle.role.mp = Math.Max(0, battle.role.mp - cost);
            change.type = setMp;
            change.roleid = battle.role.id;
            change.CharacterType = (int)battle.role.type;
            session.Send(GameMessage.GM_BROADCAST_HPMPNOW_CHANGE, change);
        }

        // A drop picked up: its gold goes to the role's money, its item to the role's bag; the
        // client is told (under OBJ_PICKUP for both). A drop already taken, or none, is ignored.
        void PickUp(Session session, GTNetPacket packet)
        {
            GM_PickUp request = Session.Read<GM_PickUp>(packet);
            Battle battle = SessionBattle(session);
            Role role = SessionRole(session);
            if (battle == null || role == null)
                return;
            Drop drop;
            GMObject added = null;
            string name;
            int price, kind;
            lock (stateLock)
            {
                if (!battle.drops.TryGetValue(request.DropID, out drop))
                    return;
                battle.drops.Remove(request.DropID);
                if (drop.typeId == 0)
                    role.money += drop.count;
                else if (ObjectRow(drop.typeId, out name, out price, out kind))
                    added = BagObject(AddItem(role, drop.typeId, kind, drop.count));
            }
            if (drop.typeId == 0)
                SendChange(session, PropertyMoney, role.money);
            if (added != null)
                session.Send(GameMessage.GM_PACK_NOTIFY, added);
            session.Send(GameMessage.GM_OBJ_PICKUP, request);
        }

        // A potion of the copy: the role gets back its share of its health (up to full); with none
        // left (or dead) nothing changes. The reply counts the potions left.
        void DrinkPotion(Session session, GTNetPacket packet)
        {
            Battle battle = SessionBattle(session);
            if (battle == null)
                return;
            GM_FbBloodResult reply = new GM_FbBloodResult();
            bool drunk = false;
            lock (stateLock)
            {
                if (battle.potions > 0 && battle.role.hp > 0)
                {
                    battle.potions--;
                    battle.role.hp = Math.Min(battle.role.maxHp, battle.role.hp + battle.role.maxHp * potionPercent / 100);
                    drunk = true;
                }
                reply.residueCount = battle.potions;
            }
            if (drunk)
                SendHp(session, battle.role);
            session.Send(GameMessage.GM_FBADDBLOOD_RETURN, reply);
        }
    }
}
