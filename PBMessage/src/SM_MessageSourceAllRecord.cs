/*
 * Sends a required record_count alongside a repeated list of SM_MessageSourceRecord messages, each
 * written as a length-delimited field 2. Nothing here ties record_count to record.Count, so the
 * sender sets both.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SM_MessageSourceAllRecord")]
	public class SM_MessageSourceAllRecord : global::ProtoBuf.IExtensible
	{
		public SM_MessageSourceAllRecord() {}
		
		private int _record_count;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"record_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int record_count
		{
			get { return _record_count; }
			set { _record_count = value; }
		}
		/// <summary>
		/// Read-only and never null. Deserialization appends records to it, and an empty list
		/// writes no field 2.
		/// </summary>
		private readonly global::System.Collections.Generic.List<SM_MessageSourceRecord> _record = new global::System.Collections.Generic.List<SM_MessageSourceRecord>();
		[global::ProtoBuf.ProtoMember(2, Name=@"record", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<SM_MessageSourceRecord> record
		{
			get { return _record; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
