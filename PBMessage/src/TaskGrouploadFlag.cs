using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	/// <summary>
	/// A task group's load condition (GMTask.m_TaskGroupLoadflag). That list is kept on the local
	/// object only, so no field of this class goes on the wire.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TaskGrouploadFlag")]
	public class TaskGrouploadFlag : global::ProtoBuf.IExtensible
	{
		public TaskGrouploadFlag() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
