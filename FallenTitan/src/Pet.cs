using System.Collections;
using UnityEngine;
using FallenTitan;
using ZalveFen;
using PBMessage;

/// <summary>
/// A player's pet: it fights on its owner's side with its owner's attributes and follows the
/// owner; advance is how far it has been raised.
/// </summary>
public class Pet : Character
{
    private int m_OwnerId = 0;
    private int m_OwnerType = (int)CharacterType.CT_Player;
    private int m_Advance = 0;

    public void initMono()
    {
        base.initMono(GTSceneManager.LAYER.PET, CharacterType.CT_Pet);
    }

    public override int id
    {
        get
        {
            return m_Id;
        }
    }
    private int m_Id = 0;

    /// <summary>
    /// Battle id of the owner.
    /// </summary>
    public int ownerId
    {
        get
        {
            return m_OwnerId;
        }
    }

    /// <summary>
    /// The owner, or null once it has left the scene.
    /// </summary>
    public Character owner
    {
        get
        {
            return FTCharacterManager.GetManager().getCharacter(new CharacterKey(m_OwnerId, m_OwnerType));
        }
    }

    public int advance
    {
        get
        {
            return m_Advance;
        }
    }

    protected override void parseData(GM_RoleEntryInfo data)
    {
        base.parseData(data);
        m_Id = data.id;
        m_TypeId = data.typeId;
        m_OwnerId = data.summonerId;
        m_OwnerType = data.summonerType;
        m_Advance = data.petadvance;
    }

    /// <summary>
    /// Loads a pet's body alone, for windows that show the pet, and hands it to the call back;
    /// null when it cannot be loaded.
    /// </summary>
    public static IEnumerator getPetBody(int petId, GameObjectCallback callBack)
    {
        yield return FTSceneManager.GetManager().StartCoroutine(RoleConfigData.singleton().loadRoleData(petId));
        RoleConfig config = RoleConfigData.singleton().getRoleData(petId);
        GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
        if (config != null)
        {
            yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.CreateGameObjectAsyncFromAssetBundle(holder, config.modulePath, true));
            if (holder.obj != null)
            {
                holder.obj.transform.localScale = Vector3.one * config.scale;
            }
        }
        if (callBack != null)
        {
            callBack(holder.obj);
        }
    }
}
