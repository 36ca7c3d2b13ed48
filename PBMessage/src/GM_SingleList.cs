/*
 * Pairs a required role id with a repeated list of GM_Singles equipment entries for protobuf-net.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace PBMessage
{
	[Serializable, ProtoContract(Name="GM_SingleList")]
	public class GM_SingleList : IExtensible
	{
		private int _roleId;
		private readonly List<GM_Singles> _singles = new List<GM_Singles>();
		[ProtoMember(1, IsRequired = true, Name="roleId", DataFormat = DataFormat.TwosComplement)]
		public int roleId
		{
			get { return this._roleId; }
			set { this._roleId = value; }
		}
		/// <summary>
		/// The list is get-only, so callers fill it with Add, and deserialization appends one
		/// GM_Singles per tag 2 record.
		/// </summary>
		[ProtoMember(2, Name="singles", DataFormat = DataFormat.Default)]
		public List<GM_Singles> singles
		{
			get { return this._singles; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
