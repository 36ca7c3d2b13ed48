// Stands in for the logic server's gift codes and phone gift: a code typed pays its gift once to
// each role; a phone bound by the code the server texts to it pays the phone gift. No text message
// service stands behind it: the texts sent are kept in TextMessages, as the phone would show them.
using System;
using System.Collections.Generic;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // The gift codes: code, item, count.
        static readonly object[][] giftCodes =
        {
            new object[] { "WELCOME", 1305610001, 5 },
            new object[] { "FORGE", 1307130003, 3 },
        };

        // The phone gift: item and count.
        static readonly int[] phoneGift = { 1305610001, 10 };

        // The codes each role has used (role id, code); the code texted to each role's phone and
        // the roles whose phone is bound.
        readonly HashSet<(int, string)> usedGiftCodes = new HashSet<(int, string)>();
        readonly Dictionary<int, string> phoneCodes = new Dictionary<int, string>();
        readonly HashSet<int> boundPhones = new HashSet<int>();
        readonly Random phoneCodeRandom = new Random();

        // The texts sent to phones ("number: text"), newest last.
        public readonly List<string> TextMessages = new List<string>();

        // m_result as CDKEY_ERRCODE: 0 paid into the bags, 1 no such code, 4 the role used it.
        void UseGiftCode(Session session, GTNetPacket packet)
        {
            GM_RequestUseCDKey request = Session.Read<GM_RequestUseCDKey>(packet);
            GM_UseCDkeyReturn reply = new GM_UseCDkeyReturn();
            reply.cdkey = request.cdkey;
            Role role = SessionRole(session);
            object[] code = Array.Find(giftCodes, one => string.Equals((string)one[0], request.cdkey, StringComparison.OrdinalIgnoreCase));
            GMObject added = null;
            lock (stateLock)
            {
                if (role == null || code == null)
                    reply.m_result = (int)CDKEY_ERRCODE.CDKEY_NOTFOUND;
                else if (!usedGiftCodes.Add((role.id, (string)code[0])))
                    reply.m_result = (int)CDKEY_ERRCODE.CDKEY_HASGOT;
                else
                {
                    added = GiveGoods(role, (int)code[1], (int)code[2]);
                    reply.objid = (int)code[1];
                }
            }
            if (added != null)
                session.Send(GameMessage.GM_PACK_NOTIFY, added);
            session.Send(GameMessage.GM_USE_KEY_RETURN, reply);
        }

        // result 0: no phone bound yet; 2: bound.
        void PhoneGiftOpen(Session session, GTNetPacket packet)
        {
            GM_CellphoneGift_Open_Resopnse reply = new GM_CellphoneGift_Open_Resopnse();
            lock (stateLock)
                reply.result = boundPhones.Contains(session.roleId) ? 2 : 0;
            reply.strTips1 = "Any time";
            reply.strTips2 = "Bind your phone: we text you a code, you type it here and the gift is yours.";
            reply.items.Add(new GM_CellphoneGift_GiftItem { objID = phoneGift[0], objNum = phoneGift[1] });
            session.Send(GameMessage.GM_CELLPHONEGIFT_OPEN_RESPONSE, reply);
        }

        // A new six-digit code is texted to the number (result 0); a role whose phone is bound
        // gets none (result 1).
        void PhoneGiftGetCode(Session session, GTNetPacket packet)
        {
            GM_CellphoneGift_GetCode_Request request = Session.Read<GM_CellphoneGift_GetCode_Request>(packet);
            GM_CellphoneGift_GetCode_Response reply = new GM_CellphoneGift_GetCode_Response();
            lock (stateLock)
            {
                if (boundPhones.Contains(session.roleId))
                    reply.result = 1;
                else
                {
                    string code = phoneCodeRandom.Next(100000, 1000000).ToString();
                    phoneCodes[session.roleId] = code;
                    TextMessages.Add(request.phoneNum + ": your code is " + code);
                    Console.WriteLine("[text] " + request.phoneNum + ": your code is " + code);
                }
            }
            session.Send(GameMessage.GM_CELLPHONEGIFT_GETCODE_RESPONSE, reply);
        }

        // verifResult 5: the code texted to the role's phone, which binds it and pays the phone gift
        // into the bags; 2: any other code.
        void PhoneGiftVerify(Session session, GTNetPacket packet)
        {
            GM_CellphoneGift_VerificationCode_Request request = Session.Read<GM_CellphoneGift_VerificationCode_Request>(packet);
            GM_CellphoneGift_VerificationCode_Response reply = new GM_CellphoneGift_VerificationCode_Response();
            Role role = SessionRole(session);
            GMObject added = null;
            lock (stateLock)
            {
                string code;
                if (role == null || !phoneCodes.TryGetValue(role.id, out code) || code != request.verifCode)
                    reply.verifResult = 2;
                else
                {
                    phoneCodes.Remove(role.id);
                    boundPhones.Add(role.id);
                    added = GiveGoods(role, phoneGift[0], phoneGift[1]);
                    reply.verifResult = 5;
                }
            }
            if (added != null)
                session.Send(GameMessage.GM_PACK_NOTIFY, added);
            session.Send(GameMessage.GM_CELLPHONEGIFT_VERICODE_RESPONSE, reply);
        }
    }
}
