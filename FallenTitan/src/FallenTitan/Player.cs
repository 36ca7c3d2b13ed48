using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using PBMessage;
using ZalveFen;

namespace FallenTitan
{
    /// <summary>
    /// A player's role, local or remote: its profession, what others see over its head (gang,
    /// title, VIP and duel levels), its fashion, and the pet that follows it.
    /// </summary>
    public class Player : Character
    {
        /// <summary>
        /// Resource folder of each profession's body and animations, by profession number.
        /// </summary>
        public static readonly string[] OCC_ANIM_ASSETBUNDLE_NAMES = { "warrior", "mage", "archer", "pastor" };

        protected Pet m_Pet = null;
        protected int m_NextChangePet = 0;
        protected string m_NextPetName = string.Empty;

        private string m_GangName = string.Empty;
        private int m_TitleId = 0;
        private int m_VipLv = 0;
        private int m_DuelLv = -1;
        private int m_PetAdvance = 0;
        private List<int> m_FashionInfo = new List<int>();
        private int m_WeaponId = 0;

        /// <summary>
        /// Empty for a profession that has no resource folder.
        /// </summary>
        public static string professhionToResName(Profession pro)
        {
            int index = (int)pro;
            if (index < 0 || index >= OCC_ANIM_ASSETBUNDLE_NAMES.Length)
            {
                return string.Empty;
            }
            return OCC_ANIM_ASSETBUNDLE_NAMES[index];
        }

        /// <summary>
        /// The player class type ids start at 1000000 in profession order.
        /// </summary>
        public virtual Profession profession
        {
            get
            {
                return (Profession)(typeId - RoleConfigData.stringToTypeid(OCC_ANIM_ASSETBUNDLE_NAMES[0]));
            }
        }

        public Profession getProfessionId()
        {
            return profession;
        }

        public Pet pet
        {
            get
            {
                return m_Pet;
            }
        }

        public int petAdvace
        {
            get { return m_PetAdvance; }
            set { m_PetAdvance = value; }
        }

        public string gangName
        {
            get { return m_GangName; }
        }

        public int titleId
        {
            get { return m_TitleId; }
        }

        /// <summary>
        /// The fashion parts the role wears: head, jacket, pants, weapon.
        /// </summary>
        public int[] fashion
        {
            get { return m_FashionInfo.ToArray(); }
        }

        public int vip_lv
        {
            get { return m_VipLv; }
        }

        /// <summary>
        /// Top duel level; negative when the player has none.
        /// </summary>
        public int deulLv
        {
            get { return m_DuelLv; }
        }

        protected override void parseData(GM_RoleEntryInfo data)
        {
            base.parseData(data);
            m_TypeId = data.typeId;
            m_GangName = data.gangName;
            m_TitleId = data.titleId;
            m_VipLv = data.viplv;
            m_DuelLv = data.topFightData;
            m_PetAdvance = data.petadvance;
            m_WeaponId = data.equipId;
            m_FashionInfo = new List<int>(data.fashionInfo);
            m_NextChangePet = data.petTypeID;
            m_NextPetName = data.petName;
        }

        protected override void init()
        {
            base.init();
            if (m_Pet == null && m_NextChangePet != 0)
            {
                StartCoroutine(changePet(m_NextChangePet, m_NextPetName));
            }
        }

        /// <summary>
        /// Sends the old pet away and, for a pet id other than 0, brings the new one in behind the
        /// player with the player's attributes.
        /// </summary>
        public virtual IEnumerator changePet(int petId, string petName)
        {
            if (m_Pet != null)
            {
                FTCharacterManager.GetManager().destoryCharacter(m_Pet);
                m_Pet = null;
            }
            m_NextChangePet = petId;
            m_NextPetName = petName;
            if (petId == 0 || obj == null)
            {
                yield break;
            }

            GM_RoleEntryInfo data = new GM_RoleEntryInfo();
            // The character manager gives an id of 0 one of its own.
            data.id = 0;
            data.type = (int)CharacterType.CT_Pet;
            data.typeId = petId;
            data.name = petName;
            data.standPoint = standPoint;
            data.summonerId = id;
            data.summonerType = (int)type;
            data.petadvance = m_PetAdvance;
            Vector2 serverPos = FTCharacterManager.GetManager().PosWorldToServer(tran.TransformPoint(0.0f, 0.0f, -1.0f));
            data.posX = serverPos.x;
            data.posy = serverPos.y;
            yield return FTSceneManager.GetManager().StartCoroutine(FTCharacterManager.GetManager().addCharacter(data, onPetCreate));
        }

        private void onPetCreate(Character ch)
        {
            Pet newPet = ch as Pet;
            if (newPet == null)
            {
                return;
            }
            m_Pet = newPet;
            m_Pet.controling = controling;
            m_Pet.setBaseAttri(m_Attribute);
        }

        public void vip_lvChange(GM_VIPChange pack)
        {
            m_VipLv = pack.viplv;
            ClientEvent.singleton().sendEvent(EventId.RoleVipLvChange, new EventBase(this));
        }

        public void nameChange(GM_RoleNameChange pack)
        {
            m_Name = pack.name;
            ClientEvent.singleton().sendEvent(EventId.RoleNameChange, new EventBase(this));
        }

        public void titleChange(GM_RoleTitleChange pack)
        {
            m_TitleId = pack.titleId;
            ClientEvent.singleton().sendEvent(EventId.RoleTitleChange, new EventBase(this));
        }

        public void gangChange(GM_RoleGangChange pack)
        {
            m_GangName = pack.gangName;
            ClientEvent.singleton().sendEvent(EventId.RoleGangChange, new EventBase(this));
        }

        public void duelLvChange(GM_RoleTopFightDataChange pack)
        {
            m_DuelLv = pack.topfightdata;
            ClientEvent.singleton().sendEvent(EventId.RoleDeulLvChange, new EventBase(this));
        }

        /// <summary>
        /// Puts on the new fashion: the body is built again from the fashion parts and the
        /// weapon, and keeps its place.
        /// </summary>
        public void fashionShowChange(GM_RoleShowChange pack)
        {
            m_WeaponId = pack.equipId;
            m_FashionInfo = new List<int>(pack.fashionInfo);
            if (bodyObj != null)
            {
                StartCoroutine(reloadFashion());
            }
        }

        private IEnumerator reloadFashion()
        {
            GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
            yield return StartCoroutine(CharacterFashion.getFashionBody(holder, m_FashionInfo, m_WeaponId, profession));
            if (holder.obj == null || bodyObj == null)
            {
                yield break;
            }
            Transform oldBody = bodyObj.transform;
            holder.obj.transform.parent = oldBody.parent;
            holder.obj.transform.localPosition = oldBody.localPosition;
            holder.obj.transform.localRotation = oldBody.localRotation;
            holder.obj.transform.localScale = oldBody.localScale;
            holder.obj.name = bodyObj.name;
            Destroy(bodyObj);
            bodyObj = holder.obj;
            setLayer();
        }
    }
}
