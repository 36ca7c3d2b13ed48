//Generated, do not edit!
#pragma warning disable CS1591
public sealed partial class PBMessageSerializer : global::ProtoBuf.Meta.TypeModel {
	private static void Write(global::PBMessage.GM_FbBlood obj, global::ProtoBuf.ProtoWriter dest) {
		if(obj.GetType() != typeof(global::PBMessage.GM_FbBlood)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_FbBlood), obj.GetType());
		int num;
		num = obj.roleId;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		num = obj.fbId;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	private static global::PBMessage.GM_FbBlood Read(global::PBMessage.GM_FbBlood obj, global::ProtoBuf.ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
		int i;
			switch(num) {
				case 1: {
				if(obj==null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_FbBlood(), source);
				}
				i = source.ReadInt32();
				obj.roleId = i;
				break;
				}
				case 2: {
				if(obj==null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_FbBlood(), source);
				}
				i = source.ReadInt32();
				obj.fbId = i;
				break;
				}
				default:
				if(obj==null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_FbBlood(), source);
				}
				source.AppendExtensionData(obj);
				break;
			}
		}
		if(obj==null) {
			global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_FbBlood(), source);
		}
		return obj;
	}
	private static void Write(global::PBMessage.GM_FbBloodResult obj, global::ProtoBuf.ProtoWriter dest) {
		if(obj.GetType() != typeof(global::PBMessage.GM_FbBloodResult)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_FbBloodResult), obj.GetType());
		int num;
		num = obj.m_result;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		num = obj.residueCount;
		if(num != default(int)) {
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	private static global::PBMessage.GM_FbBloodResult Read(global::PBMessage.GM_FbBloodResult obj, global::ProtoBuf.ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
		int i;
			switch(num) {
				case 1: {
				if(obj==null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_FbBloodResult(), source);
				}
				i = source.ReadInt32();
				obj.m_result = i;
				break;
				}
				case 2: {
				if(obj==null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_FbBloodResult(), source);
				}
				i = source.ReadInt32();
				obj.residueCount = i;
				break;
				}
				default:
				if(obj==null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_FbBloodResult(), source);
				}
				source.AppendExtensionData(obj);
				break;
			}
		}
		if(obj==null) {
			global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_FbBloodResult(), source);
		}
		return obj;
	}
	private static void Write(global::PBMessage.GM_FBFinishResult obj, global::ProtoBuf.ProtoWriter dest) {
		if(obj.GetType() != typeof(global::PBMessage.GM_FBFinishResult)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_FBFinishResult), obj.GetType());
		uint num;
		num = obj.fbid;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteUInt32(num, dest);
		num = obj.time;
		if(num != default(uint)) {
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteUInt32(num, dest);
		}
		num = obj.beattackrank;
		if(num != default(uint)) {
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteUInt32(num, dest);
		}
		num = obj.comborank;
		if(num != default(uint)) {
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteUInt32(num, dest);
		}
		num = obj.hurtrank;
		if(num != default(uint)) {
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteUInt32(num, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	private static global::PBMessage.GM_FBFinishResult Read(global::PBMessage.GM_FBFinishResult obj, global::ProtoBuf.ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
		uint i;
			switch(num) {
				case 1: {
				if(obj==null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_FBFinishResult(), source);
				}
				i = source.ReadUInt32();
				obj.fbid = i;
				break;
				}
				case 2: {
				if(obj==null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_FBFinishResult(), source);
				}
				i = source.ReadUInt32();
				obj.time = i;
				break;
				}
				case 3: {
				if(obj==null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_FBFinishResult(), source);
				}
				i = source.ReadUInt32();
				obj.beattackrank = i;
				break;
				}
				case 4: {
				if(obj==null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_FBFinishResult(), source);
				}
				i = source.ReadUInt32();
				obj.comborank = i;
				break;
				}
				case 5: {
				if(obj==null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_FBFinishResult(), source);
				}
				i = source.ReadUInt32();
				obj.hurtrank = i;
				break;
				}
				default:
				if(obj==null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_FBFinishResult(), source);
				}
				source.AppendExtensionData(obj);
				break;
			}
		}
		if(obj==null) {
			global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_FBFinishResult(), source);
		}
		return obj;
	}
	private static void Write(global::PBMessage.GM_FBPlayerInfoChange obj, global::ProtoBuf.ProtoWriter dest) {
		if(obj.GetType() != typeof(global::PBMessage.GM_FBPlayerInfoChange)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_FBPlayerInfoChange), obj.GetType());
		uint num;
		num = obj.fbID;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteUInt32(num, dest);
		if(obj.roleInfoTran!=null) {
		System.Collections.Generic.List<global::PBMessage.GM_RoleInfoTran> list = obj.roleInfoTran;
		 {
		global::ProtoBuf.SubItemToken token;
		foreach(var sub in list) {
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
		token = global::ProtoBuf.ProtoWriter.StartSubItem(sub, dest);
		Write(sub, dest);
		global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	private static global::PBMessage.GM_FBPlayerInfoChange Read(global::PBMessage.GM_FBPlayerInfoChange obj, global::ProtoBuf.ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
		uint i;
			switch(num) {
				case 1: {
				if(obj==null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_FBPlayerInfoChange(), source);
				}
				i = source.ReadUInt32();
				obj.fbID = i;
				break;
				}
				case 2: {
				if(obj==null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_FBPlayerInfoChange(), source);
				}
				var list = obj.roleInfoTran;
				if(list==null){
					list = new System.Collections.Generic.List<global::PBMessage.GM_RoleInfoTran>();
				}
					int fNum = source.FieldNumber;
					do {
				var sub4 = global::ProtoBuf.ProtoReader.StartSubItem(source);
				 global::PBMessage.GM_RoleInfoTran el = Read(default(global::PBMessage.GM_RoleInfoTran), source);
				global::ProtoBuf.ProtoReader.EndSubItem(sub4, source);
						list.Add(el);
					} while (source.TryReadFieldHeader(fNum));
				break;
				}
				default:
				if(obj==null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_FBPlayerInfoChange(), source);
				}
				source.AppendExtensionData(obj);
				break;
			}
		}
		if(obj==null) {
			global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_FBPlayerInfoChange(), source);
		}
		return obj;
	}
	private static void Write(global::PBMessage.GM_FBRestTimes_Return obj, global::ProtoBuf.ProtoWriter dest) {
		if(obj.GetType() != typeof(global::PBMessage.GM_FBRestTimes_Return)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_FBRestTimes_Return), obj.GetType());
		int num;
		num = obj.m_Result;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	private static global::PBMessage.GM_FBRestTimes_Return Read(global::PBMessage.GM_FBRestTimes_Return obj, global::ProtoBuf.ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
		int i;
			switch(num) {
				case 1: {
				if(obj==null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_FBRestTimes_Return(), source);
				}
				i = source.ReadInt32();
				obj.m_Result = i;
				break;
				}
				default:
				if(obj==null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_FBRestTimes_Return(), source);
				}
				source.AppendExtensionData(obj);
				break;
			}
		}
		if(obj==null) {
			global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_FBRestTimes_Return(), source);
		}
		return obj;
	}
	private static void Write(global::PBMessage.GM_FBSection_AddReward_Result obj, global::ProtoBuf.ProtoWriter dest) {
		if(obj.GetType() != typeof(global::PBMessage.GM_FBSection_AddReward_Result)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_FBSection_AddReward_Result), obj.GetType());
		int num;
		num = obj.result;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		num = obj.needStar;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	private static global::PBMessage.GM_FBSection_AddReward_Result Read(global::PBMessage.GM_FBSection_AddReward_Result obj, global::ProtoBuf.ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
		int i;
			switch(num) {
				case 1: {
				if(obj==null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_FBSection_AddReward_Result(), source);
				}
				i = source.ReadInt32();
				obj.result = i;
				break;
				}
				case 2: {
				if(obj==null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_FBSection_AddReward_Result(), source);
				}
				i = source.ReadInt32();
				obj.needStar = i;
				break;
				}
				default:
				if(obj==null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_FBSection_AddReward_Result(), source);
				}
				source.AppendExtensionData(obj);
				break;
			}
		}
		if(obj==null) {
			global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_FBSection_AddReward_Result(), source);
		}
		return obj;
	}
	private static void Write(global::PBMessage.GM_FBSection_AddRewardOpen_Return obj, global::ProtoBuf.ProtoWriter dest) {
		if(obj.GetType() != typeof(global::PBMessage.GM_FBSection_AddRewardOpen_Return)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_FBSection_AddRewardOpen_Return), obj.GetType());
		int num;
		num = obj.allStar;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		if(obj.rewards!=null) {
		System.Collections.Generic.List<global::PBMessage.GM_StarReward> list = obj.rewards;
		 {
		global::ProtoBuf.SubItemToken token;
		foreach(var sub in list) {
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
		token = global::ProtoBuf.ProtoWriter.StartSubItem(sub, dest);
		Write(sub, dest);
		global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	private static global::PBMessage.GM_FBSection_AddRewardOpen_Return Read(global::PBMessage.GM_FBSection_AddRewardOpen_Return obj, global::ProtoBuf.ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
		int i;
			switch(num) {
				case 1: {
				if(obj==null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_FBSection_AddRewardOpen_Return(), source);
				}
				i = source.ReadInt32();
				obj.allStar = i;
				break;
				}
				case 2: {
				if(obj==null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_FBSection_AddRewardOpen_Return(), source);
				}
				var list = obj.rewards;
				if(list==null){
					list = new System.Collections.Generic.List<global::PBMessage.GM_StarReward>();
				}
					int fNum = source.FieldNumber;
					do {
				var sub4 = global::ProtoBuf.ProtoReader.StartSubItem(source);
				 global::PBMessage.GM_StarReward el = Read(default(global::PBMessage.GM_StarReward), source);
				global::ProtoBuf.ProtoReader.EndSubItem(sub4, source);
						list.Add(el);
					} while (source.TryReadFieldHeader(fNum));
				break;
				}
				default:
				if(obj==null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_FBSection_AddRewardOpen_Return(), source);
				}
				source.AppendExtensionData(obj);
				break;
			}
		}
		if(obj==null) {
			global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_FBSection_AddRewardOpen_Return(), source);
		}
		return obj;
	}
	private static void Write(global::PBMessage.GM_FBSection_Difficulty obj, global::ProtoBuf.ProtoWriter dest) {
		if(obj.GetType() != typeof(global::PBMessage.GM_FBSection_Difficulty)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_FBSection_Difficulty), obj.GetType());
		int num;
		num = obj.one;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		num = obj.two;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		num = obj.three;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		num = obj.dif;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		num = obj.rewardID;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		num = obj.rewardNum;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		num = obj.getState;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		num = obj.isUnlock;
		if(num != default(int)) {
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	private static global::PBMessage.GM_FBSection_Difficulty Read(global::PBMessage.GM_FBSection_Difficulty obj, global::ProtoBuf.ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
		int i;
			switch(num) {
				case 1: {
				if(obj==null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_FBSection_Difficulty(), source);
				}
				i = source.ReadInt32();
				obj.one = i;
				break;
				}
				case 2: {
				if(obj==null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_FBSection_Difficulty(), source);
				}
				i = source.ReadInt32();
				obj.two = i;
				break;
				}
				case 3: {
				if(obj==null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_FBSection_Difficulty(), source);
				}
				i = source.ReadInt32();
				obj.three = i;
				break;
				}
				case 4: {
				if(obj==null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_FBSection_Difficulty(), source);
				}
				i = source.ReadInt32();
				obj.dif = i;
				break;
				}
				case 5: {
				if(obj==null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_FBSection_Difficulty(), source);
				}
				i = source.ReadInt32();
				obj.rewardID = i;
				break;
				}
				case 6: {
				if(obj==null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_FBSection_Difficulty(), source);
				}
				i = source.ReadInt32();
				obj.rewardNum = i;
				break;
				}
				case 7: {
				if(obj==null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_FBSection_Difficulty(), source);
				}
				i = source.ReadInt32();
				obj.getState = i;
				break;
				}
				case 8: {
				if(obj==null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_FBSection_Difficulty(), source);
				}
				i = source.ReadInt32();
				obj.isUnlock = i;
				break;
				}
				default:
				if(obj==null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_FBSection_Difficulty(), source);
				}
				source.AppendExtensionData(obj);
				break;
			}
		}
		if(obj==null) {
			global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_FBSection_Difficulty(), source);
		}
		return obj;
	}
	private static void Write(global::PBMessage.GM_FBSection_GetAddReward_Request obj, global::ProtoBuf.ProtoWriter dest) {
		if(obj.GetType() != typeof(global::PBMessage.GM_FBSection_GetAddReward_Request)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_FBSection_GetAddReward_Request), obj.GetType());
		int num;
		num = obj.needStar;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	private static global::PBMessage.GM_FBSection_GetAddReward_Request Read(global::PBMessage.GM_FBSection_GetAddReward_Request obj, global::ProtoBuf.ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
		int i;
			switch(num) {
				case 1: {
				if(obj==null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_FBSection_GetAddReward_Request(), source);
				}
				i = source.ReadInt32();
				obj.needStar = i;
				break;
				}
				default:
				if(obj==null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_FBSection_GetAddReward_Request(), source);
				}
				source.AppendExtensionData(obj);
				break;
			}
		}
		if(obj==null) {
			global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_FBSection_GetAddReward_Request(), source);
		}
		return obj;
	}
	private static void Write(global::PBMessage.GM_FBSection_GetReward_Request obj, global::ProtoBuf.ProtoWriter dest) {
		if(obj.GetType() != typeof(global::PBMessage.GM_FBSection_GetReward_Request)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_FBSection_GetReward_Request), obj.GetType());
		int num;
		num = obj.copyID;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		num = obj.dif;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	private static global::PBMessage.GM_FBSection_GetReward_Request Read(global::PBMessage.GM_FBSection_GetReward_Request obj, global::ProtoBuf.ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
		int i;
			switch(num) {
				case 1: {
				if(obj==null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_FBSection_GetReward_Request(), source);
				}
				i = source.ReadInt32();
				obj.copyID = i;
				break;
				}
				case 2: {
				if(obj==null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_FBSection_GetReward_Request(), source);
				}
				i = source.ReadInt32();
				obj.dif = i;
				break;
				}
				default:
				if(obj==null) {
					global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_FBSection_GetReward_Request(), source);
				}
				source.AppendExtensionData(obj);
				break;
			}
		}
		if(obj==null) {
			global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PBMessage.GM_FBSection_GetReward_Request(), source);
		}
		return obj;
	}
	private static void Write(global::PBMessage.GM_FBSection_GetReward_Result obj, global::ProtoBuf.ProtoWriter dest) {
		if(obj.GetType() != typeof(global::PBMessage.GM_FBSection_GetReward_Result)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_FBSection_GetReward_Result), obj.GetType());
		int num;
		num = obj.result;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		num = obj.copyID;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		num = obj.dif;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		num = obj.chapter;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
}
#pragma warning restore CS1591
