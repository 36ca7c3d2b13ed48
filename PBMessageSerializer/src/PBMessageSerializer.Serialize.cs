#pragma warning disable 1591

using PBMessage;
using ProtoBuf;
using ProtoBuf.Meta;


public sealed partial class PBMessageSerializer : TypeModel {
	/// <summary>
	/// With the class sealed, this protected member is reachable only from the class itself and
	/// from the TypeModel base. key chooses the case, value is the message object and dest is the
	/// writer the output goes into. The method itself only passes dest along and does not create,
	/// flush or close it, so the caller keeps ownership of dest. Nothing is returned: a cast
	/// failure shows up as an exception, while an unmatched key leaves dest untouched and gives no
	/// signal at all.
	/// </summary>
	protected override void Serialize(int key, object value, ProtoWriter dest) {
		// Exactly one case runs per call. The labels are the integers 0 through 896 with no gaps,
		// 897 cases in all, and C# rejects duplicate case labels, so no key can map to two types.
		// There is no default branch. A key such as -1 or 897 matches nothing, control falls out
		// of the switch, and the method returns without writing and without raising an error.
		switch (key) {
			// Key 0 is the first and lowest entry. The keys climb by one from here, so the key of
			// any case equals the number of cases above it. This case has none above it and gets
			// 0, the next gets 1, and the last, with 896 cases above it, gets 896. Inserting a
			// case in the middle while keeping the numbering dense therefore shifts every later
			// key by one.
			case 0:
				// The cast runs before Write is called. If value is not a ChallengeResult, the
				// cast throws InvalidCastException and dest receives nothing from this call. The
				// Write overload is chosen at compile time from the cast's static type. So even an
				// object whose runtime type derives from ChallengeResult is written by the
				// ChallengeResult overload, not by one chosen from its runtime type.
				Write((PBMessage.ChallengeResult)value, dest);
				// Each case must end in break, because C# does not let a non-empty case fall into
				// the next one. Removing a break is a compile error rather than a silent second
				// write. After break, control leaves the switch and the method returns at once.
				break;
			case 1:
				// Keys 1 through 17 are the DB_ prefixed types, a block of 17 keys between
				// ChallengeResult at 0 and the first GM_ entry at 18. The prefix plays no part in
				// dispatch: only the integer matters. A DB_ type and a GM_ type are told apart
				// purely by their case numbers.
				Write((PBMessage.DB_GangBlessManagerInfo)value, dest);
				break;
			case 2:
				Write((PBMessage.DB_GangBlessManagerReturn)value, dest);
				break;
			case 3:
				Write((PBMessage.DB_GangBlessRequest)value, dest);
				break;
			case 4:
				Write((PBMessage.DB_GangBlessReturn)value, dest);
				break;
			case 5:
				// DB_GlobalMail at 5, DB_GlobalMailCount at 6 and DB_GlobalMailReturn at 7 share a
				// stem but are three types with three keys. An object that is only a DB_GlobalMail
				// and arrives with key 6 or 7 fails that case's cast. It is not written under the
				// neighbouring type.
				Write((PBMessage.DB_GlobalMail)value, dest);
				break;
			case 6:
				Write((PBMessage.DB_GlobalMailCount)value, dest);
				break;
			case 7:
				Write((PBMessage.DB_GlobalMailReturn)value, dest);
				break;
			case 8:
				Write((PBMessage.DB_MailData)value, dest);
				break;
			case 9:
				Write((PBMessage.DB_MailDataRequest)value, dest);
				break;
			case 10:
				Write((PBMessage.DB_MailDataReturn)value, dest);
				break;
			case 11:
				Write((PBMessage.DB_OfflineMail)value, dest);
				break;
			case 12:
				Write((PBMessage.DB_StatueReturn)value, dest);
				break;
			case 13:
				Write((PBMessage.DB_Wonderful)value, dest);
				break;
			case 14:
				Write((PBMessage.DB_WonderfulHero)value, dest);
				break;
			case 15:
				Write((PBMessage.DB_WonderfulReturn)value, dest);
				break;
			case 16:
				Write((PBMessage.DB_Wonderfuls)value, dest);
				break;
			case 17:
				// DB_WonderfulSign closes the DB_ block at key 17. Key 16 is DB_Wonderfuls and key
				// 13 is DB_Wonderful: names that differ by one letter are still separate types
				// with separate keys. A DB_Wonderful object sent with key 16 fails the cast rather
				// than being written as the other type.
				Write((PBMessage.DB_WonderfulSign)value, dest);
				break;
			case 18:
				// Key 18 opens the long run of GM_ entries, which reaches to key 837, 820 keys in
				// all. Inside that run, key 184 spells its prefix Gm_. It is matched like every
				// other case, by its number alone.
				Write((PBMessage.GM_3v3BattleResult)value, dest);
				break;
			case 19:
				// The compiler matches type names case-sensitively. GM_3V3PlayerJoin here at key
				// 19 and GM_3v3RankSingle at key 21 must keep their exact capitals, or the casts
				// name different identifiers. The switch itself never sees names, only the
				// integers 19 and 21.
				Write((PBMessage.GM_3V3PlayerJoin)value, dest);
				break;
			case 20:
				Write((PBMessage.GM_3V3PlayerLeave)value, dest);
				break;
			case 21:
				Write((PBMessage.GM_3v3RankSingle)value, dest);
				break;
			case 22:
				Write((PBMessage.GM_3v3ReliveReturn)value, dest);
				break;
			case 23:
				Write((PBMessage.GM_3v3ResultSingle)value, dest);
				break;
			case 24:
				Write((PBMessage.GM_3v3Start)value, dest);
				break;
			case 25:
				Write((PBMessage.GM_3v3StartResult)value, dest);
				break;
			case 26:
				Write((PBMessage.GM_AcceptTask)value, dest);
				break;
			case 27:
				// Request and reply types often sit on adjacent keys, as GM_AccountCreate at 27
				// and GM_AccountCreateReturn at 28 do. Adjacency creates no link between them:
				// each is cast and written on its own. Swapping the numbers 27 and 28 here without
				// changing how keys are assigned would make each object fail the other type's
				// cast.
				Write((PBMessage.GM_AccountCreate)value, dest);
				break;
			case 28:
				Write((PBMessage.GM_AccountCreateReturn)value, dest);
				break;
			case 29:
				Write((PBMessage.GM_AccountExistRequest)value, dest);
				break;
			case 30:
				Write((PBMessage.GM_AccountLog)value, dest);
				break;
			case 31:
				Write((PBMessage.GM_AccountRequest)value, dest);
				break;
			case 32:
				Write((PBMessage.GM_AccountReturn)value, dest);
				break;
			case 33:
				Write((PBMessage.GM_AchieveResult)value, dest);
				break;
			case 34:
				Write((PBMessage.GM_Active)value, dest);
				break;
			case 35:
				Write((PBMessage.GM_ActiveBigWav)value, dest);
				break;
			case 36:
				Write((PBMessage.GM_ActiveList)value, dest);
				break;
			case 37:
				Write((PBMessage.GM_Activeness_GiftItme)value, dest);
				break;
			case 38:
				Write((PBMessage.GM_Activeness_Item)value, dest);
				break;
			case 39:
				Write((PBMessage.GM_Activeness_OpenGiftRequest)value, dest);
				break;
			case 40:
				Write((PBMessage.GM_Activeness_OpenGiftResult)value, dest);
				break;
			case 41:
				// The GM_Activeness_ entries fill keys 37 through 41, five keys. Placing a new
				// GM_Activeness_ type with them at 42 and keeping the numbers dense would push
				// GM_ActivePrize from 42 to 43. Every later key would move up by one likewise,
				// ending with SP_BindTestAccountRequest at 897 instead of 896.
				Write((PBMessage.GM_Activeness_Request)value, dest);
				break;
			case 42:
				Write((PBMessage.GM_ActivePrize)value, dest);
				break;
			case 43:
				Write((PBMessage.GM_ActivePrizesReturn)value, dest);
				break;
			case 44:
				Write((PBMessage.GM_ActiveSkillFuwen)value, dest);
				break;
			case 45:
				Write((PBMessage.GM_ActiveSkillFuwenList)value, dest);
				break;
			case 46:
				Write((PBMessage.GM_ActivityData)value, dest);
				break;
			case 47:
				Write((PBMessage.GM_ActivityDataList)value, dest);
				break;
			case 48:
				Write((PBMessage.GM_ActivityList)value, dest);
				break;
			case 49:
				Write((PBMessage.GM_ActivityObject)value, dest);
				break;
			case 50:
				Write((PBMessage.GM_ActivityPVE_Request)value, dest);
				break;
			case 51:
				Write((PBMessage.GM_ActivityPVE_Return)value, dest);
				break;
			case 52:
				// GM_AcutionQueryKindsResult at key 52 and GM_AuctionQueryKinds at key 90 are
				// different identifiers, so they are different cases 38 keys apart. Nothing in the
				// switch relates them. Each is reached only through its own number, and each cast
				// must keep its name exactly as written.
				Write((PBMessage.GM_AcutionQueryKindsResult)value, dest);
				break;
			case 53:
				Write((PBMessage.GM_AcutionQueryPage)value, dest);
				break;
			case 54:
				Write((PBMessage.GM_AcutionQueryPageResult)value, dest);
				break;
			case 55:
				Write((PBMessage.GM_ADDFriendPack)value, dest);
				break;
			case 56:
				Write((PBMessage.GM_AddMine)value, dest);
				break;
			case 57:
				Write((PBMessage.GM_AddPlayerList)value, dest);
				break;
			case 58:
				Write((PBMessage.GM_ALL_Equip_Enchant)value, dest);
				break;
			case 59:
				Write((PBMessage.GM_ALL_Forge)value, dest);
				break;
			case 60:
				Write((PBMessage.GM_AllBlessInfo)value, dest);
				break;
			case 61:
				Write((PBMessage.GM_AllDevil)value, dest);
				break;
			case 62:
				Write((PBMessage.GM_AllEliteFB)value, dest);
				break;
			case 63:
				Write((PBMessage.GM_AllEquipUpgrade)value, dest);
				break;
			case 64:
				Write((PBMessage.GM_AllGangApply)value, dest);
				break;
			case 65:
				Write((PBMessage.GM_AllGangBadge)value, dest);
				break;
			case 66:
				// Every case has the same two steps, a cast and then a Write. Within this method a
				// call costs one integer dispatch plus the chosen Write, and this method does no
				// reflection or runtime type lookup. Which type gets written is fixed entirely by
				// the key the caller supplies.
				Write((PBMessage.GM_AllGangInfo)value, dest);
				break;
			case 67:
				Write((PBMessage.GM_AllGangLog)value, dest);
				break;
			case 68:
				Write((PBMessage.GM_AllGangRole)value, dest);
				break;
			case 69:
				Write((PBMessage.GM_AllInviteData)value, dest);
				break;
			case 70:
				Write((PBMessage.GM_AllNewSkillReturn)value, dest);
				break;
			case 71:
				Write((PBMessage.GM_AllPresent)value, dest);
				break;
			case 72:
				Write((PBMessage.GM_AllRiseData)value, dest);
				break;
			case 73:
				Write((PBMessage.GM_AllRoleSuitInfo)value, dest);
				break;
			case 74:
				Write((PBMessage.GM_AngelBless)value, dest);
				break;
			case 75:
				Write((PBMessage.GM_AngelBlessCostType)value, dest);
				break;
			case 76:
				Write((PBMessage.GM_AngelBlessCostTypeReturn)value, dest);
				break;
			case 77:
				Write((PBMessage.GM_AngelBlessReturn)value, dest);
				break;
			case 78:
				Write((PBMessage.GM_AngelData)value, dest);
				break;
			case 79:
				Write((PBMessage.GM_AngelVip)value, dest);
				break;
			case 80:
				Write((PBMessage.GM_AngelVipReturn)value, dest);
				break;
			case 81:
				// GM_AppStore_Verify_Order and its _Return type sit at 81 and 82, while the
				// GM_GooglePlay_ pair with matching name shapes sits at 364 and 365, 283 keys
				// later. The shared shape of the names gives no shared number. Code handling both
				// pairs must carry all four keys.
				Write((PBMessage.GM_AppStore_Verify_Order)value, dest);
				break;
			case 82:
				Write((PBMessage.GM_AppStore_Verify_Order_Return)value, dest);
				break;
			case 83:
				Write((PBMessage.GM_AuctionBuy)value, dest);
				break;
			case 84:
				Write((PBMessage.GM_AuctionBuyResult)value, dest);
				break;
			case 85:
				Write((PBMessage.GM_AuctionCancelSale)value, dest);
				break;
			case 86:
				Write((PBMessage.GM_AuctionCancelSaleResult)value, dest);
				break;
			case 87:
				Write((PBMessage.GM_AuctionExit)value, dest);
				break;
			case 88:
				Write((PBMessage.GM_AuctionItem)value, dest);
				break;
			case 89:
				Write((PBMessage.GM_AuctionMineItem)value, dest);
				break;
			case 90:
				Write((PBMessage.GM_AuctionQueryKinds)value, dest);
				break;
			case 91:
				Write((PBMessage.GM_AuctionQueryMine)value, dest);
				break;
			case 92:
				Write((PBMessage.GM_AuctionQueryMineResult)value, dest);
				break;
			case 93:
				Write((PBMessage.GM_AuctionSaleGold)value, dest);
				break;
			case 94:
				Write((PBMessage.GM_AuctionSaleGoldResult)value, dest);
				break;
			case 95:
				Write((PBMessage.GM_AuctionSaleMulti)value, dest);
				break;
			case 96:
				Write((PBMessage.GM_AuctionSaleMultiResult)value, dest);
				break;
			case 97:
				Write((PBMessage.GM_AuctionSaleSingle)value, dest);
				break;
			case 98:
				Write((PBMessage.GM_AuctionSaleSingleResult)value, dest);
				break;
			case 99:
				Write((PBMessage.GM_AuctionSort)value, dest);
				break;
			case 100:
				// Key 100 is the 101st case. A GM_AuctionSortResult object must arrive with
				// exactly 100. Passing 99 selects the GM_AuctionSort cast, and passing 101 selects
				// GM_BagFullNotify; for an object that is neither of those types, either cast
				// throws InvalidCastException before anything is written.
				Write((PBMessage.GM_AuctionSortResult)value, dest);
				break;
			case 101:
				Write((PBMessage.GM_BagFullNotify)value, dest);
				break;
			case 102:
				Write((PBMessage.GM_BattleAction)value, dest);
				break;
			case 103:
				Write((PBMessage.GM_BattleFBServerInfo)value, dest);
				break;
			case 104:
				Write((PBMessage.GM_battlePosition)value, dest);
				break;
			case 105:
				Write((PBMessage.GM_BattlePVE_Request)value, dest);
				break;
			case 106:
				Write((PBMessage.GM_BattleResult)value, dest);
				break;
			case 107:
				Write((PBMessage.GM_BattleRoleInfo)value, dest);
				break;
			case 108:
				Write((PBMessage.GM_BindTestAccountRequest)value, dest);
				break;
			case 109:
				Write((PBMessage.GM_BindTestAccountReturn)value, dest);
				break;
			case 110:
				Write((PBMessage.GM_BlessCancel)value, dest);
				break;
			case 111:
				Write((PBMessage.GM_BlessCancelReturn)value, dest);
				break;
			case 112:
				// The GM_Bless entries run from 110 through 123, fourteen keys. Other types naming
				// blessings lie far away, such as GM_AllBlessInfo at 60, GM_ExchangeBless at 248,
				// GM_LockBless at 427, GM_PickBless at 549 and GM_UnLockBless at 783. Keys do not
				// group by feature, so a type's number must be looked up, never guessed from
				// related names.
				Write((PBMessage.GM_BlessData)value, dest);
				break;
			case 113:
				Write((PBMessage.GM_BlessEat)value, dest);
				break;
			case 114:
				Write((PBMessage.GM_BlessEatAllReturn)value, dest);
				break;
			case 115:
				Write((PBMessage.GM_BlessEatReturn)value, dest);
				break;
			case 116:
				Write((PBMessage.GM_BlessInfo)value, dest);
				break;
			case 117:
				Write((PBMessage.GM_BlessListReturn)value, dest);
				break;
			case 118:
				Write((PBMessage.GM_BlessOperRequest)value, dest);
				break;
			case 119:
				Write((PBMessage.GM_BlessOperReturn)value, dest);
				break;
			case 120:
				Write((PBMessage.GM_BlessPackageUnlock)value, dest);
				break;
			case 121:
				Write((PBMessage.GM_BlessPackageUnlockReturn)value, dest);
				break;
			case 122:
				Write((PBMessage.GM_BlessUse)value, dest);
				break;
			case 123:
				Write((PBMessage.GM_BlessUseReturn)value, dest);
				break;
			case 124:
				Write((PBMessage.GM_Bookmark_AddResult)value, dest);
				break;
			case 125:
				Write((PBMessage.GM_Bookmark_RemoveResult)value, dest);
				break;
			case 126:
				Write((PBMessage.GM_BookmarkAdd)value, dest);
				break;
			case 127:
				Write((PBMessage.GM_BookmarkAllRecord)value, dest);
				break;
			case 128:
				Write((PBMessage.GM_BookmarkRemove)value, dest);
				break;
			case 129:
				Write((PBMessage.GM_BookmarkRequest)value, dest);
				break;
			case 130:
				Write((PBMessage.GM_BossFightInfoReturn)value, dest);
				break;
			case 131:
				Write((PBMessage.GM_BossFightRelive)value, dest);
				break;
			case 132:
				Write((PBMessage.GM_BossFightRequest)value, dest);
				break;
			case 133:
				Write((PBMessage.GM_BossFightReturn)value, dest);
				break;
			case 134:
				Write((PBMessage.GM_BroadCast)value, dest);
				break;
			case 135:
				Write((PBMessage.GM_BroadCastBattleReport_GM)value, dest);
				break;
			case 136:
				Write((PBMessage.GM_BroadCastRankList_GM)value, dest);
				break;
			case 137:
				Write((PBMessage.GM_BrocastStarCutDown)value, dest);
				break;
			case 138:
				Write((PBMessage.GM_Buff)value, dest);
				break;
			case 139:
				// GM_Buy at 139 and GM_BuyResult at 141 are split by GM_BuyMaxSeed_Return at 140.
				// A request and its result need not be adjacent, so a result's key cannot be
				// derived by adding one to its request's key.
				Write((PBMessage.GM_Buy)value, dest);
				break;
			case 140:
				Write((PBMessage.GM_BuyMaxSeed_Return)value, dest);
				break;
			case 141:
				Write((PBMessage.GM_BuyResult)value, dest);
				break;
			case 142:
				Write((PBMessage.GM_BuyTiredResult)value, dest);
				break;
			case 143:
				Write((PBMessage.GM_BuyTopFightTimeRet)value, dest);
				break;
			case 144:
				// The keys 144 through 151 carry names ending in _GM, such as
				// GM_CampWarBaseData_GM. The suffix is just part of each identifier and plays no
				// role in dispatch. Each of these eight types is chosen only by its number, like
				// every other case.
				Write((PBMessage.GM_CampWarBaseData_GM)value, dest);
				break;
			case 145:
				Write((PBMessage.GM_CampWarBattleFight_Return_GM)value, dest);
				break;
			case 146:
				Write((PBMessage.GM_CampWarBattleReport_GM)value, dest);
				break;
			case 147:
				Write((PBMessage.GM_CampWarBattleResult_GM)value, dest);
				break;
			case 148:
				Write((PBMessage.GM_CampWarBattleSS_GM)value, dest);
				break;
			case 149:
				Write((PBMessage.GM_CampWarInspireRequest_GM)value, dest);
				break;
			case 150:
				Write((PBMessage.GM_CampWarInspireReturn_GM)value, dest);
				break;
			case 151:
				Write((PBMessage.GM_CampWarInteGrate_GM)value, dest);
				break;
			case 152:
				Write((PBMessage.GM_Cancel_Recover_DeleteRole_Request)value, dest);
				break;
			case 153:
				Write((PBMessage.GM_Cancel_Recover_DeleteRole_Return)value, dest);
				break;
			case 154:
				Write((PBMessage.GM_CardInfo)value, dest);
				break;
			case 155:
				Write((PBMessage.GM_CellphoneGift_GetCode_Request)value, dest);
				break;
			case 156:
				Write((PBMessage.GM_CellphoneGift_GetCode_Response)value, dest);
				break;
			case 157:
				Write((PBMessage.GM_CellphoneGift_GiftItem)value, dest);
				break;
			case 158:
				Write((PBMessage.GM_CellphoneGift_Open_Resopnse)value, dest);
				break;
			case 159:
				Write((PBMessage.GM_CellphoneGift_VerificationCode_Request)value, dest);
				break;
			case 160:
				Write((PBMessage.GM_CellphoneGift_VerificationCode_Response)value, dest);
				break;
			case 161:
				Write((PBMessage.GM_ChargeInfo)value, dest);
				break;
			case 162:
				Write((PBMessage.GM_CheckRoleInfo)value, dest);
				break;
			case 163:
				Write((PBMessage.GM_CheckTime)value, dest);
				break;
			case 164:
				Write((PBMessage.GM_ChooseArea)value, dest);
				break;
			case 165:
				Write((PBMessage.GM_ChooseAreaReturn)value, dest);
				break;
			case 166:
				Write((PBMessage.GM_ClientTimeReturn)value, dest);
				break;
			case 167:
				Write((PBMessage.GM_ClimbResult)value, dest);
				break;
			case 168:
				Write((PBMessage.GM_CommitTask)value, dest);
				break;
			case 169:
				Write((PBMessage.GM_CommonfloatChangeNotify)value, dest);
				break;
			case 170:
				Write((PBMessage.GM_Commonint32ChangeNotify)value, dest);
				break;
			case 171:
				Write((PBMessage.GM_CommonLONG64ChangeNotify)value, dest);
				break;
			case 172:
				Write((PBMessage.GM_CompndRequestk)value, dest);
				break;
			case 173:
				Write((PBMessage.GM_CompondResultk)value, dest);
				break;
			case 174:
				Write((PBMessage.GM_Crckey)value, dest);
				break;
			case 175:
				Write((PBMessage.GM_CreateGang)value, dest);
				break;
			case 176:
				Write((PBMessage.GM_CreatePayment)value, dest);
				break;
			case 177:
				Write((PBMessage.GM_CreateTeam)value, dest);
				break;
			case 178:
				Write((PBMessage.GM_CreateTeamResult)value, dest);
				break;
			case 179:
				Write((PBMessage.GM_Damage)value, dest);
				break;
			case 180:
				Write((PBMessage.GM_DamageInfo)value, dest);
				break;
			case 181:
				Write((PBMessage.GM_DanceExp)value, dest);
				break;
			case 182:
				Write((PBMessage.GM_DayObject)value, dest);
				break;
			case 183:
				Write((PBMessage.GM_DebrisExchItem)value, dest);
				break;
			case 184:
				// Key 184 spells its prefix Gm_, while key 183 uses GM_. C# identifiers are
				// case-sensitive, so the cast must name PBMessage.Gm_DebrisExchList exactly as
				// written. Respelling it GM_ would refer to a different identifier.
				Write((PBMessage.Gm_DebrisExchList)value, dest);
				break;
			case 185:
				Write((PBMessage.GM_DeleteId)value, dest);
				break;
			case 186:
				Write((PBMessage.GM_DesealEquip)value, dest);
				break;
			case 187:
				Write((PBMessage.GM_DesealEquipReturn)value, dest);
				break;
			case 188:
				Write((PBMessage.GM_Detail)value, dest);
				break;
			case 189:
				Write((PBMessage.GM_Devil)value, dest);
				break;
			case 190:
				Write((PBMessage.GM_Dig_Item)value, dest);
				break;
			case 191:
				Write((PBMessage.GM_DigTreasure)value, dest);
				break;
			case 192:
				Write((PBMessage.GM_Digtreasure_recall)value, dest);
				break;
			case 193:
				Write((PBMessage.GM_Digtreasure_recall_return)value, dest);
				break;
			case 194:
				Write((PBMessage.GM_Digtreasure_send)value, dest);
				break;
			case 195:
				Write((PBMessage.GM_Digtreasure_send_return)value, dest);
				break;
			case 196:
				Write((PBMessage.GM_DiscompndRequestk)value, dest);
				break;
			case 197:
				Write((PBMessage.GM_DiscompndReturnk)value, dest);
				break;
			case 198:
				Write((PBMessage.GM_DissolveTeam)value, dest);
				break;
			case 199:
				// All cases pass the same dest, so whatever the chosen Write emits goes into the
				// one writer the caller supplied. This method keeps no buffer or state of its own
				// between calls. Two calls with keys 199 and 200 simply leave a GM_DressBase and
				// then a GM_Durability in dest, in that order.
				Write((PBMessage.GM_DressBase)value, dest);
				break;
			case 200:
				Write((PBMessage.GM_Durability)value, dest);
				break;
			case 201:
				Write((PBMessage.GM_DynamicObject)value, dest);
				break;
			case 202:
				Write((PBMessage.GM_DynamicObjectTypeId)value, dest);
				break;
			case 203:
				Write((PBMessage.GM_DynObjects)value, dest);
				break;
			case 204:
				Write((PBMessage.GM_EliteFB)value, dest);
				break;
			case 205:
				Write((PBMessage.GM_EliteFBData)value, dest);
				break;
			case 206:
				Write((PBMessage.GM_EliteFBs)value, dest);
				break;
			case 207:
				Write((PBMessage.GM_EnterScene)value, dest);
				break;
			case 208:
				Write((PBMessage.GM_EnterSystemData)value, dest);
				break;
			case 209:
				// Keys 209 to 222 hold 14 GM_Equip_ entries: six Request/Return pairs (209/210,
				// 211/212, 213/214, 217/218, 219/220, 221/222) plus GM_Equip_Enchant_Info at 215
				// and GM_Equip_Enchant_Item at 216. The pairs are adjacent, yet each side is still
				// written through its own key and cast.
				Write((PBMessage.GM_Equip_ActiveSkill_Request)value, dest);
				break;
			case 210:
				Write((PBMessage.GM_Equip_ActiveSkill_Return)value, dest);
				break;
			case 211:
				Write((PBMessage.GM_Equip_Enchant_Advance_Request)value, dest);
				break;
			case 212:
				Write((PBMessage.GM_Equip_Enchant_Advance_Return)value, dest);
				break;
			case 213:
				Write((PBMessage.GM_Equip_Enchant_Eat_Request)value, dest);
				break;
			case 214:
				Write((PBMessage.GM_Equip_Enchant_Eat_Return)value, dest);
				break;
			case 215:
				Write((PBMessage.GM_Equip_Enchant_Info)value, dest);
				break;
			case 216:
				Write((PBMessage.GM_Equip_Enchant_Item)value, dest);
				break;
			case 217:
				Write((PBMessage.GM_Equip_Enchant_Switch_Request)value, dest);
				break;
			case 218:
				Write((PBMessage.GM_Equip_Enchant_Switch_Return)value, dest);
				break;
			case 219:
				Write((PBMessage.GM_Equip_FuwenSkill_Request)value, dest);
				break;
			case 220:
				Write((PBMessage.GM_Equip_FuwenSkill_Return)value, dest);
				break;
			case 221:
				Write((PBMessage.GM_Equip_PassiveSkill_Request)value, dest);
				break;
			case 222:
				Write((PBMessage.GM_Equip_PassiveSkill_Return)value, dest);
				break;
			case 223:
				Write((PBMessage.GM_EquipCompose)value, dest);
				break;
			case 224:
				Write((PBMessage.GM_EquipComposeReturn)value, dest);
				break;
			case 225:
				Write((PBMessage.GM_EquipFashion)value, dest);
				break;
			case 226:
				Write((PBMessage.GM_EquipFashionResult)value, dest);
				break;
			case 227:
				Write((PBMessage.GM_EquipGradeItem)value, dest);
				break;
			case 228:
				Write((PBMessage.GM_EquipGradeRequest)value, dest);
				break;
			case 229:
				Write((PBMessage.GM_EquipGradeReturn)value, dest);
				break;
			case 230:
				Write((PBMessage.GM_EquipIds)value, dest);
				break;
			case 231:
				Write((PBMessage.GM_EquipInfo)value, dest);
				break;
			case 232:
				Write((PBMessage.GM_EquipList)value, dest);
				break;
			case 233:
				Write((PBMessage.GM_EquipLvupMaterial)value, dest);
				break;
			case 234:
				Write((PBMessage.GM_EquipMaterial)value, dest);
				break;
			case 235:
				Write((PBMessage.GM_EquipRefin)value, dest);
				break;
			case 236:
				Write((PBMessage.GM_EquipRefinReturn)value, dest);
				break;
			case 237:
				Write((PBMessage.GM_EquipSlotting_Request)value, dest);
				break;
			case 238:
				Write((PBMessage.GM_EquipSlotting_Return)value, dest);
				break;
			case 239:
				Write((PBMessage.GM_EquipTicketConsume)value, dest);
				break;
			case 240:
				Write((PBMessage.GM_EquipUpgrade)value, dest);
				break;
			case 241:
				Write((PBMessage.GM_EquipUpgradeItem)value, dest);
				break;
			case 242:
				Write((PBMessage.GM_EquipUpgradeReturn)value, dest);
				break;
			case 243:
				Write((PBMessage.GM_ExAdditionInfo)value, dest);
				break;
			case 244:
				Write((PBMessage.GM_ExAdditionSlot)value, dest);
				break;
			case 245:
				Write((PBMessage.GM_ExAppendAttr)value, dest);
				break;
			case 246:
				Write((PBMessage.GM_ExAppendAttrItem)value, dest);
				break;
			case 247:
				Write((PBMessage.GM_ExAppendBuff)value, dest);
				break;
			case 248:
				Write((PBMessage.GM_ExchangeBless)value, dest);
				break;
			case 249:
				Write((PBMessage.GM_ExchangeBlessReturn)value, dest);
				break;
			case 250:
				Write((PBMessage.GM_ExchangeConsumeHotKey)value, dest);
				break;
			case 251:
				Write((PBMessage.GM_ExchangeRequestk)value, dest);
				break;
			case 252:
				Write((PBMessage.GM_ExchangeReturnk)value, dest);
				break;
			case 253:
				Write((PBMessage.GM_ExDesealTime)value, dest);
				break;
			case 254:
				Write((PBMessage.GM_ExDressableData)value, dest);
				break;
			case 255:
				Write((PBMessage.GM_ExGemInfo)value, dest);
				break;
			case 256:
				Write((PBMessage.GM_ExSagecraftInfo)value, dest);
				break;
			case 257:
				Write((PBMessage.GM_FashionDecompose)value, dest);
				break;
			case 258:
				Write((PBMessage.GM_FashionDecomposeReturn)value, dest);
				break;
			case 259:
				Write((PBMessage.GM_FashionPrise)value, dest);
				break;
			case 260:
				Write((PBMessage.GM_FashionSell)value, dest);
				break;
			case 261:
				Write((PBMessage.GM_FashionSellReturn)value, dest);
				break;
			case 262:
				Write((PBMessage.GM_FbBlood)value, dest);
				break;
			case 263:
				Write((PBMessage.GM_FbBloodResult)value, dest);
				break;
			case 264:
				Write((PBMessage.GM_FBFinishResult)value, dest);
				break;
			case 265:
				Write((PBMessage.GM_FBPlayerInfoChange)value, dest);
				break;
			case 266:
				Write((PBMessage.GM_FBRestTimes_Return)value, dest);
				break;
			case 267:
				Write((PBMessage.GM_FBSection_AddReward_Result)value, dest);
				break;
			case 268:
				Write((PBMessage.GM_FBSection_AddRewardOpen_Return)value, dest);
				break;
			case 269:
				Write((PBMessage.GM_FBSection_Difficulty)value, dest);
				break;
			case 270:
				Write((PBMessage.GM_FBSection_GetAddReward_Request)value, dest);
				break;
			case 271:
				Write((PBMessage.GM_FBSection_GetReward_Request)value, dest);
				break;
			case 272:
				Write((PBMessage.GM_FBSection_GetReward_Result)value, dest);
				break;
			case 273:
				Write((PBMessage.GM_FBSection_Info)value, dest);
				break;
			case 274:
				Write((PBMessage.GM_FBSection_OpenResult)value, dest);
				break;
			case 275:
				Write((PBMessage.GM_FBUnlock)value, dest);
				break;
			case 276:
				Write((PBMessage.GM_FBUnlockReturn)value, dest);
				break;
			case 277:
				Write((PBMessage.GM_FBWaitRequest)value, dest);
				break;
			case 278:
				Write((PBMessage.GM_FightDataChangeItem)value, dest);
				break;
			case 279:
				Write((PBMessage.GM_FightDataChangeNotify)value, dest);
				break;
			case 280:
				Write((PBMessage.GM_FightDataChangeNotifyInFB)value, dest);
				break;
			case 281:
				Write((PBMessage.GM_FightMatchResult)value, dest);
				break;
			case 282:
				Write((PBMessage.GM_FightStatueChange)value, dest);
				break;
			case 283:
				Write((PBMessage.GM_FinishFB)value, dest);
				break;
			case 284:
				Write((PBMessage.GM_FinishOne)value, dest);
				break;
			case 285:
				Write((PBMessage.GM_FlashSaleData)value, dest);
				break;
			case 286:
				Write((PBMessage.GM_FlashSaleObject)value, dest);
				break;
			case 287:
				Write((PBMessage.GM_FlashSaleTime)value, dest);
				break;
			case 288:
				Write((PBMessage.GM_FlopGetRestReturn)value, dest);
				break;
			case 289:
				Write((PBMessage.GM_FlopRequest)value, dest);
				break;
			case 290:
				Write((PBMessage.GM_FlopReTurn)value, dest);
				break;
			case 291:
				Write((PBMessage.GM_ForbidTalkFriendList)value, dest);
				break;
			case 292:
				Write((PBMessage.GM_Forge)value, dest);
				break;
			case 293:
				Write((PBMessage.GM_Forge_Change)value, dest);
				break;
			case 294:
				Write((PBMessage.GM_Forge_EquipInfo)value, dest);
				break;
			case 295:
				Write((PBMessage.GM_Forge_Equipment)value, dest);
				break;
			case 296:
				Write((PBMessage.GM_Forge_LookUp)value, dest);
				break;
			case 297:
				Write((PBMessage.GM_Forge_LookUp_Return)value, dest);
				break;
			case 298:
				Write((PBMessage.GM_Forge_Rank)value, dest);
				break;
			case 299:
				Write((PBMessage.GM_Forge_Return)value, dest);
				break;
			case 300:
				// GM_Friend is the 301st case, at key 300, with GM_FriendFBState and
				// GM_FriendLoginState following at 301 and 302. GM_GameFriendInfo and
				// GM_GameFriendList sit at 304 and 305, and GM_ADDFriendPack is back at 55. Types
				// with friend in the name do not form one contiguous block either.
				Write((PBMessage.GM_Friend)value, dest);
				break;
			case 301:
				Write((PBMessage.GM_FriendFBState)value, dest);
				break;
			case 302:
				Write((PBMessage.GM_FriendLoginState)value, dest);
				break;
			case 303:
				Write((PBMessage.GM_FristChargeData)value, dest);
				break;
			case 304:
				Write((PBMessage.GM_GameFriendInfo)value, dest);
				break;
			case 305:
				Write((PBMessage.GM_GameFriendList)value, dest);
				break;
			case 306:
				Write((PBMessage.GM_GangBadge)value, dest);
				break;
			case 307:
				Write((PBMessage.GM_GangFB_FBInfo)value, dest);
				break;
			case 308:
				Write((PBMessage.GM_GangFB_FBInfo_Request)value, dest);
				break;
			case 309:
				Write((PBMessage.GM_GangFB_FBInfo_Return)value, dest);
				break;
			case 310:
				Write((PBMessage.GM_GangFB_Fight_Request)value, dest);
				break;
			case 311:
				Write((PBMessage.GM_GangFB_Fight_Return)value, dest);
				break;
			case 312:
				Write((PBMessage.GM_GangFB_RankInfo)value, dest);
				break;
			case 313:
				Write((PBMessage.GM_GangFB_RankInfo_Request)value, dest);
				break;
			case 314:
				Write((PBMessage.GM_GangFB_RankInfo_Return)value, dest);
				break;
			case 315:
				Write((PBMessage.GM_GangFB_Reward)value, dest);
				break;
			case 316:
				Write((PBMessage.GM_GangFB_TakeFight)value, dest);
				break;
			case 317:
				Write((PBMessage.GM_GangInfo)value, dest);
				break;
			case 318:
				Write((PBMessage.GM_GangInfoResult)value, dest);
				break;
			case 319:
				Write((PBMessage.GM_GangIntroduction)value, dest);
				break;
			case 320:
				Write((PBMessage.GM_GangItem)value, dest);
				break;
			case 321:
				Write((PBMessage.GM_GangLog)value, dest);
				break;
			case 322:
				Write((PBMessage.GM_GangModuleInfo)value, dest);
				break;
			case 323:
				Write((PBMessage.GM_GangModuleInfoList)value, dest);
				break;
			case 324:
				Write((PBMessage.GM_GangNoticeChange)value, dest);
				break;
			case 325:
				Write((PBMessage.GM_GangNotify)value, dest);
				break;
			case 326:
				Write((PBMessage.GM_GangOre)value, dest);
				break;
			case 327:
				Write((PBMessage.GM_GangOreDepot)value, dest);
				break;
			case 328:
				Write((PBMessage.GM_GangPresent)value, dest);
				break;
			case 329:
				Write((PBMessage.GM_GangPresentRank)value, dest);
				break;
			case 330:
				Write((PBMessage.GM_GangQuickJoin)value, dest);
				break;
			case 331:
				Write((PBMessage.GM_GangRank)value, dest);
				break;
			case 332:
				Write((PBMessage.GM_GangRankInfo)value, dest);
				break;
			case 333:
				Write((PBMessage.GM_GangRole)value, dest);
				break;
			case 334:
				Write((PBMessage.GM_GangRoleOperate)value, dest);
				break;
			case 335:
				Write((PBMessage.GM_GangShop)value, dest);
				break;
			case 336:
				Write((PBMessage.GM_GangSkill)value, dest);
				break;
			case 337:
				Write((PBMessage.GM_GemmeCompose_Request)value, dest);
				break;
			case 338:
				Write((PBMessage.GM_GemmeCompose_Return)value, dest);
				break;
			case 339:
				Write((PBMessage.GM_GemmeDemount_Request)value, dest);
				break;
			case 340:
				Write((PBMessage.GM_GemmeDemount_Return)value, dest);
				break;
			case 341:
				Write((PBMessage.GM_GemmeEquipInfo)value, dest);
				break;
			case 342:
				Write((PBMessage.GM_GemmeEquipItem)value, dest);
				break;
			case 343:
				Write((PBMessage.GM_GemmeInsert_Request)value, dest);
				break;
			case 344:
				Write((PBMessage.GM_GemmeInsert_Return)value, dest);
				break;
			case 345:
				Write((PBMessage.GM_GemmeItem)value, dest);
				break;
			case 346:
				// GM_GeneralResult at 346 has a single key. Other result types, such as GM_Result
				// at 627, must use their own keys, because this cast accepts only objects that are
				// GM_GeneralResult. A generic-sounding name gives no wider reach in the switch.
				Write((PBMessage.GM_GeneralResult)value, dest);
				break;
			case 347:
				Write((PBMessage.GM_GetAudio)value, dest);
				break;
			case 348:
				Write((PBMessage.GM_GetBossFightInfoRequest)value, dest);
				break;
			case 349:
				Write((PBMessage.GM_GetChatInfo)value, dest);
				break;
			case 350:
				Write((PBMessage.GM_GetInviteRewardRequest)value, dest);
				break;
			case 351:
				Write((PBMessage.GM_GetInviteRewardReturn)value, dest);
				break;
			case 352:
				Write((PBMessage.GM_GetMoreResult)value, dest);
				break;
			case 353:
				Write((PBMessage.GM_GetOnlineResult)value, dest);
				break;
			case 354:
				Write((PBMessage.GM_GetPlayerID)value, dest);
				break;
			case 355:
				Write((PBMessage.GM_GetPrize)value, dest);
				break;
			case 356:
				Write((PBMessage.GM_GetReward_Result)value, dest);
				break;
			case 357:
				Write((PBMessage.GM_GetThings)value, dest);
				break;
			case 358:
				Write((PBMessage.GM_GetWeaponResult)value, dest);
				break;
			case 359:
				// No case catches exceptions. Whatever the cast or the chosen Write throws leaves
				// this method at once and reaches the caller. Any output that Write put into dest
				// before throwing stays there, because this method does not rewind or clear the
				// writer.
				Write((PBMessage.GM_GiftBag)value, dest);
				break;
			case 360:
				Write((PBMessage.GM_GiftBagInfo)value, dest);
				break;
			case 361:
				Write((PBMessage.GM_GiftBagObj)value, dest);
				break;
			case 362:
				Write((PBMessage.GM_GmidRequest)value, dest);
				break;
			case 363:
				Write((PBMessage.GM_GoldDrop)value, dest);
				break;
			case 364:
				Write((PBMessage.GM_GooglePlay_Verify_Order)value, dest);
				break;
			case 365:
				Write((PBMessage.GM_GooglePlay_Verify_Order_Return)value, dest);
				break;
			case 366:
				Write((PBMessage.GM_GotoNextFloor)value, dest);
				break;
			case 367:
				Write((PBMessage.GM_GotoNextScene)value, dest);
				break;
			case 368:
				Write((PBMessage.GM_GroupScoreChange)value, dest);
				break;
			case 369:
				Write((PBMessage.GM_Guide)value, dest);
				break;
			case 370:
				Write((PBMessage.GM_Guides)value, dest);
				break;
			case 371:
				Write((PBMessage.GM_HardLevelInfo)value, dest);
				break;
			case 372:
				Write((PBMessage.GM_HardLevelInfoReturn)value, dest);
				break;
			case 373:
				Write((PBMessage.GM_HeroDataReturn)value, dest);
				break;
			case 374:
				Write((PBMessage.GM_HeroGera)value, dest);
				break;
			case 375:
				Write((PBMessage.GM_HeroObject)value, dest);
				break;
			case 376:
				Write((PBMessage.GM_HideFashion)value, dest);
				break;
			case 377:
				Write((PBMessage.GM_HideFashionReturn)value, dest);
				break;
			case 378:
				Write((PBMessage.GM_Hole)value, dest);
				break;
			case 379:
				Write((PBMessage.GM_HoleReturn)value, dest);
				break;
			case 380:
				Write((PBMessage.GM_HonorShopBuy_Request)value, dest);
				break;
			case 381:
				Write((PBMessage.GM_HonorShopBuy_Return)value, dest);
				break;
			case 382:
				Write((PBMessage.GM_HonorShopInfo_Return)value, dest);
				break;
			case 383:
				Write((PBMessage.GM_HonorShopObjInfo)value, dest);
				break;
			case 384:
				Write((PBMessage.GM_HonorShopRe_Return)value, dest);
				break;
			case 385:
				Write((PBMessage.GM_HotKey)value, dest);
				break;
			case 386:
				Write((PBMessage.GM_HotKeyList)value, dest);
				break;
			case 387:
				Write((PBMessage.GM_HouseInfo)value, dest);
				break;
			case 388:
				Write((PBMessage.GM_InspireInfo)value, dest);
				break;
			case 389:
				Write((PBMessage.GM_InstanceReward)value, dest);
				break;
			case 390:
				Write((PBMessage.GM_InstensifyAttribute_All)value, dest);
				break;
			case 391:
				Write((PBMessage.GM_InstensifyAttribute_PerValue)value, dest);
				break;
			case 392:
				Write((PBMessage.GM_IntensifyAttribute_CDToZero_Request)value, dest);
				break;
			case 393:
				Write((PBMessage.GM_IntensifyAttribute_CDToZero_Result)value, dest);
				break;
			case 394:
				Write((PBMessage.GM_IntensifyAttribute_Request)value, dest);
				break;
			case 395:
				Write((PBMessage.GM_IntensifyAttribute_Result)value, dest);
				break;
			case 396:
				Write((PBMessage.GM_IntensifyAttribute_UpFinish_Notify)value, dest);
				break;
			case 397:
				Write((PBMessage.GM_IntoCampWarReturn_GM)value, dest);
				break;
			case 398:
				Write((PBMessage.GM_InvidePlayerJoin)value, dest);
				break;
			case 399:
				Write((PBMessage.GM_InviteData)value, dest);
				break;
			case 400:
				Write((PBMessage.GM_InviteFriendInform)value, dest);
				break;
			case 401:
				Write((PBMessage.GM_InviteFriendListReturn)value, dest);
				break;
			case 402:
				Write((PBMessage.GM_InviteNpcCostReturn)value, dest);
				break;
			case 403:
				Write((PBMessage.GM_InviteNPCReturn)value, dest);
				break;
			case 404:
				Write((PBMessage.GM_InviteReward)value, dest);
				break;
			case 405:
				Write((PBMessage.GM_InviteRewardCollect)value, dest);
				break;
			case 406:
				Write((PBMessage.GM_JJDetail)value, dest);
				break;
			case 407:
				Write((PBMessage.GM_JoinQunpi_Return)value, dest);
				break;
			case 408:
				Write((PBMessage.GM_JoinQunpiUI_Return)value, dest);
				break;
			case 409:
				Write((PBMessage.GM_JoinRoom)value, dest);
				break;
			case 410:
				Write((PBMessage.GM_JoinTeam)value, dest);
				break;
			case 411:
				// GM_KickOutPlayer at 411 and GM_Notify_KickOut at 487 are distinct types 76 keys
				// apart. An object of one type sent with the other's key fails the cast. Which of
				// the two is written depends entirely on the key the caller supplies.
				Write((PBMessage.GM_KickOutPlayer)value, dest);
				break;
			case 412:
				Write((PBMessage.GM_KillThousandPeople)value, dest);
				break;
			case 413:
				Write((PBMessage.GM_KoreaAccountInfo)value, dest);
				break;
			case 414:
				Write((PBMessage.GM_KoreaFriendRequest)value, dest);
				break;
			case 415:
				Write((PBMessage.GM_LadderClearCDTimeReturn)value, dest);
				break;
			case 416:
				Write((PBMessage.GM_LadderRankReward_Collect)value, dest);
				break;
			case 417:
				Write((PBMessage.GM_LadderSorceBuy_Request)value, dest);
				break;
			case 418:
				Write((PBMessage.GM_LadderSorceBuy_Return)value, dest);
				break;
			case 419:
				Write((PBMessage.GM_LadderSorceRewardInfo)value, dest);
				break;
			case 420:
				Write((PBMessage.GM_LadderSorceRewardInfo_Return)value, dest);
				break;
			case 421:
				Write((PBMessage.GM_LadderStatue)value, dest);
				break;
			case 422:
				Write((PBMessage.GM_LeaveBattle)value, dest);
				break;
			case 423:
				Write((PBMessage.GM_LifeTreeInfo_Return)value, dest);
				break;
			case 424:
				Write((PBMessage.GM_LifeTreeRewardInfo)value, dest);
				break;
			case 425:
				Write((PBMessage.GM_LifeTreeWatering_Return)value, dest);
				break;
			case 426:
				Write((PBMessage.GM_LimitSuc)value, dest);
				break;
			case 427:
				Write((PBMessage.GM_LockBless)value, dest);
				break;
			case 428:
				Write((PBMessage.GM_LockBlessReturn)value, dest);
				break;
			case 429:
				Write((PBMessage.GM_LoginFBServer)value, dest);
				break;
			case 430:
				Write((PBMessage.GM_LoginFBServerResult)value, dest);
				break;
			case 431:
				Write((PBMessage.GM_LoginQueen_Info)value, dest);
				break;
			case 432:
				Write((PBMessage.GM_LoginSceneReturn)value, dest);
				break;
			case 433:
				Write((PBMessage.GM_LoverObject)value, dest);
				break;
			case 434:
				Write((PBMessage.GM_LoverRelive_Request)value, dest);
				break;
			case 435:
				Write((PBMessage.GM_LoverRelive_Return)value, dest);
				break;
			case 436:
				Write((PBMessage.GM_LoverResult)value, dest);
				break;
			case 437:
				Write((PBMessage.GM_LoverResultPack)value, dest);
				break;
			case 438:
				Write((PBMessage.GM_MagicTowerInfo)value, dest);
				break;
			case 439:
				// GM_Mail at 439 and GM_MailItem at 440 are distinct from the DB_ mail types at
				// keys 5 to 11, such as DB_MailData at 8. A mail object is written under the key
				// that matches its own type. Each case names a single type, so the DB_ and GM_
				// families never share a case.
				Write((PBMessage.GM_Mail)value, dest);
				break;
			case 440:
				Write((PBMessage.GM_MailItem)value, dest);
				break;
			case 441:
				Write((PBMessage.GM_MailOperate)value, dest);
				break;
			case 442:
				Write((PBMessage.GM_MasterChange)value, dest);
				break;
			case 443:
				Write((PBMessage.GM_Mine)value, dest);
				break;
			case 444:
				Write((PBMessage.GM_MineDisapear)value, dest);
				break;
			case 445:
				Write((PBMessage.GM_ModuleFightValue)value, dest);
				break;
			case 446:
				Write((PBMessage.GM_ModuleFightValueResult)value, dest);
				break;
			case 447:
				Write((PBMessage.GM_MpChangeNotify)value, dest);
				break;
			case 448:
				Write((PBMessage.GM_MultiUseReturn)value, dest);
				break;
			case 449:
				Write((PBMessage.GM_MyGang)value, dest);
				break;
			case 450:
				Write((PBMessage.GM_MysteryShopBuy_Request)value, dest);
				break;
			case 451:
				Write((PBMessage.GM_MysteryShopBuy_Return)value, dest);
				break;
			case 452:
				Write((PBMessage.GM_MysteryShopInfo_Return)value, dest);
				break;
			case 453:
				Write((PBMessage.GM_MysteryShopObjInfo)value, dest);
				break;
			case 454:
				Write((PBMessage.GM_MysteryShopRe_Return)value, dest);
				break;
			case 455:
				Write((PBMessage.GM_NetRoleAction)value, dest);
				break;
			case 456:
				Write((PBMessage.GM_NewGangStoreBuy_Request)value, dest);
				break;
			case 457:
				Write((PBMessage.GM_NewGangStoreBuy_Return)value, dest);
				break;
			case 458:
				Write((PBMessage.GM_NewGangStoreInfo_Return)value, dest);
				break;
			case 459:
				Write((PBMessage.GM_NewGangStoreObjInfo)value, dest);
				break;
			case 460:
				Write((PBMessage.GM_NewGangStoreRe_Return)value, dest);
				break;
			case 461:
				Write((PBMessage.GM_NewMessage)value, dest);
				break;
			case 462:
				Write((PBMessage.GM_NewPetAdvance)value, dest);
				break;
			case 463:
				Write((PBMessage.GM_NewPetAdvanceReturn)value, dest);
				break;
			case 464:
				Write((PBMessage.GM_NewPetCompose)value, dest);
				break;
			case 465:
				Write((PBMessage.GM_NewPetComposeReturn)value, dest);
				break;
			case 466:
				Write((PBMessage.GM_NewPetFight)value, dest);
				break;
			case 467:
				Write((PBMessage.GM_NewPetFightReturn)value, dest);
				break;
			case 468:
				// The GM_NewPet entries take keys 462 through 476, fifteen keys. The GM_Pet
				// entries beginning with GM_PetChange occupy 532 through 547. These are separate
				// types in separate ranges, so a pet object must use the key for its exact type.
				Write((PBMessage.GM_NewPetInfo)value, dest);
				break;
			case 469:
				Write((PBMessage.GM_NewPetInfoChange)value, dest);
				break;
			case 470:
				Write((PBMessage.GM_NewPetInfoList)value, dest);
				break;
			case 471:
				Write((PBMessage.GM_NewPetPetInfoRequest)value, dest);
				break;
			case 472:
				Write((PBMessage.GM_NewPetPetInfoReturn)value, dest);
				break;
			case 473:
				Write((PBMessage.GM_NewPetRename)value, dest);
				break;
			case 474:
				Write((PBMessage.GM_NewPetRenameReturn)value, dest);
				break;
			case 475:
				Write((PBMessage.GM_NewPetUpLevel)value, dest);
				break;
			case 476:
				Write((PBMessage.GM_NewPetUpLevelReturn)value, dest);
				break;
			case 477:
				Write((PBMessage.GM_NewPlaySceneInfo)value, dest);
				break;
			case 478:
				Write((PBMessage.GM_NewSkill)value, dest);
				break;
			case 479:
				Write((PBMessage.GM_NewSkillHole)value, dest);
				break;
			case 480:
				Write((PBMessage.GM_NewSkillHoleList)value, dest);
				break;
			case 481:
				Write((PBMessage.GM_NewSkillNotify)value, dest);
				break;
			case 482:
				Write((PBMessage.GM_NewSkillUpgrade_Request)value, dest);
				break;
			case 483:
				Write((PBMessage.GM_NewSkillUpgrade_Return)value, dest);
				break;
			case 484:
				Write((PBMessage.GM_NextObject)value, dest);
				break;
			case 485:
				Write((PBMessage.GM_NofifyViewState)value, dest);
				break;
			case 486:
				Write((PBMessage.GM_Notify_FBNotired)value, dest);
				break;
			case 487:
				Write((PBMessage.GM_Notify_KickOut)value, dest);
				break;
			case 488:
				Write((PBMessage.GM_Notify3v3ChangeTeam)value, dest);
				break;
			case 489:
				Write((PBMessage.GM_NotifyBattleEndTime)value, dest);
				break;
			case 490:
				Write((PBMessage.GM_NotifyBetterEquip)value, dest);
				break;
			case 491:
				Write((PBMessage.GM_NotifyBossReliveCost)value, dest);
				break;
			case 492:
				Write((PBMessage.GM_NotifyBuff_Add)value, dest);
				break;
			case 493:
				Write((PBMessage.GM_NotifyBuff_Remove)value, dest);
				break;
			case 494:
				Write((PBMessage.GM_NotifyCardSwitch)value, dest);
				break;
			case 495:
				Write((PBMessage.GM_NotifyClinetUseItem)value, dest);
				break;
			case 496:
				Write((PBMessage.GM_NotifyDayReward)value, dest);
				break;
			case 497:
				Write((PBMessage.GM_NotifyDie)value, dest);
				break;
			case 498:
				Write((PBMessage.GM_NotifyHasGiftBag)value, dest);
				break;
			case 499:
				Write((PBMessage.GM_NotifyHPMPChange)value, dest);
				break;
			// Key 500 marks the 501st case. From here to the end, 397 keys remain, 500 through
			// 896. The switch treats a high key exactly like a low one. There is no range test
			// beyond matching a case label, so 500 is valid only because this case exists.
			case 500:
				Write((PBMessage.GM_NotifyIllegalMsg)value, dest);
				break;
			case 501:
				Write((PBMessage.GM_NotifyInstancReward)value, dest);
				break;
			case 502:
				Write((PBMessage.GM_NotifyPlayerJoin)value, dest);
				break;
			case 503:
				Write((PBMessage.GM_NotifyQuit)value, dest);
				break;
			case 504:
				Write((PBMessage.GM_NotifyRelive)value, dest);
				break;
			case 505:
				Write((PBMessage.GM_NotifyReliveCost)value, dest);
				break;
			case 506:
				Write((PBMessage.GM_NotifyReliveFee)value, dest);
				break;
			case 507:
				Write((PBMessage.GM_NotifyRoleReady)value, dest);
				break;
			case 508:
				Write((PBMessage.GM_NotifyWaveInfo)value, dest);
				break;
			case 509:
				// The GM_NpcShop entries fill keys 509 through 519, eleven keys. The last four,
				// 516 to 519, drop the underscore after NpcShop in their names. Each keeps its own
				// spelling in the cast, and each is reached only by its own number.
				Write((PBMessage.GM_NpcShop_BuyObjectPack)value, dest);
				break;
			case 510:
				Write((PBMessage.GM_NpcShop_QuickSell_Result)value, dest);
				break;
			case 511:
				Write((PBMessage.GM_NpcShop_QuickSellObject)value, dest);
				break;
			case 512:
				Write((PBMessage.GM_NpcShop_QuickSellPack)value, dest);
				break;
			case 513:
				Write((PBMessage.GM_NpcShop_SellListAllPack)value, dest);
				break;
			case 514:
				Write((PBMessage.GM_NpcShop_SellListPack)value, dest);
				break;
			case 515:
				Write((PBMessage.GM_NpcShop_SellObjectPack)value, dest);
				break;
			case 516:
				Write((PBMessage.GM_NpcShopObjectList)value, dest);
				break;
			case 517:
				Write((PBMessage.GM_NpcShopObjectListPack)value, dest);
				break;
			case 518:
				Write((PBMessage.GM_NpcShopOLRequest)value, dest);
				break;
			case 519:
				Write((PBMessage.GM_NpcShopReturn)value, dest);
				break;
			case 520:
				Write((PBMessage.GM_nTowerAllReward)value, dest);
				break;
			case 521:
				Write((PBMessage.GM_nTowerReward)value, dest);
				break;
			case 522:
				Write((PBMessage.GM_ObjDrop)value, dest);
				break;
			case 523:
				// GM_Object at 523 and GMObject at 845 differ only by an underscore, yet they are
				// separate identifiers and separate cases. An object that is a GM_Object but not a
				// GMObject, sent with key 845, fails the cast instead of being written.
				Write((PBMessage.GM_Object)value, dest);
				break;
			case 524:
				Write((PBMessage.GM_OnlineData)value, dest);
				break;
			case 525:
				Write((PBMessage.GM_OtherActivity)value, dest);
				break;
			case 526:
				Write((PBMessage.GM_OtherActivityClass)value, dest);
				break;
			case 527:
				Write((PBMessage.GM_OtherActivityPack)value, dest);
				break;
			case 528:
				Write((PBMessage.GM_OtherPlayerResult)value, dest);
				break;
			case 529:
				Write((PBMessage.GM_PackageGridNotify)value, dest);
				break;
			case 530:
				Write((PBMessage.GM_PauseGameRequest)value, dest);
				break;
			case 531:
				Write((PBMessage.GM_PauseGameResult)value, dest);
				break;
			case 532:
				Write((PBMessage.GM_PetChange)value, dest);
				break;
			case 533:
				Write((PBMessage.GM_PetComFeed_Request)value, dest);
				break;
			case 534:
				Write((PBMessage.GM_PetComFeed_Return)value, dest);
				break;
			case 535:
				Write((PBMessage.GM_PetComNeedFeed_Request)value, dest);
				break;
			case 536:
				Write((PBMessage.GM_PetComNeedFeed_Return)value, dest);
				break;
			case 537:
				Write((PBMessage.GM_PetComNeedFeedInfo)value, dest);
				break;
			case 538:
				Write((PBMessage.GM_PetDebris)value, dest);
				break;
			case 539:
				Write((PBMessage.GM_PetEatDebris_Request)value, dest);
				break;
			case 540:
				Write((PBMessage.GM_PetEatDebris_Return)value, dest);
				break;
			case 541:
				Write((PBMessage.GM_PetFeed_Request)value, dest);
				break;
			case 542:
				Write((PBMessage.GM_PetFeed_Return)value, dest);
				break;
			case 543:
				Write((PBMessage.GM_PetFeedInfoRequest)value, dest);
				break;
			case 544:
				Write((PBMessage.GM_PetFeedInfoReturn)value, dest);
				break;
			case 545:
				Write((PBMessage.GM_PetInfoTran)value, dest);
				break;
			case 546:
				Write((PBMessage.GM_PetUpdateFeedLv_Request)value, dest);
				break;
			case 547:
				Write((PBMessage.GM_PetUpdateFeedLv_Retrun)value, dest);
				break;
			case 548:
				Write((PBMessage.GM_PickAllBlessReturn)value, dest);
				break;
			case 549:
				Write((PBMessage.GM_PickBless)value, dest);
				break;
			case 550:
				Write((PBMessage.GM_PickBlessReturn)value, dest);
				break;
			case 551:
				Write((PBMessage.GM_PickUp)value, dest);
				break;
			case 552:
				Write((PBMessage.GM_PlayerBuffPack)value, dest);
				break;
			case 553:
				// A list type has its own key, distinct from its element type: GM_PlayerDataList
				// is 554 and GM_PlayerData is 553. The switch sees only the value it is handed.
				// When that value is the list, key 554 must be used, and the elements are left to
				// the list's Write.
				Write((PBMessage.GM_PlayerData)value, dest);
				break;
			case 554:
				Write((PBMessage.GM_PlayerDataList)value, dest);
				break;
			case 555:
				Write((PBMessage.GM_PlayerFriendPack)value, dest);
				break;
			case 556:
				Write((PBMessage.GM_PlayerIntoCampWar_GM)value, dest);
				break;
			case 557:
				Write((PBMessage.GM_PlayerMailPack)value, dest);
				break;
			case 558:
				Write((PBMessage.GM_Position2D)value, dest);
				break;
			case 559:
				Write((PBMessage.GM_PositionInfo)value, dest);
				break;
			case 560:
				Write((PBMessage.GM_PostExtendResult)value, dest);
				break;
			case 561:
				Write((PBMessage.GM_PostResult)value, dest);
				break;
			case 562:
				Write((PBMessage.GM_PresentResult)value, dest);
				break;
			case 563:
				Write((PBMessage.GM_Product)value, dest);
				break;
			case 564:
				Write((PBMessage.GM_ProductList)value, dest);
				break;
			case 565:
				Write((PBMessage.GM_ProductList_Request)value, dest);
				break;
			case 566:
				Write((PBMessage.GM_ProfessionChange)value, dest);
				break;
			case 567:
				Write((PBMessage.GM_ProfessionChangeReturn)value, dest);
				break;
			case 568:
				Write((PBMessage.GM_PVEDataTran)value, dest);
				break;
			case 569:
				Write((PBMessage.GM_PVPDataTran)value, dest);
				break;
			case 570:
				Write((PBMessage.GM_PvpRank)value, dest);
				break;
			case 571:
				Write((PBMessage.GM_PvpRankInfo)value, dest);
				break;
			case 572:
				Write((PBMessage.GM_QueryExDressable)value, dest);
				break;
			case 573:
				Write((PBMessage.GM_QueryOtherPlayer)value, dest);
				break;
			case 574:
				Write((PBMessage.GM_QuickBuy_Item)value, dest);
				break;
			case 575:
				Write((PBMessage.GM_QuickBuy_Price_Return)value, dest);
				break;
			case 576:
				Write((PBMessage.GM_QuickBuy_Request)value, dest);
				break;
			case 577:
				Write((PBMessage.GM_QuickBuy_Return)value, dest);
				break;
			case 578:
				Write((PBMessage.GM_QunPiBattleReport)value, dest);
				break;
			case 579:
				Write((PBMessage.GM_QunPiRelive)value, dest);
				break;
			case 580:
				Write((PBMessage.GM_QunpiResult)value, dest);
				break;
			case 581:
				Write((PBMessage.GM_QunPiSingleBattleReport)value, dest);
				break;
			case 582:
				Write((PBMessage.GM_QunpiSingleResult)value, dest);
				break;
			case 583:
				Write((PBMessage.GM_RankInfo)value, dest);
				break;
			case 584:
				Write((PBMessage.GM_RankInfoSingle)value, dest);
				break;
			case 585:
				Write((PBMessage.GM_RankListReturn)value, dest);
				break;
			case 586:
				Write((PBMessage.GM_ReadAudio)value, dest);
				break;
			case 587:
				Write((PBMessage.GM_RealUse)value, dest);
				break;
			case 588:
				Write((PBMessage.GM_RecordAccountInfo)value, dest);
				break;
			case 589:
				Write((PBMessage.GM_Recover_DeleteRole_Notify)value, dest);
				break;
			case 590:
				Write((PBMessage.GM_Recover_DeleteRole_Request)value, dest);
				break;
			case 591:
				Write((PBMessage.GM_Recover_DeleteRole_Return)value, dest);
				break;
			case 592:
				Write((PBMessage.GM_RefinMaxReturn)value, dest);
				break;
			case 593:
				Write((PBMessage.GM_RefinTrueMaxRequest)value, dest);
				break;
			case 594:
				Write((PBMessage.GM_RefinTrueRequest)value, dest);
				break;
			case 595:
				Write((PBMessage.GM_RefinTrueReturn)value, dest);
				break;
			case 596:
				Write((PBMessage.GM_RefuseJoinReturn)value, dest);
				break;
			case 597:
				Write((PBMessage.GM_RefuseJoinTeam)value, dest);
				break;
			case 598:
				Write((PBMessage.GM_refuseRequest)value, dest);
				break;
			case 599:
				Write((PBMessage.GM_RelicsReturn)value, dest);
				break;
			case 600:
				Write((PBMessage.GM_RelicsReward)value, dest);
				break;
			case 601:
				Write((PBMessage.GM_RelicsRewardData)value, dest);
				break;
			case 602:
				Write((PBMessage.GM_ReliveReturn)value, dest);
				break;
			case 603:
				Write((PBMessage.GM_RemoveMessage)value, dest);
				break;
			case 604:
				// GM_Request at 604 is one specific type, not a catch-all for the many types whose
				// names end in _Request. A GM_RobGoods_Request, for example, is written only
				// through key 661. Sending it with 604 fails the GM_Request cast unless it is also
				// a GM_Request.
				Write((PBMessage.GM_Request)value, dest);
				break;
			case 605:
				Write((PBMessage.GM_Request3v3Rank)value, dest);
				break;
			case 606:
				Write((PBMessage.GM_RequestFBUnlock)value, dest);
				break;
			case 607:
				Write((PBMessage.GM_RequestFullInfo)value, dest);
				break;
			case 608:
				Write((PBMessage.GM_RequestGetReward)value, dest);
				break;
			case 609:
				Write((PBMessage.GM_RequestList)value, dest);
				break;
			case 610:
				Write((PBMessage.GM_RequestLover_Buy)value, dest);
				break;
			case 611:
				Write((PBMessage.GM_RequestMining)value, dest);
				break;
			case 612:
				Write((PBMessage.GM_RequestModuleFightValue)value, dest);
				break;
			case 613:
				Write((PBMessage.GM_RequestPVP)value, dest);
				break;
			case 614:
				Write((PBMessage.GM_RequestRank)value, dest);
				break;
			case 615:
				Write((PBMessage.GM_RequestResetPos)value, dest);
				break;
			case 616:
				Write((PBMessage.GM_RequestStart3V3)value, dest);
				break;
			case 617:
				Write((PBMessage.GM_RequestStartSwitchCard)value, dest);
				break;
			case 618:
				Write((PBMessage.GM_RequestSwitchCard)value, dest);
				break;
			case 619:
				Write((PBMessage.GM_requestTowerChallenge)value, dest);
				break;
			case 620:
				Write((PBMessage.GM_requestTowerinfo)value, dest);
				break;
			case 621:
				Write((PBMessage.GM_RequestTrade)value, dest);
				break;
			case 622:
				Write((PBMessage.GM_RequestTradeReturn)value, dest);
				break;
			case 623:
				Write((PBMessage.GM_RequestUseCDKey)value, dest);
				break;
			case 624:
				Write((PBMessage.GM_ResetReturn)value, dest);
				break;
			case 625:
				Write((PBMessage.GM_RestoreObject)value, dest);
				break;
			case 626:
				Write((PBMessage.GM_RestoreObjectResult)value, dest);
				break;
			case 627:
				Write((PBMessage.GM_Result)value, dest);
				break;
			case 628:
				Write((PBMessage.GM_RetryReturn)value, dest);
				break;
			case 629:
				Write((PBMessage.GM_Return3V3Info)value, dest);
				break;
			case 630:
				Write((PBMessage.GM_ReturnList)value, dest);
				break;
			case 631:
				Write((PBMessage.GM_ReturnLover_Buy)value, dest);
				break;
			case 632:
				Write((PBMessage.GM_ReturnResetPos)value, dest);
				break;
			case 633:
				Write((PBMessage.GM_ReturnSelfInfo)value, dest);
				break;
			case 634:
				Write((PBMessage.GM_ReturnStart3V3)value, dest);
				break;
			case 635:
				Write((PBMessage.GM_Reward)value, dest);
				break;
			case 636:
				Write((PBMessage.GM_RewardInfo)value, dest);
				break;
			case 637:
				Write((PBMessage.GM_RewardObj)value, dest);
				break;
			case 638:
				Write((PBMessage.GM_RewardObject)value, dest);
				break;
			case 639:
				Write((PBMessage.GM_RewardRequest)value, dest);
				break;
			case 640:
				Write((PBMessage.GM_RewardReturn)value, dest);
				break;
			case 641:
				Write((PBMessage.GM_RewardTaskAllPack)value, dest);
				break;
			case 642:
				Write((PBMessage.GM_RewardTaskObject)value, dest);
				break;
			case 643:
				Write((PBMessage.GM_RewardTaskPack)value, dest);
				break;
			case 644:
				Write((PBMessage.GM_Rise)value, dest);
				break;
			case 645:
				Write((PBMessage.GM_RiseData)value, dest);
				break;
			case 646:
				Write((PBMessage.GM_RobGoods_BuyEXV_Return)value, dest);
				break;
			case 647:
				Write((PBMessage.GM_RobGoods_BuyEXVInfo_Return)value, dest);
				break;
			case 648:
				// The GM_RobGoods_ entries span keys 646 through 661, sixteen keys.
				// GM_RobGoodsPiece_Request follows at 662 without the underscore after RobGoods.
				// It is a separate identifier with its own key, so its cast must keep that exact
				// spelling.
				Write((PBMessage.GM_RobGoods_Com_Request)value, dest);
				break;
			case 649:
				Write((PBMessage.GM_RobGoods_Com_Return)value, dest);
				break;
			case 650:
				Write((PBMessage.GM_RobGoods_EntryGoodsUI_Return)value, dest);
				break;
			case 651:
				Write((PBMessage.GM_RobGoods_EXV)value, dest);
				break;
			case 652:
				Write((PBMessage.GM_RobGoods_ExvInfo_Return)value, dest);
				break;
			case 653:
				Write((PBMessage.GM_RobGoods_FlopPosReward)value, dest);
				break;
			case 654:
				Write((PBMessage.GM_RobGoods_GoodsInfo)value, dest);
				break;
			case 655:
				Write((PBMessage.GM_RobGoods_GoodsInfo_Return)value, dest);
				break;
			case 656:
				Write((PBMessage.GM_RobGoods_OpenFlop_Request)value, dest);
				break;
			case 657:
				Write((PBMessage.GM_RobGoods_OpenFlop_Return)value, dest);
				break;
			case 658:
				Write((PBMessage.GM_RobGoods_PlayerInfo)value, dest);
				break;
			case 659:
				Write((PBMessage.GM_RobGoods_QuickRob_Request)value, dest);
				break;
			case 660:
				Write((PBMessage.GM_RobGoods_QuickRob_Return)value, dest);
				break;
			case 661:
				Write((PBMessage.GM_RobGoods_Request)value, dest);
				break;
			case 662:
				Write((PBMessage.GM_RobGoodsPiece_Request)value, dest);
				break;
			case 663:
				Write((PBMessage.GM_RoleDelete_Request)value, dest);
				break;
			case 664:
				Write((PBMessage.GM_RoleDelete_Return)value, dest);
				break;
			case 665:
				Write((PBMessage.GM_RoleEntryInfo)value, dest);
				break;
			case 666:
				Write((PBMessage.GM_RoleGangChange)value, dest);
				break;
			case 667:
				Write((PBMessage.GM_RoleIdRequest)value, dest);
				break;
			case 668:
				Write((PBMessage.GM_RoleInfomation)value, dest);
				break;
			case 669:
				Write((PBMessage.GM_RoleInfoTran)value, dest);
				break;
			case 670:
				Write((PBMessage.GM_RoleKill_GM)value, dest);
				break;
			case 671:
				Write((PBMessage.GM_RoleLeave)value, dest);
				break;
			case 672:
				Write((PBMessage.GM_RoleNameChange)value, dest);
				break;
			case 673:
				Write((PBMessage.GM_RoleShowChange)value, dest);
				break;
			case 674:
				Write((PBMessage.GM_RoleSuitItem)value, dest);
				break;
			case 675:
				Write((PBMessage.GM_RoleTitleChange)value, dest);
				break;
			case 676:
				Write((PBMessage.GM_RoleTopFightDataChange)value, dest);
				break;
			case 677:
				Write((PBMessage.GM_Runes)value, dest);
				break;
			case 678:
				Write((PBMessage.GM_RunicCooling)value, dest);
				break;
			case 679:
				Write((PBMessage.GM_RunicDrawBox)value, dest);
				break;
			case 680:
				Write((PBMessage.GM_RunicDrawBoxOperate)value, dest);
				break;
			case 681:
				Write((PBMessage.GM_RunicEquip)value, dest);
				break;
			case 682:
				Write((PBMessage.GM_RunicGrid)value, dest);
				break;
			case 683:
				Write((PBMessage.GM_RunicPack)value, dest);
				break;
			case 684:
				Write((PBMessage.GM_RunicStatue)value, dest);
				break;
			case 685:
				Write((PBMessage.GM_ScoreChange)value, dest);
				break;
			case 686:
				Write((PBMessage.GM_SecondDurabilityReturn)value, dest);
				break;
			case 687:
				Write((PBMessage.GM_SendAudio)value, dest);
				break;
			case 688:
				// GM_ServerTime_t at 688 and GM_ServerTimeReturn at 689 are distinct types. The
				// trailing _t is part of the first name and must be kept in the cast. GM_CheckTime
				// at 163 and GM_ClientTimeReturn at 166 are further separate cases with their own
				// keys.
				Write((PBMessage.GM_ServerTime_t)value, dest);
				break;
			case 689:
				Write((PBMessage.GM_ServerTimeReturn)value, dest);
				break;
			case 690:
				Write((PBMessage.GM_SetAttack)value, dest);
				break;
			case 691:
				Write((PBMessage.GM_SetConsumableHotkey)value, dest);
				break;
			case 692:
				Write((PBMessage.GM_SetConsumableHotkeyReturn)value, dest);
				break;
			case 693:
				Write((PBMessage.GM_SetJewel)value, dest);
				break;
			case 694:
				Write((PBMessage.GM_SetSystem)value, dest);
				break;
			case 695:
				Write((PBMessage.GM_Shop)value, dest);
				break;
			case 696:
				Write((PBMessage.GM_ShopKindInfo)value, dest);
				break;
			case 697:
				Write((PBMessage.GM_ShopKindReturn)value, dest);
				break;
			case 698:
				Write((PBMessage.GM_ShopScoreRecord)value, dest);
				break;
			case 699:
				Write((PBMessage.GM_ShopScoreRecords)value, dest);
				break;
			case 700:
				Write((PBMessage.GM_ShopScoreRecordType)value, dest);
				break;
			case 701:
				Write((PBMessage.GM_SignDataReturn)value, dest);
				break;
			case 702:
				Write((PBMessage.GM_SignObject)value, dest);
				break;
			case 703:
				Write((PBMessage.GM_SignResult)value, dest);
				break;
			case 704:
				Write((PBMessage.GM_Simple)value, dest);
				break;
			case 705:
				Write((PBMessage.GM_SingleBuy)value, dest);
				break;
			case 706:
				Write((PBMessage.GM_SingleList)value, dest);
				break;
			case 707:
				Write((PBMessage.GM_SinglePlayer)value, dest);
				break;
			case 708:
				Write((PBMessage.GM_SinglePlayerInfo)value, dest);
				break;
			case 709:
				Write((PBMessage.GM_SingleResult)value, dest);
				break;
			case 710:
				Write((PBMessage.GM_SingleReturn)value, dest);
				break;
			case 711:
				Write((PBMessage.GM_Singles)value, dest);
				break;
			case 712:
				Write((PBMessage.GM_SingleTeam)value, dest);
				break;
			case 713:
				Write((PBMessage.GM_Skill)value, dest);
				break;
			case 714:
				Write((PBMessage.GM_SkillList)value, dest);
				break;
			case 715:
				Write((PBMessage.GM_SkillResetResult)value, dest);
				break;
			case 716:
				Write((PBMessage.GM_SkillUpgrade)value, dest);
				break;
			case 717:
				Write((PBMessage.GM_SkillUpgradeResult)value, dest);
				break;
			case 718:
				Write((PBMessage.GM_SmithySagecraftReturn)value, dest);
				break;
			case 719:
				Write((PBMessage.GM_SpeedUp_Request)value, dest);
				break;
			case 720:
				Write((PBMessage.GM_SpeedUp_Return)value, dest);
				break;
			case 721:
				Write((PBMessage.GM_StarReward)value, dest);
				break;
			case 722:
				Write((PBMessage.GM_StarRewardInfo)value, dest);
				break;
			case 723:
				Write((PBMessage.GM_StarState)value, dest);
				break;
			case 724:
				Write((PBMessage.GM_StartCount)value, dest);
				break;
			case 725:
				Write((PBMessage.GM_StartMatch)value, dest);
				break;
			case 726:
				Write((PBMessage.GM_StripObject)value, dest);
				break;
			case 727:
				Write((PBMessage.GM_StripObjectResult)value, dest);
				break;
			case 728:
				Write((PBMessage.GM_SuccessInfo)value, dest);
				break;
			case 729:
				Write((PBMessage.GM_SuccessInfoPack)value, dest);
				break;
			case 730:
				Write((PBMessage.GM_SweepFBDrop)value, dest);
				break;
			case 731:
				Write((PBMessage.GM_SweepFBRequest)value, dest);
				break;
			case 732:
				Write((PBMessage.GM_SweepFBReturn)value, dest);
				break;
			case 733:
				Write((PBMessage.GM_SweepObject)value, dest);
				break;
			case 734:
				Write((PBMessage.GM_SweepRelicsReturn)value, dest);
				break;
			case 735:
				Write((PBMessage.GM_SwitchCardInfo)value, dest);
				break;
			case 736:
				Write((PBMessage.GM_SwitchCardResult)value, dest);
				break;
			case 737:
				Write((PBMessage.GM_SwitchPet_Request)value, dest);
				break;
			case 738:
				Write((PBMessage.GM_SwitchPetReturn)value, dest);
				break;
			case 739:
				Write((PBMessage.GM_SyetemState)value, dest);
				break;
			case 740:
				// GM_SystemMail at 740 is another separate mail-related type, apart from GM_Mail
				// at 439 and the DB_ mail types at 5 to 11. Its cast admits only GM_SystemMail
				// objects. A system mail object must therefore arrive with 740 to be written.
				Write((PBMessage.GM_SystemMail)value, dest);
				break;
			case 741:
				Write((PBMessage.GM_TalkEvent)value, dest);
				break;
			case 742:
				Write((PBMessage.GM_Task_Finsh)value, dest);
				break;
			case 743:
				Write((PBMessage.GM_TaskGuide_Log)value, dest);
				break;
			case 744:
				Write((PBMessage.GM_TaskOperation)value, dest);
				break;
			case 745:
				Write((PBMessage.GM_TaskOperationResult)value, dest);
				break;
			case 746:
				Write((PBMessage.GM_TaskResult)value, dest);
				break;
			case 747:
				Write((PBMessage.GM_TeamInfo)value, dest);
				break;
			case 748:
				Write((PBMessage.GM_TeamList)value, dest);
				break;
			case 749:
				Write((PBMessage.GM_TeamPlayerInfo)value, dest);
				break;
			case 750:
				Write((PBMessage.GM_TeamRequest)value, dest);
				break;
			case 751:
				Write((PBMessage.GM_TeamResult)value, dest);
				break;
			case 752:
				Write((PBMessage.GM_TestAccountRequest)value, dest);
				break;
			case 753:
				Write((PBMessage.GM_TestAccountReturn)value, dest);
				break;
			case 754:
				Write((PBMessage.GM_TimeLimit)value, dest);
				break;
			case 755:
				Write((PBMessage.GM_TiredValueInfo)value, dest);
				break;
			case 756:
				Write((PBMessage.GM_TopFightInfo)value, dest);
				break;
			case 757:
				Write((PBMessage.GM_TopFightNotifyStart)value, dest);
				break;
			case 758:
				Write((PBMessage.GM_TopFightRank)value, dest);
				break;
			case 759:
				Write((PBMessage.GM_TopFightRankSingle)value, dest);
				break;
			case 760:
				Write((PBMessage.GM_TopFightResult)value, dest);
				break;
			case 761:
				Write((PBMessage.GM_TopfightReward)value, dest);
				break;
			case 762:
				Write((PBMessage.GM_TopfightRewardAll)value, dest);
				break;
			case 763:
				Write((PBMessage.GM_TotalDur)value, dest);
				break;
			case 764:
				// GM_towerinfo at 764 begins in lower case after GM_, as does GM_towerRecord at
				// 765, while GM_TowerRelive at 766 is capitalised. Each cast must keep its exact
				// casing. GM_requestTowerinfo at 620 is yet another separate type with its own
				// key.
				Write((PBMessage.GM_towerinfo)value, dest);
				break;
			case 765:
				Write((PBMessage.GM_towerRecord)value, dest);
				break;
			case 766:
				Write((PBMessage.GM_TowerRelive)value, dest);
				break;
			case 767:
				Write((PBMessage.GM_TowerResult)value, dest);
				break;
			case 768:
				Write((PBMessage.GM_TradeCommitFail)value, dest);
				break;
			case 769:
				Write((PBMessage.GM_TradeContent)value, dest);
				break;
			case 770:
				Write((PBMessage.GM_TradeItem)value, dest);
				break;
			case 771:
				Write((PBMessage.GM_TradeLockFail)value, dest);
				break;
			case 772:
				Write((PBMessage.GM_TradeMessage)value, dest);
				break;
			case 773:
				Write((PBMessage.GM_TrapPVE_Result)value, dest);
				break;
			case 774:
				Write((PBMessage.GM_TreasureBoxGetObject)value, dest);
				break;
			case 775:
				Write((PBMessage.GM_TreasureBoxGetSubObject)value, dest);
				break;
			case 776:
				Write((PBMessage.GM_TreasureBoxNewInfo)value, dest);
				break;
			case 777:
				Write((PBMessage.GM_TreasureBoxNewSubInfo)value, dest);
				break;
			case 778:
				Write((PBMessage.GM_TreasureBoxOpen)value, dest);
				break;
			case 779:
				Write((PBMessage.GM_TreasureData)value, dest);
				break;
			case 780:
				// GM_tSingleResult at 780 and GM_SingleResult at 709 are different identifiers 71
				// keys apart. An object that is only a GM_SingleResult, passed with key 780, fails
				// the cast rather than being written. The extra lower-case t must stay in the
				// name.
				Write((PBMessage.GM_tSingleResult)value, dest);
				break;
			case 781:
				Write((PBMessage.GM_UnEquipFashion)value, dest);
				break;
			case 782:
				Write((PBMessage.GM_UnEquipFashionReslut)value, dest);
				break;
			case 783:
				Write((PBMessage.GM_UnLockBless)value, dest);
				break;
			case 784:
				Write((PBMessage.GM_UnLockBlessReturn)value, dest);
				break;
			case 785:
				Write((PBMessage.GM_UnlockGrid)value, dest);
				break;
			case 786:
				Write((PBMessage.GM_UnlockGridReturn)value, dest);
				break;
			case 787:
				Write((PBMessage.GM_UnlockState)value, dest);
				break;
			case 788:
				Write((PBMessage.GM_UnlockSystem)value, dest);
				break;
			case 789:
				Write((PBMessage.GM_UnlockSystemList)value, dest);
				break;
			case 790:
				Write((PBMessage.GM_UPDATEFightVal)value, dest);
				break;
			case 791:
				Write((PBMessage.GM_UpdateGangRichies)value, dest);
				break;
			case 792:
				Write((PBMessage.GM_UseCDkeyReturn)value, dest);
				break;
			case 793:
				Write((PBMessage.GM_UseGiftBagResult)value, dest);
				break;
			case 794:
				Write((PBMessage.GM_UseNameCardReturn)value, dest);
				break;
			case 795:
				Write((PBMessage.GM_UseNameChangeCard)value, dest);
				break;
			case 796:
				Write((PBMessage.GM_UseRequest)value, dest);
				break;
			case 797:
				Write((PBMessage.GM_UseResult)value, dest);
				break;
			case 798:
				Write((PBMessage.GM_UseSealPropRequest)value, dest);
				break;
			case 799:
				Write((PBMessage.GM_UseSkill)value, dest);
				break;
			case 800:
				Write((PBMessage.GM_UseSkillReturn)value, dest);
				break;
			case 801:
				Write((PBMessage.GM_UseTimeReturn)value, dest);
				break;
			case 802:
				Write((PBMessage.GM_UseVIPVendor)value, dest);
				break;
			case 803:
				Write((PBMessage.GM_VerifyVersion)value, dest);
				break;
			case 804:
				Write((PBMessage.GM_VerifyVersionReturn)value, dest);
				break;
			case 805:
				// GM_VIP at 805 starts the GM_VIP entries, which run to 810, six keys.
				// GM_UseVIPVendor at 802 and GM_AngelVip at 79 are outside that run and are
				// separate types. Each is reached only by its own number.
				Write((PBMessage.GM_VIP)value, dest);
				break;
			case 806:
				Write((PBMessage.GM_VIPChange)value, dest);
				break;
			case 807:
				Write((PBMessage.GM_VIPObject)value, dest);
				break;
			case 808:
				Write((PBMessage.GM_VIPVendorOpen)value, dest);
				break;
			case 809:
				Write((PBMessage.GM_VIPVendorRecord)value, dest);
				break;
			case 810:
				Write((PBMessage.GM_VIPVendorResult)value, dest);
				break;
			case 811:
				Write((PBMessage.GM_WishPond_Discount)value, dest);
				break;
			case 812:
				Write((PBMessage.GM_WishPond_Return)value, dest);
				break;
			case 813:
				Write((PBMessage.GM_WishPondExtend_Request)value, dest);
				break;
			case 814:
				Write((PBMessage.GM_WishPondExtend_Return)value, dest);
				break;
			case 815:
				// The GM_WishPond and GM_WishSeed entries fill keys 811 through 823, thirteen keys
				// in all. Several are Request/Return pairs on adjacent keys, such as 813/814,
				// 815/816, 819/820 and 821/822. As elsewhere, each side of a pair is cast and
				// written on its own.
				Write((PBMessage.GM_WishPondHarvest_Request)value, dest);
				break;
			case 816:
				Write((PBMessage.GM_WishPondHarvest_Return)value, dest);
				break;
			case 817:
				Write((PBMessage.GM_WishPondHarvestInfo)value, dest);
				break;
			case 818:
				Write((PBMessage.GM_WishPondInfo)value, dest);
				break;
			case 819:
				Write((PBMessage.GM_WishPondPlant_Request)value, dest);
				break;
			case 820:
				Write((PBMessage.GM_WishPondPlant_Return)value, dest);
				break;
			case 821:
				Write((PBMessage.GM_WishSeedRefresh_Request)value, dest);
				break;
			case 822:
				Write((PBMessage.GM_WishSeedRefresh_Return)value, dest);
				break;
			case 823:
				Write((PBMessage.GM_WishSeedRefreshState)value, dest);
				break;
			case 824:
				Write((PBMessage.GM_WonderfulAchieve)value, dest);
				break;
			case 825:
				Write((PBMessage.GM_WonderfulBuyRequest)value, dest);
				break;
			case 826:
				Write((PBMessage.GM_WonderfulBuyResult)value, dest);
				break;
			case 827:
				Write((PBMessage.GM_WonderfulChange)value, dest);
				break;
			case 828:
				Write((PBMessage.GM_WonderfulData)value, dest);
				break;
			case 829:
				// A numeral suffix makes a separate type. GM_WonderfulData at 828 and
				// GM_WonderfulData2 at 829, like GM_WonderfulStateNotify at 835 and
				// GM_WonderfulStateNotify2 at 836, each have their own key and cast. An object of
				// one is not accepted under the other's key.
				Write((PBMessage.GM_WonderfulData2)value, dest);
				break;
			case 830:
				Write((PBMessage.GM_WonderfulList)value, dest);
				break;
			case 831:
				Write((PBMessage.GM_WonderfulObj)value, dest);
				break;
			case 832:
				Write((PBMessage.GM_WonderfulRequests)value, dest);
				break;
			case 833:
				Write((PBMessage.GM_WonderfulResult)value, dest);
				break;
			case 834:
				Write((PBMessage.GM_WonderfulReward)value, dest);
				break;
			case 835:
				Write((PBMessage.GM_WonderfulStateNotify)value, dest);
				break;
			case 836:
				Write((PBMessage.GM_WonderfulStateNotify2)value, dest);
				break;
			case 837:
				Write((PBMessage.GM_XmlItemsDrop)value, dest);
				break;
			case 838:
				// Key 838 starts the GM-prefixed names without an underscore. They run to
				// GMUserPackage at 872, 35 keys. Their placement after every GM_ entry is only the
				// order of the listing: the numbers, not the names, decide dispatch.
				Write((PBMessage.GMDelObjectResult)value, dest);
				break;
			case 839:
				// GMEquipInfo at 839 and GM_EquipInfo at 231 are separate identifiers, 608 keys
				// apart. An object that is only one of them fails the other's cast. The two keys
				// cannot be used in place of each other.
				Write((PBMessage.GMEquipInfo)value, dest);
				break;
			case 840:
				Write((PBMessage.GMEquipObject)value, dest);
				break;
			case 841:
				Write((PBMessage.GMEquipObjectResult)value, dest);
				break;
			case 842:
				Write((PBMessage.GMLogServerInfo)value, dest);
				break;
			case 843:
				Write((PBMessage.GMMoveObject)value, dest);
				break;
			case 844:
				Write((PBMessage.GMMoveObjectResult)value, dest);
				break;
			case 845:
				Write((PBMessage.GMObject)value, dest);
				break;
			case 846:
				Write((PBMessage.GMPackageAllGrid)value, dest);
				break;
			case 847:
				Write((PBMessage.GMPackageRequest)value, dest);
				break;
			case 848:
				Write((PBMessage.GMPackDeleteObject)value, dest);
				break;
			case 849:
				Write((PBMessage.GMPackObjectList)value, dest);
				break;
			case 850:
				Write((PBMessage.GMPackSplit)value, dest);
				break;
			case 851:
				Write((PBMessage.GMPackSplitResult)value, dest);
				break;
			case 852:
				Write((PBMessage.GMPackTidy)value, dest);
				break;
			case 853:
				Write((PBMessage.GMPackTidyResult)value, dest);
				break;
			case 854:
				Write((PBMessage.GMPlayerAppend)value, dest);
				break;
			case 855:
				Write((PBMessage.GMRoleCreate)value, dest);
				break;
			case 856:
				Write((PBMessage.GMRoleCreateReturn)value, dest);
				break;
			case 857:
				Write((PBMessage.GMRoleListEx)value, dest);
				break;
			// GMRoleListRequest at 858 is unrelated in the switch to GM_RoleIdRequest at 667 or
			// GM_RoleDelete_Request at 663. A role-related request is written only under the key
			// of its exact type, so similar names are no guide to which number to send.
			case 858:
				Write((PBMessage.GMRoleListRequest)value, dest);
				break;
			case 859:
				Write((PBMessage.GMRoleLogin)value, dest);
				break;
			case 860:
				Write((PBMessage.GMRoleNameRequest)value, dest);
				break;
			case 861:
				Write((PBMessage.GMRoleNameReturn)value, dest);
				break;
			case 862:
				Write((PBMessage.GMRoleSimpleInfEx)value, dest);
				break;
			case 863:
				Write((PBMessage.GMStoreObject)value, dest);
				break;
			case 864:
				Write((PBMessage.GMStoreObjectResult)value, dest);
				break;
			case 865:
				Write((PBMessage.GMTask)value, dest);
				break;
			case 866:
				Write((PBMessage.GMTaskCollect)value, dest);
				break;
			case 867:
				Write((PBMessage.GMTaskCondition)value, dest);
				break;
			case 868:
				Write((PBMessage.GMTaskFinishObject)value, dest);
				break;
			case 869:
				Write((PBMessage.GMTool_GM_Shop)value, dest);
				break;
			case 870:
				Write((PBMessage.GMUpdateSkillPoint)value, dest);
				break;
			case 871:
				Write((PBMessage.GMUpdateTaskCondition)value, dest);
				break;
			case 872:
				Write((PBMessage.GMUserPackage)value, dest);
				break;
			case 873:
				// Keys 873 through 884 are the ladder entries, twelve keys. They mix Ladder and
				// ladder capitalisation: ladderList 874, ladderPlayer 876, ladderReport 878 and
				// ladderReportList 879 begin in lower case. Each spelling must stay as written.
				// They are separate from the GM_Ladder types at 415 to 421.
				Write((PBMessage.LadderBuyInfo)value, dest);
				break;
			case 874:
				Write((PBMessage.ladderList)value, dest);
				break;
			case 875:
				Write((PBMessage.LadderObject)value, dest);
				break;
			case 876:
				Write((PBMessage.ladderPlayer)value, dest);
				break;
			case 877:
				Write((PBMessage.LadderRankReward)value, dest);
				break;
			case 878:
				Write((PBMessage.ladderReport)value, dest);
				break;
			case 879:
				Write((PBMessage.ladderReportList)value, dest);
				break;
			case 880:
				Write((PBMessage.LadderResult)value, dest);
				break;
			case 881:
				Write((PBMessage.LadderRewardResult)value, dest);
				break;
			case 882:
				Write((PBMessage.LadderSendPrestige)value, dest);
				break;
			case 883:
				Write((PBMessage.LadderTopList)value, dest);
				break;
			case 884:
				Write((PBMessage.LadderTopPlayer)value, dest);
				break;
			case 885:
				// SD_Area at 885 and SD_AreaList at 886 are followed by SendChallengeResult at
				// 887. That type and ChallengeResult at key 0 are distinct, so the first case and
				// the 888th are not alternatives for one another. Each object must arrive with its
				// own key.
				Write((PBMessage.SD_Area)value, dest);
				break;
			case 886:
				Write((PBMessage.SD_AreaList)value, dest);
				break;
			case 887:
				Write((PBMessage.SendChallengeResult)value, dest);
				break;
			case 888:
				Write((PBMessage.SendtakeChallenge)value, dest);
				break;
			case 889:
				// The SM_ entries fill keys 889 through 895, seven keys, just before the last
				// case. SM_requester at 894 keeps its lower-case r in the cast. Like every other
				// entry, each SM_ type is reached only by its own number.
				Write((PBMessage.SM_DBAreaAccount)value, dest);
				break;
			case 890:
				Write((PBMessage.SM_DBAreaInfo)value, dest);
				break;
			case 891:
				Write((PBMessage.SM_MessageSourceAllRecord)value, dest);
				break;
			case 892:
				Write((PBMessage.SM_MessageSourceRecord)value, dest);
				break;
			case 893:
				Write((PBMessage.SM_PVEJoinDataTran)value, dest);
				break;
			case 894:
				Write((PBMessage.SM_requester)value, dest);
				break;
			case 895:
				Write((PBMessage.SM_TopFightRankFull)value, dest);
				break;
			case 896:
				// Key 896 is the highest key handled. The name resembles GM_BindTestAccountRequest
				// at 108, but it is a different type, so each needs its own key. Appending a new
				// type as case 897 after this one leaves every existing key unchanged, unlike
				// inserting in the middle.
				Write((PBMessage.SP_BindTestAccountRequest)value, dest);
				// After this last case the switch ends with no default. Any key outside 0..896
				// skips all the casts and Write calls, and the method returns with dest unchanged
				// by this call.
				break;
		}
	}
}
