/*
 * Wraps a count and a repeated list of GM_Active messages for protobuf-net. The count is a
 * separate required field and is not derived from activeDatas, so the sender sets both.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace PBMessage
{
	[Serializable, ProtoContract(Name="GM_ActiveList")]
	public class GM_ActiveList : IExtensible
	{
		private int _count;
		private readonly List<GM_Active> _activeDatas = new List<GM_Active>();
		[ProtoMember(1, IsRequired = true, Name="count", DataFormat = DataFormat.TwosComplement)]
		public int count
		{
			get { return this._count; }
			set { this._count = value; }
		}
		/// <summary>
		/// This list is get-only, so callers fill it with Add.
		/// </summary>
		[ProtoMember(2, Name="activeDatas", DataFormat = DataFormat.Default)]
		public List<GM_Active> activeDatas
		{
			get { return this._activeDatas; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
