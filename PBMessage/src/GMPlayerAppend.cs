namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GMPlayerAppend")]
	public class GMPlayerAppend : global::ProtoBuf.IExtensible
	{
		public GMPlayerAppend() {}

		private int _remainsp;
		/// <summary>
		/// Each required int costs at least two bytes on the wire even at 0, so this message is
		/// never shorter than eight bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"remainsp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int remainsp
		{
			get { return _remainsp; }
			set { _remainsp = value; }
		}
		private int _totalsp;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"totalsp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int totalsp
		{
			get { return _totalsp; }
			set { _totalsp = value; }
		}
		private int _remainqp;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"remainqp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int remainqp
		{
			get { return _remainqp; }
			set { _remainqp = value; }
		}
		private int _totalqp;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"totalqp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int totalqp
		{
			get { return _totalqp; }
			set { _totalqp = value; }
		}
		private int _consumablehotkey1 = default(int);
		/// <summary>
		/// This field is optional with a default of 0. A hotkey of 0 is left out, and a reader that
		/// gets no field 5 leaves consumablehotkey1 at 0, so 0 and a value never sent look the
		/// same.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"consumablehotkey1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int consumablehotkey1
		{
			get { return _consumablehotkey1; }
			set { _consumablehotkey1 = value; }
		}
		private int _consumablehotkey2 = default(int);
		/// <summary>
		/// The six hotkey fields follow one pattern and differ only in their field numbers, 5 to
		/// 10. A new field must take a number not used here, such as 11.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"consumablehotkey2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int consumablehotkey2
		{
			get { return _consumablehotkey2; }
			set { _consumablehotkey2 = value; }
		}
		private int _consumablehotkey3 = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"consumablehotkey3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int consumablehotkey3
		{
			get { return _consumablehotkey3; }
			set { _consumablehotkey3 = value; }
		}
		private int _consumablehotkey4 = default(int);
		/// <summary>
		/// A negative hotkey value is still written, because only 0 matches the default, and it
		/// takes ten bytes under TwosComplement.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"consumablehotkey4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int consumablehotkey4
		{
			get { return _consumablehotkey4; }
			set { _consumablehotkey4 = value; }
		}
		private int _consumablehotkey5 = default(int);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"consumablehotkey5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int consumablehotkey5
		{
			get { return _consumablehotkey5; }
			set { _consumablehotkey5 = value; }
		}
		private int _consumablehotkey6 = default(int);
		/// <summary>
		/// Field 10 is the last hotkey. With all six hotkeys at 0, the message carries only fields
		/// 1 to 4.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"consumablehotkey6", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int consumablehotkey6
		{
			get { return _consumablehotkey6; }
			set { _consumablehotkey6 = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
