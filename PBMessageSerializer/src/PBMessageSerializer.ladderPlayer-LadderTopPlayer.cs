using global::System;
using ProtoBuf.Meta;
public sealed partial class PBMessageSerializer : TypeModel
{
    private static global::PBMessage.ladderPlayer Read(global::PBMessage.ladderPlayer instance, global::ProtoBuf.ProtoReader source)
    {
        while (source.ReadFieldHeader() > 0) switch (source.FieldNumber)
            {
                case 1:
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.ladderPlayer(), source);
                    instance.roleid = source.ReadUInt32();
                    break;
                case 2:
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.ladderPlayer(), source);
                    instance.place = source.ReadUInt32();
                    break;
                case 3:
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.ladderPlayer(), source);
                    var tmp3 = source.ReadString();
                    if(tmp3 != null) instance.playername = tmp3;
                    break;
                case 4:
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.ladderPlayer(), source);
                    instance.professionID = source.ReadUInt32();
                    break;
                case 5:
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.ladderPlayer(), source);
                    instance.level = source.ReadUInt32();
                    break;
                case 6:
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.ladderPlayer(), source);
                    instance.winning = source.ReadUInt32();
                    break;
                case 7:
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.ladderPlayer(), source);
                    instance.totalwin = source.ReadUInt32();
                    break;
                case 8:
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.ladderPlayer(), source);
                    instance.challengeLast = source.ReadUInt32();
                    break;
                case 10:
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.ladderPlayer(), source);
                    instance.CDtime = source.ReadUInt32();
                    break;
                case 11:
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.ladderPlayer(), source);
                    instance.isChallenge = source.ReadBoolean();
                    break;
                case 12:
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.ladderPlayer(), source);
                    instance.mosteverrank = source.ReadUInt32();
                    break;
                case 13:
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.ladderPlayer(), source);
                    instance.fightval = source.ReadUInt32();
                    break;
                case 14:
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.ladderPlayer(), source);
                    instance.buycount = source.ReadUInt32();
                    break;
                case 15:
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.ladderPlayer(), source);
                    instance.viplevel = source.ReadUInt32();
                    break;
                case 16:
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.ladderPlayer(), source);
                    instance.wuqitype = source.ReadUInt32();
                    break;
                case 17:
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.ladderPlayer(), source);
                    instance.equ_up_type = source.ReadUInt32();
                    break;
                case 18:
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.ladderPlayer(), source);
                    instance.equ_mid_type = source.ReadUInt32();
                    break;
                case 19:
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.ladderPlayer(), source);
                    instance.equ_down_type = source.ReadUInt32();
                    break;
                default:
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.ladderPlayer(), source);
                    source.AppendExtensionData(instance);
                    break;
            }
        if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.ladderPlayer(), source);
        return instance;
    }
    private static void Write(global::PBMessage.LadderRankReward instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(((object)instance).GetType() != typeof(global::PBMessage.LadderRankReward)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.LadderRankReward), ((object)instance).GetType());
        var tmp0 = instance.rank;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(tmp0, dest);
        var tmp1 = instance.presitige;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(tmp1, dest);
        var tmp2 = instance.bindgold;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(tmp2, dest);
        var tmp3 = instance.soulstone;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(tmp3, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static global::PBMessage.LadderRankReward Read(global::PBMessage.LadderRankReward instance, global::ProtoBuf.ProtoReader source)
    {
        while (source.ReadFieldHeader() > 0) switch (source.FieldNumber)
            {
                case 1:
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.LadderRankReward(), source);
                    instance.rank = source.ReadUInt32();
                    break;
                case 2:
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.LadderRankReward(), source);
                    instance.presitige = source.ReadUInt32();
                    break;
                case 3:
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.LadderRankReward(), source);
                    instance.bindgold = source.ReadUInt32();
                    break;
                case 4:
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.LadderRankReward(), source);
                    instance.soulstone = source.ReadUInt32();
                    break;
                default:
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.LadderRankReward(), source);
                    source.AppendExtensionData(instance);
                    break;
            }
        if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.LadderRankReward(), source);
        return instance;
    }
    private static void Write(global::PBMessage.ladderReport instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(((object)instance).GetType() != typeof(global::PBMessage.ladderReport)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.ladderReport), ((object)instance).GetType());
        var tmp0 = instance.challenger;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(tmp0, dest);
        var tmp1 = instance.beat;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(tmp1, dest);
        var tmp3 = instance.name2;
        if(tmp3 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(tmp3, dest);
        }
        var tmp4 = instance.actionTime;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(tmp4, dest);
        var tmp5 = instance.placechange;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(tmp5, dest);
        var tmp6 = instance.place;
        if (tmp6 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp6, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static global::PBMessage.ladderReport Read(global::PBMessage.ladderReport instance, global::ProtoBuf.ProtoReader source)
    {
        while (source.ReadFieldHeader() > 0) switch (source.FieldNumber)
            {
                case 1:
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.ladderReport(), source);
                    instance.challenger = source.ReadBoolean();
                    break;
                case 2:
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.ladderReport(), source);
                    instance.beat = source.ReadBoolean();
                    break;
                case 3:
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.ladderReport(), source);
                    var tmp3 = source.ReadString();
                    if(tmp3 != null) instance.name2 = tmp3;
                    break;
                case 4:
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.ladderReport(), source);
                    instance.actionTime = source.ReadUInt32();
                    break;
                case 5:
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.ladderReport(), source);
                    instance.placechange = source.ReadBoolean();
                    break;
                case 6:
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.ladderReport(), source);
                    instance.place = source.ReadInt32();
                    break;
                default:
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.ladderReport(), source);
                    source.AppendExtensionData(instance);
                    break;
            }
        if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.ladderReport(), source);
        return instance;
    }
    private static void Write(global::PBMessage.ladderReportList instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(((object)instance).GetType() != typeof(global::PBMessage.ladderReportList)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.ladderReportList), ((object)instance).GetType());
        var tmp0 = instance.reports;
        if(tmp0 != null)
        {
            foreach(var tmp2 in tmp0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                var tmp3 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp2, dest);
                Write(tmp2, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(tmp3, dest);
            }
        }
        var tmp4 = instance.count;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp4, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static global::PBMessage.ladderReportList Read(global::PBMessage.ladderReportList instance, global::ProtoBuf.ProtoReader source)
    {
        while (source.ReadFieldHeader() > 0) switch (source.FieldNumber)
            {
                case 1:
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.ladderReportList(), source);
                    var tmp0 = instance.reports;
                    if(tmp0 == null) tmp0 = new global::System.Collections.Generic.List<PBMessage.ladderReport>();
                    var tmp1 = source.FieldNumber;
                    do
                    { 
                        global::PBMessage.ladderReport tmp2;
                        var tmp3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        tmp2 = Read((global::PBMessage.ladderReport)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(tmp3, source);
                        tmp0.Add(tmp2); } while(source.TryReadFieldHeader(tmp1));
                        break;
                case 2:
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.ladderReportList(), source);
                    instance.count = source.ReadInt32();
                    break;
                default:
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.ladderReportList(), source);
                    source.AppendExtensionData(instance);
                    break;
            }
        if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.ladderReportList(), source);
        return instance;
    }
    private static void Write(global::PBMessage.LadderResult instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(((object)instance).GetType() != typeof(global::PBMessage.LadderResult)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.LadderResult), ((object)instance).GetType());
        var tmp0 = instance.result;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp0, dest);
        var tmp1 = instance.rivalName;
        if(tmp1 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(tmp1, dest);
        }
        var tmp2 = instance.rivalID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp2, dest);
        var tmp3 = instance.honour;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp3, dest);
        var tmp4 = instance.objectReward;
        if(tmp4 != null)
        {
            foreach(var tmp6 in tmp4)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                var tmp7 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp6, dest);
                Write(tmp6, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(tmp7, dest);
            }
        }
        var tmp8 = instance.riseNum;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp8, dest);
        var tmp9 = instance.socre;
        if (tmp9 != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp9, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static global::PBMessage.LadderResult Read(global::PBMessage.LadderResult instance, global::ProtoBuf.ProtoReader source)
    {
        while (source.ReadFieldHeader() > 0) switch (source.FieldNumber)
            {
                case 1:
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.LadderResult(), source);
                    instance.result = source.ReadInt32();
                    break;
                case 2:
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.LadderResult(), source);
                    var tmp3 = source.ReadString();
                    if(tmp3 != null) instance.rivalName = tmp3;
                    break;
                case 3:
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.LadderResult(), source);
                    instance.rivalID = source.ReadInt32();
                    break;
                case 4:
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.LadderResult(), source);
                    instance.honour = source.ReadInt32();
                    break;
                case 5:
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.LadderResult(), source);
                    var tmp5 = instance.objectReward;
                    if(tmp5 == null) tmp5 = new global::System.Collections.Generic.List<PBMessage.LadderObject>();
                    var tmp6 = source.FieldNumber;
                    do
                    { 
                        global::PBMessage.LadderObject tmp7;
                        var tmp8 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        tmp7 = Read((global::PBMessage.LadderObject)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(tmp8, source);
                        tmp5.Add(tmp7); } while(source.TryReadFieldHeader(tmp6));
                        break;
                case 6:
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.LadderResult(), source);
                    instance.riseNum = source.ReadInt32();
                    break;
                case 7:
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.LadderResult(), source);
                    instance.socre = source.ReadInt32();
                    break;
                default:
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.LadderResult(), source);
                    source.AppendExtensionData(instance);
                    break;
            }
        if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.LadderResult(), source);
        return instance;
    }
    private static void Write(global::PBMessage.LadderRewardResult instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(((object)instance).GetType() != typeof(global::PBMessage.LadderRewardResult)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.LadderRewardResult), ((object)instance).GetType());
        var tmp0 = instance.result;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(tmp0, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static global::PBMessage.LadderRewardResult Read(global::PBMessage.LadderRewardResult instance, global::ProtoBuf.ProtoReader source)
    {
        while (source.ReadFieldHeader() > 0) switch (source.FieldNumber)
            {
                case 1:
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.LadderRewardResult(), source);
                    instance.result = source.ReadUInt32();
                    break;
                default:
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.LadderRewardResult(), source);
                    source.AppendExtensionData(instance);
                    break;
            }
        if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.LadderRewardResult(), source);
        return instance;
    }
    private static void Write(global::PBMessage.LadderSendPrestige instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(((object)instance).GetType() != typeof(global::PBMessage.LadderSendPrestige)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.LadderSendPrestige), ((object)instance).GetType());
        var tmp0 = instance.value;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp0, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static global::PBMessage.LadderSendPrestige Read(global::PBMessage.LadderSendPrestige instance, global::ProtoBuf.ProtoReader source)
    {
        while (source.ReadFieldHeader() > 0) switch (source.FieldNumber)
            {
                case 1:
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.LadderSendPrestige(), source);
                    instance.value = source.ReadInt32();
                    break;
                default:
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.LadderSendPrestige(), source);
                    source.AppendExtensionData(instance);
                    break;
            }
        if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.LadderSendPrestige(), source);
        return instance;
    }
    private static void Write(global::PBMessage.LadderTopList instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(((object)instance).GetType() != typeof(global::PBMessage.LadderTopList)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.LadderTopList), ((object)instance).GetType());
        var tmp0 = instance.topPlayer;
        if(tmp0 != null)
        {
            foreach(var tmp2 in tmp0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                var tmp3 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp2, dest);
                Write(tmp2, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(tmp3, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static global::PBMessage.LadderTopList Read(global::PBMessage.LadderTopList instance, global::ProtoBuf.ProtoReader source)
    {
        while (source.ReadFieldHeader() > 0) switch (source.FieldNumber)
            {
                case 1:
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.LadderTopList(), source);
                    var tmp0 = instance.topPlayer;
                    if(tmp0 == null) tmp0 = new global::System.Collections.Generic.List<PBMessage.LadderTopPlayer>();
                    var tmp1 = source.FieldNumber;
                    do
                    { 
                        global::PBMessage.LadderTopPlayer tmp2;
                        var tmp3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        tmp2 = Read((global::PBMessage.LadderTopPlayer)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(tmp3, source);
                        tmp0.Add(tmp2); } while(source.TryReadFieldHeader(tmp1));
                        break;
                default:
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.LadderTopList(), source);
                    source.AppendExtensionData(instance);
                    break;
            }
        if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.LadderTopList(), source);
        return instance;
    }
    private static void Write(global::PBMessage.LadderTopPlayer instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(((object)instance).GetType() != typeof(global::PBMessage.LadderTopPlayer)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.LadderTopPlayer), ((object)instance).GetType());
        var tmp0 = instance.rank;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(tmp0, dest);
        var tmp1 = instance.name;
        if(tmp1 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(tmp1, dest);
        }
        var tmp2 = instance.level;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(tmp2, dest);
        var tmp3 = instance.fightval;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(tmp3, dest);
        var tmp4 = instance.roleID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(tmp4, dest);
        var tmp5 = instance.viplevel;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(tmp5, dest);
        var tmp6 = instance.profession;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(tmp6, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
}
