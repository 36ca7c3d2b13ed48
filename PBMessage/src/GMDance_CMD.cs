/*
 * Declares three protobuf-net message contracts, each a flat set of always-written fields plus a
 * slot for unknown fields. The first holds a scene id and an x/y float pair, the second only a
 * scene id, and the third a single int exp value. The classes hold no logic: protobuf-net reads
 * the ProtoMember tags and formats to encode and decode them. Wire compatibility therefore rests
 * on the tag numbers and formats, not on property names or declaration order.
 */
namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_LoginSceneReturn")]
    public class GM_LoginSceneReturn : global::ProtoBuf.IExtensible
    {
		private int _sceneID = default(int);
		/// <summary>
		/// Tag 1 varint: sceneID 300 goes out as key byte 0x08 followed by 0xAC 0x02. IsRequired
		/// makes it written even when it is 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"sceneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int sceneID
		{
			get { return _sceneID; }
			set { _sceneID = value; }
		}

		private float _posx = default(float);
		/// <summary>
		/// FixedSize floats always cost the key byte (0x15 for tag 2, wire type 5) plus exactly
		/// four bytes, whatever the value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"posx", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float posx
		{
			get { return _posx; }
			set { _posx = value; }
		}

		private float _posy = default(float);
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"posy", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float posy
		{
			get { return _posy; }
			set { _posy = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// The explicit interface implementation keeps this off the public surface. protobuf-net
		/// calls it to store fields whose tags the contract does not declare, so they survive a
		/// read-then-write round trip.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_GotoNextScene")]
    public class GM_GotoNextScene : global::ProtoBuf.IExtensible
	{
		private int _sceneID = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"sceneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int sceneID
		{
			get { return _sceneID; }
			set { _sceneID = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GM_DanceExp")]
    public class GM_DanceExp : global::ProtoBuf.IExtensible
    {
        private int _exp = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int exp
        {
            get { return _exp; }
            set { _exp = value; }
        }
		
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
