/*
 * Defines a protobuf-net message with an optional nested GM_BindTestAccountRequest as field 1 and
 * a required clientIP string as field 2. Unknown fields met while reading are kept in
 * extensionObject rather than dropped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SP_BindTestAccountRequest")]
	public class SP_BindTestAccountRequest : global::ProtoBuf.IExtensible
	{
		public SP_BindTestAccountRequest() {}
		
		private GM_BindTestAccountRequest _bindTestAccountRequest;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bindTestAccountRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public GM_BindTestAccountRequest bindTestAccountRequest
		{
			get { return _bindTestAccountRequest; }
			set { _bindTestAccountRequest = value; }
		}
		private string _clientIP;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"clientIP", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string clientIP
		{
			get { return _clientIP; }
			set { _clientIP = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Gives protobuf-net the store for unknown fields. Extensible.GetExtensionObject allocates
		/// it only when createIfMissing is true, so a read that meets no unknown fields leaves it
		/// null.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
