/*
 * Message whose only content is a repeated list of GM_SingleTeam entries on tag 1, each written as
 * a separate sub-message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_GroupScoreChange")]
	public class GM_GroupScoreChange : global::ProtoBuf.IExtensible
	{
		public GM_GroupScoreChange() {}
		
		/// <summary>
		/// The list is get-only and created with the message, so it is never null. A message with
		/// no entries writes no tag 1 at all.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GM_SingleTeam> _teamscore = new global::System.Collections.Generic.List<GM_SingleTeam>();
		[global::ProtoBuf.ProtoMember(1, Name=@"teamscore", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GM_SingleTeam> teamscore
		{
			get { return _teamscore; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
