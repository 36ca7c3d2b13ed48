/*
 * Pairs a required result code with a repeated list of long equipment gmids for protobuf-net.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace PBMessage
{
	[Serializable, ProtoContract(Name="GM_tSingleResult")]
	public class GM_tSingleResult : IExtensible
	{
		private int _result;
		private readonly List<long> _equipdGmids = new List<long>();
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return this._result; }
			set { this._result = value; }
		}
		/// <summary>
		/// The list is not packed, so each long is a separate tag 2 varint, and a negative value
		/// takes ten bytes.
		/// </summary>
		[ProtoMember(2, Name="equipdGmids", DataFormat = DataFormat.TwosComplement)]
		public List<long> equipdGmids
		{
			get { return this._equipdGmids; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
