// Stands in for the logic server's pet requests: each role's pets (a Wolf Pup of game.sql's type_pet, given with the role's first pet list), their levels, advances and fight slots; a pet composed from its soulstones (type_pet_compound); the fighting pet switched in a battle.
using System.Collections.Generic;
using Microsoft.Data.Sqlite;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        class Pet
        {
            public long id;
            public int typeId;
            public int level = 1;
            public int exp;
            public int fightSlot;
            public int advance;
        }

        // The client's experience bottles (UI_event_pet, tried smallest first) that the game data
        // holds, with the experience each gives: the Pet Biscuit, 100 as its description says.
        static readonly int[][] petExpBottles = { new[] { 1306520001, 100 } };

        // The fight slot each role last called into a battle (1 until it switches).
        readonly Dictionary<int, int> petsOut = new Dictionary<int, int>();
        const int petSwitchWait = 10;

        // The pet every role is given: the Wolf Pup of type_pet.
        const int firstPetTypeId = 1606410001;

        // Each role's pets, by role id.
        readonly Dictionary<int, List<Pet>> pets = new Dictionary<int, List<Pet>>();

        List<Pet> RolePets(Role role)
        {
            List<Pet> list;
            lock (stateLock)
                if (!pets.TryGetValue(role.id, out list))
                {
                    pets[role.id] = list = new List<Pet>();
                    list.Add(new Pet { id = nextItemId++, typeId = firstPetTypeId });
                }
            return list;
        }

        static GM_NewPetInfo PetData(Pet pet)
        {
            GM_NewPetInfo info = new GM_NewPetInfo();
            info.gmid = pet.id;
            info.petid = pet.typeId;
            info.level = pet.level;
            info.curexp = pet.exp;
            info.isfight = pet.fightSlot;
            info.advance = pet.advance;
            return info;
        }

        // The role's pet (null when it holds no pet of that id).
        Pet FindPet(Session session, long id)
        {
            Role role = SessionRole(session);
            return role != null ? RolePets(role).Find(pet => pet.id == id) : null;
        }

        void SendPetChange(Session session, int changeType, Pet pet)
        {
            GM_NewPetInfoChange change = new GM_NewPetInfoChange();
            change.changetype = changeType;
            change.petinfo = PetData(pet);
            session.Send(GameMessage.GM_NEWPET_CHANGE_NOTIFY, change);
        }

        void PetList(Session session, GTNetPacket packet)
        {
            GM_NewPetInfoList reply = new GM_NewPetInfoList();
            Role role = SessionRole(session);
            if (role != null)
                foreach (Pet pet in RolePets(role))
                    reply.pet.Add(PetData(pet));
            reply.count = reply.pet.Count;
            session.Send(GameMessage.GM_NEWPET_DATA_RETURN, reply);
        }

        // Result 1: the role holds no such pet.
        void PetDetail(Session session, GTNetPacket packet)
        {
            GM_NewPetPetInfoRequest request = Session.Read<GM_NewPetPetInfoRequest>(packet);
            GM_NewPetPetInfoReturn reply = new GM_NewPetPetInfoReturn();
            Pet pet = FindPet(session, request.gmid);
            if (pet == null)
                reply.result = 1;
            else
                reply.petinfo = PetData(pet);
            session.Send(GameMessage.GM_NEWPET_PETINFO_RETURN, reply);
        }

        // type_pet_property's experience for the pet's level to the next, or -1 at its last level.
        int PetLevelExp(Pet pet)
        {
            int exp = -1;
            ReadGameData("SELECT p.exp FROM type_pet_property p, type_pet t WHERE t.id = $pet AND p.petpropertytype = t.petpropertytype AND p.level = $level AND EXISTS (SELECT 1 FROM type_pet_property n WHERE n.petpropertytype = t.petpropertytype AND n.level = $level + 1)",
                reader => exp = reader.GetInt32(0),
                new SqliteParameter("$pet", pet.typeId), new SqliteParameter("$level", pet.level));
            return exp;
        }

        // A bottle (the request's expid, or with 0 the first the role holds, in the client's order)
        // leaves the bag and its experience goes to the pet, which rises a level each time its
        // experience reaches its level's (type_pet_property; change type 2). Result 1: the role holds
        // no such pet; 2: no such bottle; 3: the pet is at its last level.
        void PetUpLevel(Session session, GTNetPacket packet)
        {
            GM_NewPetUpLevel request = Session.Read<GM_NewPetUpLevel>(packet);
            GM_NewPetUpLevelReturn reply = new GM_NewPetUpLevelReturn();
            Role role = SessionRole(session);
            Pet pet = FindPet(session, request.gmid);
            List<GMObject> changed = new List<GMObject>();
            if (pet == null)
                reply.result = 1;
            else if (PetLevelExp(pet) < 0)
                reply.result = 3;
            else
                lock (stateLock)
                {
                    int[] bottle = System.Array.Find(petExpBottles, one => (request.expid == 0 || one[0] == request.expid) && TakeItems(role, one[0], 1, changed));
                    if (bottle == null)
                        reply.result = 2;
                    else
                        pet.exp += bottle[1];
                }
            foreach (GMObject obj in changed)
                session.Send(GameMessage.GM_PACK_NOTIFY, obj);
            if (reply.result == 0)
            {
                for (int need = PetLevelExp(pet); need >= 0 && pet.exp >= need; need = PetLevelExp(pet))
                    lock (stateLock)
                    {
                        pet.exp -= need;
                        pet.level++;
                    }
                SendPetChange(session, 2, pet);
            }
            session.Send(GameMessage.GM_NEWPET_UPLEVEL_RETURN, reply);
        }

        // type_pet_compound's soulstone and count for the pet's advance (0: composing it), or null.
        int[] PetStones(int typeId, int advance)
        {
            int[] stones = null;
            ReadGameData("SELECT chipid, chipnum FROM type_pet_compound WHERE petid = $pet AND riselevel = $advance",
                reader => stones = new[] { reader.GetInt32(0), reader.GetInt32(1) },
                new SqliteParameter("$pet", typeId), new SqliteParameter("$advance", advance));
            return stones;
        }

        // The next advance's soulstones leave the bag and the pet advances (change type 3), up to
        // the client's three. Result 1: no such pet; 2: too few soulstones; 3: no next advance.
        void PetAdvance(Session session, GTNetPacket packet)
        {
            GM_NewPetAdvance request = Session.Read<GM_NewPetAdvance>(packet);
            GM_NewPetAdvanceReturn reply = new GM_NewPetAdvanceReturn();
            Role role = SessionRole(session);
            Pet pet = FindPet(session, request.gmid);
            int[] stones = pet != null && pet.advance < 3 ? PetStones(pet.typeId, pet.advance + 1) : null;
            List<GMObject> changed = new List<GMObject>();
            if (pet == null)
                reply.result = 1;
            else if (stones == null)
                reply.result = 3;
            else
                lock (stateLock)
                {
                    if (TakeItems(role, stones[0], stones[1], changed))
                        pet.advance++;
                    else
                        reply.result = 2;
                }
            foreach (GMObject obj in changed)
                session.Send(GameMessage.GM_PACK_NOTIFY, obj);
            if (reply.result == 0)
                SendPetChange(session, 3, pet);
            session.Send(GameMessage.GM_NEWPET_ADVANCE_RETURN, reply);
        }

        // The pet's soulstones (advance 0 of type_pet_compound) leave the bag and the role has the
        // pet (change type 1). Result 1: no such pet to compose; 2: too few soulstones; 3: the role
        // has it already.
        void PetCompose(Session session, GTNetPacket packet)
        {
            GM_NewPetCompose request = Session.Read<GM_NewPetCompose>(packet);
            GM_NewPetComposeReturn reply = new GM_NewPetComposeReturn();
            Role role = SessionRole(session);
            int[] stones = PetStones(request.petid, 0);
            List<GMObject> changed = new List<GMObject>();
            Pet pet = null;
            if (role == null || stones == null)
                reply.result = 1;
            else
                lock (stateLock)
                {
                    if (RolePets(role).Exists(one => one.typeId == request.petid))
                        reply.result = 3;
                    else if (!TakeItems(role, stones[0], stones[1], changed))
                        reply.result = 2;
                    else
                        RolePets(role).Add(pet = new Pet { id = nextItemId++, typeId = request.petid });
                }
            foreach (GMObject obj in changed)
                session.Send(GameMessage.GM_PACK_NOTIFY, obj);
            if (pet != null)
                SendPetChange(session, 1, pet);
            session.Send(GameMessage.GM_NEWPET_COMPOSE_RETURN, reply);
        }

        // In a battle the pet of the fight slot asked for takes the field (type 1: the role's own
        // call); the other slot's pet may be called again after ten seconds. Result 1: no pet fights
        // in that slot; 2: it is on the field already.
        void SwitchPet(Session session, GTNetPacket packet)
        {
            GM_SwitchPet_Request request = Session.Read<GM_SwitchPet_Request>(packet);
            GM_SwitchPetReturn reply = new GM_SwitchPetReturn();
            reply.type = 1;
            reply.position = request.position;
            Role role = SessionRole(session);
            Pet pet = role != null ? RolePets(role).Find(one => one.fightSlot != 0 && one.fightSlot == request.position) : null;
            lock (stateLock)
            {
                int slot;
                if (!petsOut.TryGetValue(session.roleId, out slot))
                    slot = 1;
                if (pet == null)
                    reply.result = 1;
                else if (slot == request.position)
                    reply.result = 2;
                else
                {
                    petsOut[session.roleId] = request.position;
                    reply.petid = pet.typeId;
                    reply.remaintime = petSwitchWait;
                }
            }
            session.Send(GameMessage.GM_SWITCHPET_RETURN, reply);
        }

        // Type 1 sends the pet to fight in the request's slot (a pet already there rests), type 2
        // lets it rest; each changed pet is sent again (change type 5). Result 1: no such pet.
        void PetFight(Session session, GTNetPacket packet)
        {
            GM_NewPetFight request = Session.Read<GM_NewPetFight>(packet);
            GM_NewPetFightReturn reply = new GM_NewPetFightReturn();
            reply.type = request.type;
            Role role = SessionRole(session);
            Pet pet = FindPet(session, request.gmid);
            if (pet == null)
            {
                reply.result = 1;
            }
            else
            {
                int slot = request.type == 1 ? request.team : 0;
                List<Pet> changed = new List<Pet>();
                lock (stateLock)
                {
                    foreach (Pet other in RolePets(role))
                        if (other != pet && slot != 0 && other.fightSlot == slot)
                        {
                            other.fightSlot = 0;
                            changed.Add(other);
                        }
                    pet.fightSlot = slot;
                    changed.Add(pet);
                }
                foreach (Pet each in changed)
                    SendPetChange(session, 5, each);
            }
            session.Send(GameMessage.GM_NEWPET_FIGHT_RETURN, reply);
        }
    }
}
