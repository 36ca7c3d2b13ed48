/*
 * Wraps a required result code together with a nested GM_RelicsReturn message for protobuf-net.
 */
using System;
using ProtoBuf;

namespace PBMessage
{
	[Serializable, ProtoContract(Name="GM_ResetReturn")]
	public class GM_ResetReturn : IExtensible
	{
		private int _result;
		/// <summary>
		/// This starts null until assigned. Once set, it is written as a length-delimited
		/// sub-message under tag 2.
		/// </summary>
		private GM_RelicsReturn _data;
		[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return this._result; }
			set { this._result = value; }
		}

		[ProtoMember(2, IsRequired = true, Name="data", DataFormat = DataFormat.Default)]
		public GM_RelicsReturn data
		{
			get { return this._data; }
			set { this._data = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
