/*
 * Account record of four required strings, username, userpassword, userkey and channel, plus a
 * required int platform, under tags 1 to 5. Strings are written as length-prefixed UTF-8, and this
 * class applies no transformation to their contents. Every field is always written, and unknown
 * fields received are kept through the extension object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_RecordAccountInfo")]
	public class GM_RecordAccountInfo : global::ProtoBuf.IExtensible
	{
		public GM_RecordAccountInfo() {}
		
		private string _username;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string username
		{
			get { return _username; }
			set { _username = value; }
		}
		private string _userpassword;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"userpassword", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string userpassword
		{
			get { return _userpassword; }
			set { _userpassword = value; }
		}
		private string _userkey;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"userkey", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string userkey
		{
			get { return _userkey; }
			set { _userkey = value; }
		}
		private int _platform;
		/// <summary>
		/// platform is the only numeric field and is encoded as a varint, so values 0 to 127 take a
		/// single byte.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int platform
		{
			get { return _platform; }
			set { _platform = value; }
		}
		private string _channel;
		/// <summary>
		/// channel sits at tag 5, after platform, even though it is a string like the first three
		/// fields; the tag number, not the type, fixes its position.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"channel", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string channel
		{
			get { return _channel; }
			set { _channel = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
