// Stands in for the logic server's pet requests: each role's pets (a Wolf Pup of game.sql's type_pet, given with the role's first pet list), their levels and fight slots.
using System.Collections.Generic;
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
        }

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

        // The pet goes up one level (change type 2). Result 1: the role holds no such pet.
        void PetUpLevel(Session session, GTNetPacket packet)
        {
            GM_NewPetUpLevel request = Session.Read<GM_NewPetUpLevel>(packet);
            GM_NewPetUpLevelReturn reply = new GM_NewPetUpLevelReturn();
            Pet pet = FindPet(session, request.gmid);
            if (pet == null)
            {
                reply.result = 1;
            }
            else
            {
                lock (stateLock)
                {
                    pet.level++;
                    pet.exp = 0;
                }
                SendPetChange(session, 2, pet);
            }
            session.Send(GameMessage.GM_NEWPET_UPLEVEL_RETURN, reply);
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
