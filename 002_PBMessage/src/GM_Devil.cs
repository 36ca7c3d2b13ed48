namespace PBMessage { public class GM_Devil : global::ProtoBuf.IExtensible { global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool c) => null; } }
