/*
 * Carries an int flag named isEmpty and a repeated list of GM_Durability entries for protobuf-net.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace PBMessage
{
	[Serializable, ProtoContract(Name="GM_SingleReturn")]
	public class GM_SingleReturn : IExtensible
	{
		/// <summary>
		/// This is a plain required int set by the sender; nothing here ties it to the number of
		/// durabilitys.
		/// </summary>
		private int _isEmpty;
		private readonly List<GM_Durability> _durabilitys = new List<GM_Durability>();
		[ProtoMember(1, IsRequired = true, Name="isEmpty", DataFormat = DataFormat.TwosComplement)]
		public int isEmpty
		{
			get { return this._isEmpty; }
			set { this._isEmpty = value; }
		}
		[ProtoMember(2, Name="durabilitys", DataFormat = DataFormat.Default)]
		public List<GM_Durability> durabilitys
		{
			get { return this._durabilitys; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
