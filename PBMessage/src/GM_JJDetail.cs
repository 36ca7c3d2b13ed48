/*
 * Carries, for one activity id, two optional int values and a repeated list of text lines,
 * serialized with protobuf-net.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[Serializable, ProtoContract(Name="GM_JJDetail")]
	public class GM_JJDetail : IExtensible
	{
		private readonly List<string> _logStr = new List<string>();
		private int _activeID;
		private int _hadnew = default(int);
		private int _hadAchieve = default(int);
		[ProtoMember(1, IsRequired = true, Name="activeID", DataFormat = DataFormat.TwosComplement)]
		public int activeID
		{
			get { return this._activeID; }
			set { this._activeID = value; }
		}

		/// <summary>
		/// With an optional default of 0, a value of 0 is not written, and a missing tag reads back
		/// as 0 from the initializer.
		/// </summary>
		[DefaultValue(default(int))]
		[ProtoMember(2, IsRequired = false, Name="hadnew", DataFormat = DataFormat.TwosComplement)]
		public int hadnew
		{
			get { return this._hadnew; }
			set { this._hadnew = value; }
		}

		[DefaultValue(default(int))]
		[ProtoMember(3, IsRequired = false, Name="hadAchieve", DataFormat = DataFormat.TwosComplement)]
		public int hadAchieve
		{
			get { return this._hadAchieve; }
			set { this._hadAchieve = value; }
		}
		/// <summary>
		/// Each string is a separate tag 4 entry. On read, the strings are appended in stream order
		/// to the existing list.
		/// </summary>
		[ProtoMember(4, Name="logStr", DataFormat = DataFormat.Default)]
		public List<string> logStr
		{
			get { return this._logStr; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
