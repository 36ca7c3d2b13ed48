/// <summary>
/// The Write/Read pairs for the known types of the second half of the messages that the dispatch in
/// Serialize and Deserialize calls but no other part of the serializer holds. Each follows its message
/// class, in the manner of PBMessageSerializer.89.cs.
/// </summary>
public sealed partial class PBMessageSerializer : ProtoBuf.Meta.TypeModel
{
    private static void Write(PBMessage.GM_GetBossFightInfoRequest instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_GetBossFightInfoRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GetBossFightInfoRequest), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.ranklevel, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.rankliststart, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.ranklistcount, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static PBMessage.GM_GetBossFightInfoRequest Read(PBMessage.GM_GetBossFightInfoRequest instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_GetBossFightInfoRequest();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.ranklevel = source.ReadInt32();
                    break;
                case 2:
                    instance.rankliststart = source.ReadInt32();
                    break;
                case 3:
                    instance.ranklistcount = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_GetBossFightInfoRequest();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    private static void Write(PBMessage.GM_GetMoreResult instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_GetMoreResult)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GetMoreResult), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_result, dest);
        if (instance.roledata != null)
        {
            foreach (PBMessage.GM_Friend item in instance.roledata)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static PBMessage.GM_GetMoreResult Read(PBMessage.GM_GetMoreResult instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_GetMoreResult();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.m_result = source.ReadInt32();
                    break;
                case 2:
                    {
                        int field = source.FieldNumber;
                        do
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            instance.roledata.Add(Read((PBMessage.GM_Friend)null, source));
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                        } while (source.TryReadFieldHeader(field));
                        break;
                    }
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_GetMoreResult();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    private static void Write(PBMessage.GM_GetOnlineResult instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_GetOnlineResult)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GetOnlineResult), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_result, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.nextlefttime, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static PBMessage.GM_GetOnlineResult Read(PBMessage.GM_GetOnlineResult instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_GetOnlineResult();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.m_result = source.ReadInt32();
                    break;
                case 2:
                    instance.nextlefttime = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_GetOnlineResult();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    private static void Write(PBMessage.GM_Hole instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_Hole)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Hole), instance.GetType());
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static PBMessage.GM_Hole Read(PBMessage.GM_Hole instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_Hole();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_Hole();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    private static void Write(PBMessage.GM_HoleReturn instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_HoleReturn)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_HoleReturn), instance.GetType());
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static PBMessage.GM_HoleReturn Read(PBMessage.GM_HoleReturn instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_HoleReturn();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_HoleReturn();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    private static void Write(PBMessage.GM_HonorShopBuy_Request instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_HonorShopBuy_Request)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_HonorShopBuy_Request), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_ObjPos, dest);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.m_ObjId, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static PBMessage.GM_HonorShopBuy_Request Read(PBMessage.GM_HonorShopBuy_Request instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_HonorShopBuy_Request();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.m_ObjPos = source.ReadInt32();
                    break;
                case 2:
                    instance.m_ObjId = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_HonorShopBuy_Request();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    private static void Write(PBMessage.GM_NewPetAdvance instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_NewPetAdvance)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NewPetAdvance), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(instance.gmid, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static PBMessage.GM_NewPetAdvance Read(PBMessage.GM_NewPetAdvance instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_NewPetAdvance();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.gmid = source.ReadInt64();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_NewPetAdvance();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    private static void Write(PBMessage.GM_NewPetAdvanceReturn instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_NewPetAdvanceReturn)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NewPetAdvanceReturn), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.result, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static PBMessage.GM_NewPetAdvanceReturn Read(PBMessage.GM_NewPetAdvanceReturn instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_NewPetAdvanceReturn();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.result = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_NewPetAdvanceReturn();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    private static void Write(PBMessage.GM_NewPetCompose instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_NewPetCompose)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NewPetCompose), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.petid, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static PBMessage.GM_NewPetCompose Read(PBMessage.GM_NewPetCompose instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_NewPetCompose();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.petid = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_NewPetCompose();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    private static void Write(PBMessage.GM_NewPetComposeReturn instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_NewPetComposeReturn)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NewPetComposeReturn), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(instance.result, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static PBMessage.GM_NewPetComposeReturn Read(PBMessage.GM_NewPetComposeReturn instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_NewPetComposeReturn();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.result = source.ReadInt32();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_NewPetComposeReturn();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    private static void Write(PBMessage.GM_NewPetPetInfoRequest instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_NewPetPetInfoRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NewPetPetInfoRequest), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(instance.gmid, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static PBMessage.GM_NewPetPetInfoRequest Read(PBMessage.GM_NewPetPetInfoRequest instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_NewPetPetInfoRequest();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.gmid = source.ReadInt64();
                    break;
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_NewPetPetInfoRequest();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    private static void Write(PBMessage.GM_NofifyViewState instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_NofifyViewState)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NofifyViewState), instance.GetType());
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static PBMessage.GM_NofifyViewState Read(PBMessage.GM_NofifyViewState instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_NofifyViewState();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_NofifyViewState();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    private static void Write(PBMessage.GM_Notify3v3ChangeTeam instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_Notify3v3ChangeTeam)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Notify3v3ChangeTeam), instance.GetType());
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static PBMessage.GM_Notify3v3ChangeTeam Read(PBMessage.GM_Notify3v3ChangeTeam instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_Notify3v3ChangeTeam();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_Notify3v3ChangeTeam();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    private static void Write(PBMessage.GM_NotifyBetterEquip instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_NotifyBetterEquip)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NotifyBetterEquip), instance.GetType());
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(instance.equipgmid, dest);
        if (instance.equipinfo != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(instance.equipinfo, dest);
            Write(instance.equipinfo, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(instance.newgmid, dest);
        if (instance.newinfo != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(instance.newinfo, dest);
            Write(instance.newinfo, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static PBMessage.GM_NotifyBetterEquip Read(PBMessage.GM_NotifyBetterEquip instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_NotifyBetterEquip();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                case 1:
                    instance.equipgmid = source.ReadInt64();
                    break;
                case 2:
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        instance.equipinfo = Read(instance.equipinfo, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        break;
                    }
                case 3:
                    instance.newgmid = source.ReadInt64();
                    break;
                case 4:
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        instance.newinfo = Read(instance.newinfo, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        break;
                    }
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_NotifyBetterEquip();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    private static void Write(PBMessage.GM_NotifyBossReliveCost instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_NotifyBossReliveCost)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NotifyBossReliveCost), instance.GetType());
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static PBMessage.GM_NotifyBossReliveCost Read(PBMessage.GM_NotifyBossReliveCost instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_NotifyBossReliveCost();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_NotifyBossReliveCost();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    private static void Write(PBMessage.GM_Notify_FBNotired instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.GM_Notify_FBNotired)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Notify_FBNotired), instance.GetType());
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static PBMessage.GM_Notify_FBNotired Read(PBMessage.GM_Notify_FBNotired instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.GM_Notify_FBNotired();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.GM_Notify_FBNotired();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    private static void Write(PBMessage.Gm_DebrisExchList instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(PBMessage.Gm_DebrisExchList)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.Gm_DebrisExchList), instance.GetType());
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static PBMessage.Gm_DebrisExchList Read(PBMessage.Gm_DebrisExchList instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new PBMessage.Gm_DebrisExchList();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
                default:
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new PBMessage.Gm_DebrisExchList();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
}
