/*
 * Returns a result code, a feed level, a count, and six separate counters, one_feed through
 * six_feed, as required ints in fields 1 to 9. Every field is written on each serialize, so even a
 * failed reply still carries values, zeros included, for all of the others. The six counters are
 * distinct fields rather than a repeated list. Adding a seventh would need a new field number, not
 * a new list entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GM_PetFeedInfoReturn")]
	public class GM_PetFeedInfoReturn : global::ProtoBuf.IExtensible
	{
		public GM_PetFeedInfoReturn() {}
		
		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private int _feedlv;
		/// <summary>
		/// feedlv and commdebrisnum are independent values, and nothing here derives one from the
		/// other.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"feedlv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int feedlv
		{
			get { return _feedlv; }
			set { _feedlv = value; }
		}
		private int _commdebrisnum;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"commdebrisnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int commdebrisnum
		{
			get { return _commdebrisnum; }
			set { _commdebrisnum = value; }
		}
		private int _one_feed;
		/// <summary>
		/// one_feed through six_feed take field numbers 4 to 9 in order, so six_feed is field 9. A
		/// receiver must map them by number, not by position.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"one_feed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int one_feed
		{
			get { return _one_feed; }
			set { _one_feed = value; }
		}
		private int _two_feed;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"two_feed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int two_feed
		{
			get { return _two_feed; }
			set { _two_feed = value; }
		}
		private int _thr_feed;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"thr_feed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int thr_feed
		{
			get { return _thr_feed; }
			set { _thr_feed = value; }
		}
		private int _fou_feed;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"fou_feed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int fou_feed
		{
			get { return _fou_feed; }
			set { _fou_feed = value; }
		}
		private int _five_feed;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"five_feed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int five_feed
		{
			get { return _five_feed; }
			set { _five_feed = value; }
		}
		private int _six_feed;
		/// <summary>
		/// With all nine fields at 0, the message is eighteen bytes: nine one-byte keys, each
		/// followed by a one-byte zero varint.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"six_feed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int six_feed
		{
			get { return _six_feed; }
			set { _six_feed = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
