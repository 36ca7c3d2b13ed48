public sealed partial class PBMessageSerializer:ProtoBuf.Meta.TypeModel{
/// <summary>
/// Serializes GM_Equip_PassiveSkill_Return as three varint fields: result as 1, holepos as 2 and
/// skillid as 3. All three are written even when they are zero. Any unknown fields that Read stored
/// on the message follow them.
/// </summary>
private static void Write(PBMessage.GM_Equip_PassiveSkill_Return message,ProtoBuf.ProtoWriter writer){
// The check compares the exact runtime type, so any derived instance goes to
// ThrowUnexpectedSubtype. Without it, a subclass would be written with only the fields declared
// here, and its extra data would be lost without notice.
if((object)((object)message).GetType()!=(object)typeof(PBMessage.GM_Equip_PassiveSkill_Return)){
ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Equip_PassiveSkill_Return),((object)message).GetType());}
int result=(int)message.result;
// The header packs the field number and wire type as (number << 3) | type, so field 1 as Variant
// is the byte 0x08. WriteInt32 sign-extends negative values, so a result of -1 takes ten bytes,
// not one.
ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.Variant,writer);
ProtoBuf.ProtoWriter.WriteInt32(result,writer);
int holepos=(int)message.holepos;
ProtoBuf.ProtoWriter.WriteFieldHeader(2,ProtoBuf.WireType.Variant,writer);
ProtoBuf.ProtoWriter.WriteInt32(holepos,writer);
int skillid=(int)message.skillid;
ProtoBuf.ProtoWriter.WriteFieldHeader(3,ProtoBuf.WireType.Variant,writer);
ProtoBuf.ProtoWriter.WriteInt32(skillid,writer);
// AppendExtensionData writes back the fields that the Read default branch stored on the message,
// after the known fields. This lets fields this code does not recognise survive a read-then-write
// round trip.
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message,writer);
}
/// <summary>
/// Fills the passed message, or creates one when it is null, so a caller can merge input into an
/// existing instance. The loop ends when ReadFieldHeader returns 0, at the end of the stream or of
/// the current sub-item. A repeated field number overwrites the earlier value, and a field that
/// does not appear keeps the instance's prior value.
/// </summary>
private static PBMessage.GM_Equip_PassiveSkill_Return Read(PBMessage.GM_Equip_PassiveSkill_Return message,ProtoBuf.ProtoReader reader){
int field;
while((field=reader.ReadFieldHeader())>0)
switch(field){
case 1:
// The instance is created lazily by whichever field comes first, so this block repeats in every
// case. NoteObject registers the new object with the reader before any of its fields are set.
if((object)message==null){
PBMessage.GM_Equip_PassiveSkill_Return created=new PBMessage.GM_Equip_PassiveSkill_Return();
ProtoBuf.ProtoReader.NoteObject((object)created,reader);
message=created;}
{int fieldValue=(int)reader.ReadInt32();
message.result=fieldValue;}
break;
case 2:
if((object)message==null){
PBMessage.GM_Equip_PassiveSkill_Return created=new PBMessage.GM_Equip_PassiveSkill_Return();
ProtoBuf.ProtoReader.NoteObject((object)created,reader);
message=created;}
{int fieldValue=(int)reader.ReadInt32();
message.holepos=fieldValue;}
break;
case 3:
if((object)message==null){
PBMessage.GM_Equip_PassiveSkill_Return created=new PBMessage.GM_Equip_PassiveSkill_Return();
ProtoBuf.ProtoReader.NoteObject((object)created,reader);
message=created;}
{int fieldValue=(int)reader.ReadInt32();
message.skillid=fieldValue;}
break;
// Any other field number is stored on the message as extension data instead of being skipped, so
// Write can emit it again.
default:
if((object)message==null){
PBMessage.GM_Equip_PassiveSkill_Return created=new PBMessage.GM_Equip_PassiveSkill_Return();
ProtoBuf.ProtoReader.NoteObject((object)created,reader);
message=created;}
reader.AppendExtensionData((ProtoBuf.IExtensible)message);
break;}
// If the input holds no fields and no instance was passed, the loop never created one. This block
// still returns a new empty message, so the method never returns null.
if((object)message==null){
PBMessage.GM_Equip_PassiveSkill_Return created=new PBMessage.GM_Equip_PassiveSkill_Return();
ProtoBuf.ProtoReader.NoteObject((object)created,reader);
message=created;}
return message;
}
/// <summary>
/// GM_EquipCompose carries one varint field, dsttype as field 1. It is written even when zero, so
/// the encoded message is never empty.
/// </summary>
private static void Write(PBMessage.GM_EquipCompose message,ProtoBuf.ProtoWriter writer){
if((object)((object)message).GetType()!=(object)typeof(PBMessage.GM_EquipCompose)){
ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_EquipCompose),((object)message).GetType());}
int dsttype=(int)message.dsttype;
ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.Variant,writer);
ProtoBuf.ProtoWriter.WriteInt32(dsttype,writer);
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message,writer);
}
private static PBMessage.GM_EquipCompose Read(PBMessage.GM_EquipCompose message,ProtoBuf.ProtoReader reader){
int field;
while((field=reader.ReadFieldHeader())>0)
switch(field){
case 1:
if((object)message==null){
PBMessage.GM_EquipCompose created=new PBMessage.GM_EquipCompose();
ProtoBuf.ProtoReader.NoteObject((object)created,reader);
message=created;}
{int fieldValue=(int)reader.ReadInt32();
message.dsttype=fieldValue;}
break;
default:
if((object)message==null){
PBMessage.GM_EquipCompose created=new PBMessage.GM_EquipCompose();
ProtoBuf.ProtoReader.NoteObject((object)created,reader);
message=created;}
reader.AppendExtensionData((ProtoBuf.IExtensible)message);
break;}
if((object)message==null){
PBMessage.GM_EquipCompose created=new PBMessage.GM_EquipCompose();
ProtoBuf.ProtoReader.NoteObject((object)created,reader);
message=created;}
return message;
}
/// <summary>
/// GM_EquipComposeReturn uses field numbers 2 and 3, not 1 and 2. A field 1 arriving in Read is not
/// result; it falls to the default branch and is kept as extension data.
/// </summary>
private static void Write(PBMessage.GM_EquipComposeReturn message,ProtoBuf.ProtoWriter writer){
if((object)((object)message).GetType()!=(object)typeof(PBMessage.GM_EquipComposeReturn)){
ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_EquipComposeReturn),((object)message).GetType());}
int result=(int)message.result;
ProtoBuf.ProtoWriter.WriteFieldHeader(2,ProtoBuf.WireType.Variant,writer);
ProtoBuf.ProtoWriter.WriteInt32(result,writer);
int dsttype=(int)message.dsttype;
ProtoBuf.ProtoWriter.WriteFieldHeader(3,ProtoBuf.WireType.Variant,writer);
ProtoBuf.ProtoWriter.WriteInt32(dsttype,writer);
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message,writer);
}
/// <summary>
/// Reads result from field 2 and dsttype from field 3, matching the numbers the Write above uses.
/// Changing one side without the other would send values into extension data.
/// </summary>
private static PBMessage.GM_EquipComposeReturn Read(PBMessage.GM_EquipComposeReturn message,ProtoBuf.ProtoReader reader){
int field;
while((field=reader.ReadFieldHeader())>0)
switch(field){
case 2:
if((object)message==null){
PBMessage.GM_EquipComposeReturn created=new PBMessage.GM_EquipComposeReturn();
ProtoBuf.ProtoReader.NoteObject((object)created,reader);
message=created;}
{int fieldValue=(int)reader.ReadInt32();
message.result=fieldValue;}
break;
case 3:
if((object)message==null){
PBMessage.GM_EquipComposeReturn created=new PBMessage.GM_EquipComposeReturn();
ProtoBuf.ProtoReader.NoteObject((object)created,reader);
message=created;}
{int fieldValue=(int)reader.ReadInt32();
message.dsttype=fieldValue;}
break;
default:
if((object)message==null){
PBMessage.GM_EquipComposeReturn created=new PBMessage.GM_EquipComposeReturn();
ProtoBuf.ProtoReader.NoteObject((object)created,reader);
message=created;}
reader.AppendExtensionData((ProtoBuf.IExtensible)message);
break;}
if((object)message==null){
PBMessage.GM_EquipComposeReturn created=new PBMessage.GM_EquipComposeReturn();
ProtoBuf.ProtoReader.NoteObject((object)created,reader);
message=created;}
return message;
}
/// <summary>
/// GM_EquipFashion has a single varint field, grid as field 1, written unconditionally.
/// </summary>
private static void Write(PBMessage.GM_EquipFashion message,ProtoBuf.ProtoWriter writer){
if((object)((object)message).GetType()!=(object)typeof(PBMessage.GM_EquipFashion)){
ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_EquipFashion),((object)message).GetType());}
int grid=(int)message.grid;
ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.Variant,writer);
ProtoBuf.ProtoWriter.WriteInt32(grid,writer);
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message,writer);
}
private static PBMessage.GM_EquipFashion Read(PBMessage.GM_EquipFashion message,ProtoBuf.ProtoReader reader){
int field;
while((field=reader.ReadFieldHeader())>0)
switch(field){
case 1:
if((object)message==null){
PBMessage.GM_EquipFashion created=new PBMessage.GM_EquipFashion();
ProtoBuf.ProtoReader.NoteObject((object)created,reader);
message=created;}
{int fieldValue=(int)reader.ReadInt32();
message.grid=fieldValue;}
break;
default:
if((object)message==null){
PBMessage.GM_EquipFashion created=new PBMessage.GM_EquipFashion();
ProtoBuf.ProtoReader.NoteObject((object)created,reader);
message=created;}
reader.AppendExtensionData((ProtoBuf.IExtensible)message);
break;}
if((object)message==null){
PBMessage.GM_EquipFashion created=new PBMessage.GM_EquipFashion();
ProtoBuf.ProtoReader.NoteObject((object)created,reader);
message=created;}
return message;
}
/// <summary>
/// result is always written as field 1. grid (field 2) and place (field 3) are written only when
/// they are nonzero, so a message with both at zero encodes only result.
/// </summary>
private static void Write(PBMessage.GM_EquipFashionResult message,ProtoBuf.ProtoWriter writer){
if((object)((object)message).GetType()!=(object)typeof(PBMessage.GM_EquipFashionResult)){
ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_EquipFashionResult),((object)message).GetType());}
int result=(int)message.result;
ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.Variant,writer);
ProtoBuf.ProtoWriter.WriteInt32(result,writer);
int grid=(int)message.grid;
// Because a zero grid is omitted, Read never sees field 2 and leaves the target's grid unchanged.
// When merging into a populated instance, its old grid survives where the sender had 0. The same
// holds for place.
if(grid!=0){
ProtoBuf.ProtoWriter.WriteFieldHeader(2,ProtoBuf.WireType.Variant,writer);
ProtoBuf.ProtoWriter.WriteInt32(grid,writer);}
int place=(int)message.place;
if(place!=0){
ProtoBuf.ProtoWriter.WriteFieldHeader(3,ProtoBuf.WireType.Variant,writer);
ProtoBuf.ProtoWriter.WriteInt32(place,writer);}
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message,writer);
}
/// <summary>
/// The case numbers 1 to 3 mirror Write; fields 2 and 3 may simply be absent, in which case their
/// cases never run.
/// </summary>
private static PBMessage.GM_EquipFashionResult Read(PBMessage.GM_EquipFashionResult message,ProtoBuf.ProtoReader reader){
int field;
while((field=reader.ReadFieldHeader())>0)
switch(field){
case 1:
if((object)message==null){
PBMessage.GM_EquipFashionResult created=new PBMessage.GM_EquipFashionResult();
ProtoBuf.ProtoReader.NoteObject((object)created,reader);
message=created;}
{int fieldValue=(int)reader.ReadInt32();
message.result=fieldValue;}
break;
case 2:
if((object)message==null){
PBMessage.GM_EquipFashionResult created=new PBMessage.GM_EquipFashionResult();
ProtoBuf.ProtoReader.NoteObject((object)created,reader);
message=created;}
{int fieldValue=(int)reader.ReadInt32();
message.grid=fieldValue;}
break;
case 3:
if((object)message==null){
PBMessage.GM_EquipFashionResult created=new PBMessage.GM_EquipFashionResult();
ProtoBuf.ProtoReader.NoteObject((object)created,reader);
message=created;}
{int fieldValue=(int)reader.ReadInt32();
message.place=fieldValue;}
break;
default:
if((object)message==null){
PBMessage.GM_EquipFashionResult created=new PBMessage.GM_EquipFashionResult();
ProtoBuf.ProtoReader.NoteObject((object)created,reader);
message=created;}
reader.AppendExtensionData((ProtoBuf.IExtensible)message);
break;}
if((object)message==null){
PBMessage.GM_EquipFashionResult created=new PBMessage.GM_EquipFashionResult();
ProtoBuf.ProtoReader.NoteObject((object)created,reader);
message=created;}
return message;
}
/// <summary>
/// GM_EquipGradeItem is the element type of GM_EquipGradeReturn.items. gmid is field 1, written as
/// a 64-bit varint, and grade is field 2. Both are written even when zero.
/// </summary>
private static void Write(PBMessage.GM_EquipGradeItem message,ProtoBuf.ProtoWriter writer){
if((object)((object)message).GetType()!=(object)typeof(PBMessage.GM_EquipGradeItem)){
ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_EquipGradeItem),((object)message).GetType());}
// WriteInt64 keeps values beyond the int range. For example, 5,000,000,000 would not fit an int
// and is read back whole by ReadInt64 in the matching Read.
long gmid=(long)message.gmid;
ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.Variant,writer);
ProtoBuf.ProtoWriter.WriteInt64(gmid,writer);
int grade=(int)message.grade;
ProtoBuf.ProtoWriter.WriteFieldHeader(2,ProtoBuf.WireType.Variant,writer);
ProtoBuf.ProtoWriter.WriteInt32(grade,writer);
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message,writer);
}
/// <summary>
/// Used both at top level and for each nested element of GM_EquipGradeReturn. In the nested case,
/// the reader is bounded by StartSubItem, so the loop stops at the element's end.
/// </summary>
private static PBMessage.GM_EquipGradeItem Read(PBMessage.GM_EquipGradeItem message,ProtoBuf.ProtoReader reader){
int field;
while((field=reader.ReadFieldHeader())>0)
switch(field){
case 1:
if((object)message==null){
PBMessage.GM_EquipGradeItem created=new PBMessage.GM_EquipGradeItem();
ProtoBuf.ProtoReader.NoteObject((object)created,reader);
message=created;}
{long fieldValue=(long)reader.ReadInt64();
message.gmid=fieldValue;}
break;
case 2:
if((object)message==null){
PBMessage.GM_EquipGradeItem created=new PBMessage.GM_EquipGradeItem();
ProtoBuf.ProtoReader.NoteObject((object)created,reader);
message=created;}
{int fieldValue=(int)reader.ReadInt32();
message.grade=fieldValue;}
break;
default:
if((object)message==null){
PBMessage.GM_EquipGradeItem created=new PBMessage.GM_EquipGradeItem();
ProtoBuf.ProtoReader.NoteObject((object)created,reader);
message=created;}
reader.AppendExtensionData((ProtoBuf.IExtensible)message);
break;}
if((object)message==null){
PBMessage.GM_EquipGradeItem created=new PBMessage.GM_EquipGradeItem();
ProtoBuf.ProtoReader.NoteObject((object)created,reader);
message=created;}
return message;
}
/// <summary>
/// GM_EquipGradeRequest sends roleid as varint field 1, always present.
/// </summary>
private static void Write(PBMessage.GM_EquipGradeRequest message,ProtoBuf.ProtoWriter writer){
if((object)((object)message).GetType()!=(object)typeof(PBMessage.GM_EquipGradeRequest)){
ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_EquipGradeRequest),((object)message).GetType());}
int roleid=(int)message.roleid;
ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.Variant,writer);
ProtoBuf.ProtoWriter.WriteInt32(roleid,writer);
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message,writer);
}
private static PBMessage.GM_EquipGradeRequest Read(PBMessage.GM_EquipGradeRequest message,ProtoBuf.ProtoReader reader){
int field;
while((field=reader.ReadFieldHeader())>0)
switch(field){
case 1:
if((object)message==null){
PBMessage.GM_EquipGradeRequest created=new PBMessage.GM_EquipGradeRequest();
ProtoBuf.ProtoReader.NoteObject((object)created,reader);
message=created;}
{int fieldValue=(int)reader.ReadInt32();
message.roleid=fieldValue;}
break;
default:
if((object)message==null){
PBMessage.GM_EquipGradeRequest created=new PBMessage.GM_EquipGradeRequest();
ProtoBuf.ProtoReader.NoteObject((object)created,reader);
message=created;}
reader.AppendExtensionData((ProtoBuf.IExtensible)message);
break;}
if((object)message==null){
PBMessage.GM_EquipGradeRequest created=new PBMessage.GM_EquipGradeRequest();
ProtoBuf.ProtoReader.NoteObject((object)created,reader);
message=created;}
return message;
}
/// <summary>
/// Writes result as field 1, then each entry of items as its own length-delimited field 2. A null
/// items list writes nothing for field 2, just like an empty list, and the receiver cannot tell the
/// two apart.
/// </summary>
private static void Write(PBMessage.GM_EquipGradeReturn message,ProtoBuf.ProtoWriter writer){
if((object)((object)message).GetType()!=(object)typeof(PBMessage.GM_EquipGradeReturn)){
ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_EquipGradeReturn),((object)message).GetType());}
int result=(int)message.result;
ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.Variant,writer);
ProtoBuf.ProtoWriter.WriteInt32(result,writer);
System.Collections.Generic.List<PBMessage.GM_EquipGradeItem>items=message.items;
if(items!=null)
for (System.Collections.Generic.List<PBMessage.GM_EquipGradeItem>.Enumerator enumerator=items.GetEnumerator();enumerator.MoveNext();){
PBMessage.GM_EquipGradeItem item=enumerator.Current;
// Each element gets its own header with the String wire type, byte 0x12 for field 2. StartSubItem
// and EndSubItem bracket the nested write so the element's byte length can precede its content.
// The token must be passed back to EndSubItem in matching nesting order.
ProtoBuf.ProtoWriter.WriteFieldHeader(2,ProtoBuf.WireType.String,writer);
ProtoBuf.SubItemToken token=ProtoBuf.ProtoWriter.StartSubItem((object)item,writer);
// Overload resolution on the static element type sends this to the GM_EquipGradeItem Write above.
PBMessageSerializer.Write(item,writer);
ProtoBuf.ProtoWriter.EndSubItem(token,writer);}
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message,writer);
}
/// <summary>
/// Reads result from field 1 and a run of nested GM_EquipGradeItem entries from field 2. Unknown
/// fields go to extension data.
/// </summary>
private static PBMessage.GM_EquipGradeReturn Read(PBMessage.GM_EquipGradeReturn message,ProtoBuf.ProtoReader reader){
int field;
while((field=reader.ReadFieldHeader())>0)
switch(field){
case 1:
if((object)message==null){
PBMessage.GM_EquipGradeReturn created=new PBMessage.GM_EquipGradeReturn();
ProtoBuf.ProtoReader.NoteObject((object)created,reader);
message=created;}
{int fieldValue=(int)reader.ReadInt32();
message.result=fieldValue;}
break;
case 2:
if((object)message==null){
PBMessage.GM_EquipGradeReturn created=new PBMessage.GM_EquipGradeReturn();
ProtoBuf.ProtoReader.NoteObject((object)created,reader);
message=created;}
{
System.Collections.Generic.List<PBMessage.GM_EquipGradeItem>items=message.items;
if(items==null)
items=new System.Collections.Generic.List<PBMessage.GM_EquipGradeItem>();
int fieldNumber;
// The outer loop has already consumed the first element's header, so its number is saved for
// matching the following ones.
fieldNumber=reader.FieldNumber;
// The do/while reads the first element unconditionally. TryReadFieldHeader consumes the next
// header only when it carries the same number, so consecutive field-2 entries are read here. Any
// other header is left for the outer loop.
do{
System.Collections.Generic.List<PBMessage.GM_EquipGradeItem>target=items;
// StartSubItem limits the reader to this element's declared length. Without it, the nested Read's
// loop would continue into the parent's remaining fields.
ProtoBuf.SubItemToken token=ProtoBuf.ProtoReader.StartSubItem(reader);
// Passing null makes the nested Read create a fresh item for every element, even one with no
// fields, so no two list entries share an instance.
PBMessage.GM_EquipGradeItem item=PBMessageSerializer.Read((PBMessage.GM_EquipGradeItem)null,reader);
ProtoBuf.ProtoReader.EndSubItem(token,reader);
target.Add(item);}
while(reader.TryReadFieldHeader(fieldNumber));}
break;
default:
if((object)message==null){
PBMessage.GM_EquipGradeReturn created=new PBMessage.GM_EquipGradeReturn();
ProtoBuf.ProtoReader.NoteObject((object)created,reader);
message=created;}
reader.AppendExtensionData((ProtoBuf.IExtensible)message);
break;}
if((object)message==null){
PBMessage.GM_EquipGradeReturn created=new PBMessage.GM_EquipGradeReturn();
ProtoBuf.ProtoReader.NoteObject((object)created,reader);
message=created;}
return message;
}
/// <summary>
/// equipId is always written as field 1. current is written as field 2 only when it is nonzero, so
/// a receiver merging into an existing instance keeps its old current when the sender had 0.
/// </summary>
private static void Write(PBMessage.GM_EquipIds message,ProtoBuf.ProtoWriter writer){
if((object)((object)message).GetType()!=(object)typeof(PBMessage.GM_EquipIds)){
ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_EquipIds),((object)message).GetType());}
int equipId=(int)message.equipId;
ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.Variant,writer);
ProtoBuf.ProtoWriter.WriteInt32(equipId,writer);
int current=(int)message.current;
if(current!=0){
ProtoBuf.ProtoWriter.WriteFieldHeader(2,ProtoBuf.WireType.Variant,writer);
ProtoBuf.ProtoWriter.WriteInt32(current,writer);}
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message,writer);
}
/// <summary>
/// Mirrors the Write above: field 1 sets equipId, field 2 sets current, and anything else is kept
/// as extension data.
/// </summary>
private static PBMessage.GM_EquipIds Read(PBMessage.GM_EquipIds message,ProtoBuf.ProtoReader reader){
int field;
while((field=reader.ReadFieldHeader())>0)
switch(field){
case 1:
if((object)message==null){
PBMessage.GM_EquipIds created=new PBMessage.GM_EquipIds();
ProtoBuf.ProtoReader.NoteObject((object)created,reader);
message=created;}
{int fieldValue=(int)reader.ReadInt32();
message.equipId=fieldValue;}
break;
case 2:
if((object)message==null){
PBMessage.GM_EquipIds created=new PBMessage.GM_EquipIds();
ProtoBuf.ProtoReader.NoteObject((object)created,reader);
message=created;}
{int fieldValue=(int)reader.ReadInt32();
message.current=fieldValue;}
break;
default:
if((object)message==null){
PBMessage.GM_EquipIds created=new PBMessage.GM_EquipIds();
ProtoBuf.ProtoReader.NoteObject((object)created,reader);
message=created;}
reader.AppendExtensionData((ProtoBuf.IExtensible)message);
break;}
if((object)message==null){
PBMessage.GM_EquipIds created=new PBMessage.GM_EquipIds();
ProtoBuf.ProtoReader.NoteObject((object)created,reader);
message=created;}
return message;
}
/// <summary>
/// GM_EquipInfo writes fields 1, 3, 4 and 5 in that order and has no field 2. equipGmid (int64) and
/// equipId are always present. repairMoney and Durability are skipped when zero.
/// </summary>
private static void Write(PBMessage.GM_EquipInfo message,ProtoBuf.ProtoWriter writer){
if((object)((object)message).GetType()!=(object)typeof(PBMessage.GM_EquipInfo)){
ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_EquipInfo),((object)message).GetType());}
long equipGmid=(long)message.equipGmid;
ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.Variant,writer);
ProtoBuf.ProtoWriter.WriteInt64(equipGmid,writer);
int repairMoney=(int)message.repairMoney;
if(repairMoney!=0){
ProtoBuf.ProtoWriter.WriteFieldHeader(3,ProtoBuf.WireType.Variant,writer);
ProtoBuf.ProtoWriter.WriteInt32(repairMoney,writer);}
int durability=(int)message.Durability;
if(durability!=0){
ProtoBuf.ProtoWriter.WriteFieldHeader(4,ProtoBuf.WireType.Variant,writer);
ProtoBuf.ProtoWriter.WriteInt32(durability,writer);}
int equipId=(int)message.equipId;
ProtoBuf.ProtoWriter.WriteFieldHeader(5,ProtoBuf.WireType.Variant,writer);
ProtoBuf.ProtoWriter.WriteInt32(equipId,writer);
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message,writer);
}
/// <summary>
/// Field numbers 1, 3, 4 and 5 are handled. A field 2 in the input is not matched and is kept as
/// extension data, along with any other unknown number.
/// </summary>
private static PBMessage.GM_EquipInfo Read(PBMessage.GM_EquipInfo message,ProtoBuf.ProtoReader reader){
int field;
while((field=reader.ReadFieldHeader())>0)
switch(field){
case 1:
if((object)message==null){
PBMessage.GM_EquipInfo created=new PBMessage.GM_EquipInfo();
ProtoBuf.ProtoReader.NoteObject((object)created,reader);
message=created;}
{long fieldValue=(long)reader.ReadInt64();
message.equipGmid=fieldValue;}
break;
case 3:
if((object)message==null){
PBMessage.GM_EquipInfo created=new PBMessage.GM_EquipInfo();
ProtoBuf.ProtoReader.NoteObject((object)created,reader);
message=created;}
{int fieldValue=(int)reader.ReadInt32();
message.repairMoney=fieldValue;}
break;
case 4:
if((object)message==null){
PBMessage.GM_EquipInfo created=new PBMessage.GM_EquipInfo();
ProtoBuf.ProtoReader.NoteObject((object)created,reader);
message=created;}
{int fieldValue=(int)reader.ReadInt32();
message.Durability=fieldValue;}
break;
case 5:
if((object)message==null){
PBMessage.GM_EquipInfo created=new PBMessage.GM_EquipInfo();
ProtoBuf.ProtoReader.NoteObject((object)created,reader);
message=created;}
{int fieldValue=(int)reader.ReadInt32();
message.equipId=fieldValue;}
break;
default:
if((object)message==null){
PBMessage.GM_EquipInfo created=new PBMessage.GM_EquipInfo();
ProtoBuf.ProtoReader.NoteObject((object)created,reader);
message=created;}
reader.AppendExtensionData((ProtoBuf.IExtensible)message);
break;}
if((object)message==null){
PBMessage.GM_EquipInfo created=new PBMessage.GM_EquipInfo();
ProtoBuf.ProtoReader.NoteObject((object)created,reader);
message=created;}
return message;
}
/// <summary>
/// Writes repairSpend as field 1, always. The equipId list is written unpacked, as field 2, with
/// one header per value; a null list writes nothing.
/// </summary>
private static void Write(PBMessage.GM_EquipList message,ProtoBuf.ProtoWriter writer){
if((object)((object)message).GetType()!=(object)typeof(PBMessage.GM_EquipList)){
ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_EquipList),((object)message).GetType());}
int repairSpend=(int)message.repairSpend;
ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.Variant,writer);
ProtoBuf.ProtoWriter.WriteInt32(repairSpend,writer);
System.Collections.Generic.List<int>equipIds=message.equipId;
if(equipIds!=null)
for (System.Collections.Generic.List<int>.Enumerator enumerator=equipIds.GetEnumerator();enumerator.MoveNext();){
int equipId=(int)enumerator.Current;
// For a list [7, 300], this writes 0x10 0x07 then 0x10 0xAC 0x02, because 300 needs two varint
// bytes.
ProtoBuf.ProtoWriter.WriteFieldHeader(2,ProtoBuf.WireType.Variant,writer);
ProtoBuf.ProtoWriter.WriteInt32(equipId,writer);}
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message,writer);
}
/// <summary>
/// Reads repairSpend from field 1 and equipId values from field 2. Field 2 is accepted in both the
/// unpacked and packed encodings.
/// </summary>
private static PBMessage.GM_EquipList Read(PBMessage.GM_EquipList message,ProtoBuf.ProtoReader reader){
int field;
while((field=reader.ReadFieldHeader())>0)
switch(field){
case 1:
if((object)message==null){
PBMessage.GM_EquipList created=new PBMessage.GM_EquipList();
ProtoBuf.ProtoReader.NoteObject((object)created,reader);
message=created;}
{int fieldValue=(int)reader.ReadInt32();
message.repairSpend=fieldValue;}
break;
case 2:
if((object)message==null){
PBMessage.GM_EquipList created=new PBMessage.GM_EquipList();
ProtoBuf.ProtoReader.NoteObject((object)created,reader);
message=created;}
{
System.Collections.Generic.List<int>equipIds=message.equipId;
if(equipIds==null)
equipIds=new System.Collections.Generic.List<int>();
// Repeated integers may arrive either as one Variant entry per value or as a single
// length-delimited packed block. The wire type of the current header decides which loop runs, so
// both forms decode.
if(reader.WireType!=ProtoBuf.WireType.String){
int fieldNumber;
fieldNumber=reader.FieldNumber;
// In the unpacked path, each value has its own header. TryReadFieldHeader keeps reading while the
// next header is field 2 again and leaves any other header for the outer loop.
do{equipIds.Add((int)reader.ReadInt32());}
while(reader.TryReadFieldHeader(fieldNumber));}
else{
// In the packed path, the block's length bounds the reads, and HasSubValue turns false at its end.
// For example, a payload 07 AC 02 yields the values 7 and 300.
ProtoBuf.SubItemToken token=ProtoBuf.ProtoReader.StartSubItem(reader);
while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant,reader))
equipIds.Add((int)reader.ReadInt32());
ProtoBuf.ProtoReader.EndSubItem(token,reader);}}
break;
default:
if((object)message==null){
PBMessage.GM_EquipList created=new PBMessage.GM_EquipList();
ProtoBuf.ProtoReader.NoteObject((object)created,reader);
message=created;}
reader.AppendExtensionData((ProtoBuf.IExtensible)message);
break;}
if((object)message==null){
PBMessage.GM_EquipList created=new PBMessage.GM_EquipList();
ProtoBuf.ProtoReader.NoteObject((object)created,reader);
message=created;}
return message;
}
/// <summary>
/// Writes roleId and targetId as varint fields 1 and 2, and drawingGmid as a 64-bit varint field 3,
/// all unconditionally. Each entry of material then follows as its own length-delimited field 4.
/// </summary>
private static void Write(PBMessage.GM_EquipLvupMaterial message,ProtoBuf.ProtoWriter writer){
if((object)((object)message).GetType()!=(object)typeof(PBMessage.GM_EquipLvupMaterial)){
ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_EquipLvupMaterial),((object)message).GetType());}
int roleId=(int)message.roleId;
ProtoBuf.ProtoWriter.WriteFieldHeader(1,ProtoBuf.WireType.Variant,writer);
ProtoBuf.ProtoWriter.WriteInt32(roleId,writer);
int targetId=(int)message.targetId;
ProtoBuf.ProtoWriter.WriteFieldHeader(2,ProtoBuf.WireType.Variant,writer);
ProtoBuf.ProtoWriter.WriteInt32(targetId,writer);
long drawingGmid=(long)message.drawingGmid;
ProtoBuf.ProtoWriter.WriteFieldHeader(3,ProtoBuf.WireType.Variant,writer);
ProtoBuf.ProtoWriter.WriteInt64(drawingGmid,writer);
System.Collections.Generic.List<PBMessage.GM_EquipMaterial>materials=message.material;
// A null material list writes no field 4, the same result as an empty list.
if(materials!=null)
for (System.Collections.Generic.List<PBMessage.GM_EquipMaterial>.Enumerator enumerator=materials.GetEnumerator();enumerator.MoveNext();){
PBMessage.GM_EquipMaterial material=enumerator.Current;
// As with items in GM_EquipGradeReturn, each material gets its own String-typed header, here byte
// 0x22. Its nested bytes are bracketed by the token pair so their length is written ahead of them.
ProtoBuf.ProtoWriter.WriteFieldHeader(4,ProtoBuf.WireType.String,writer);
ProtoBuf.SubItemToken token=ProtoBuf.ProtoWriter.StartSubItem((object)material,writer);
PBMessageSerializer.Write(material,writer);
ProtoBuf.ProtoWriter.EndSubItem(token,writer);}
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message,writer);
}
}
