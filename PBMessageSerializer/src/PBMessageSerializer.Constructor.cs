/*
 * Defines a protobuf-net TypeModel subclass whose public constructor does nothing.
 */
using ProtoBuf;
using ProtoBuf.Meta;

#region MessageSerializer
public sealed partial class PBMessageSerializer : global::ProtoBuf.Meta.TypeModel
{
    public PBMessageSerializer()
    {
    }
}
#endregion
