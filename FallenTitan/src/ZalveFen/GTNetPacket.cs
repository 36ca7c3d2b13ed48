using System;

namespace ZalveFen
{
    /// <summary>
    /// One frame on the wire: a head of PACK_HEAD_SIZE bytes followed by the message body.
    /// Head (little-endian, as BitConverter writes it): bytes 0-1 the mark PACK_MARK that isPackHead
    /// checks, 2-3 the check-number flag (1 when the body ends with CodeMessageSet's 4-byte check
    /// number), 4-7 the message id, 8-11 the total length (head and body), 12-15 user data 1 (the
    /// player id), 16-19 user data 2 (the server id).
    /// </summary>
    public class GTNetPacket
    {
        public const int PACK_HEAD_SIZE = 20;
        public const int PACK_MARK_OFFSET = 0;
        public const int PACK_CODE_OFFSET = 2;
        public const int PACK_MESSSAGEID_OFFSET = 4;
        public const int PACK_LENGTH_OFFSET = 8;
        public const int PACK_USERDATA1_OFFSET = 12;
        public const int PACK_USERDATA2_OFFSET = 16;
        public const ushort PACK_MARK = 0x5446;

        private byte[] m_Buffer;

        public GTNetPacket(int messageid, int datasize)
            : this(messageid, datasize, false)
        {
        }

        public GTNetPacket(int messageid, int datasize, bool isCode)
        {
            m_Buffer = new byte[PACK_HEAD_SIZE + datasize];
            BitConverter.GetBytes(PACK_MARK).CopyTo(m_Buffer, PACK_MARK_OFFSET);
            BitConverter.GetBytes((ushort)(isCode ? 1 : 0)).CopyTo(m_Buffer, PACK_CODE_OFFSET);
            BitConverter.GetBytes(messageid).CopyTo(m_Buffer, PACK_MESSSAGEID_OFFSET);
            BitConverter.GetBytes(m_Buffer.Length).CopyTo(m_Buffer, PACK_LENGTH_OFFSET);
        }

        public static bool isPackHead(byte[] head)
        {
            return head != null && head.Length >= PACK_HEAD_SIZE && BitConverter.ToUInt16(head, PACK_MARK_OFFSET) == PACK_MARK;
        }

        /// <summary>
        /// Takes a received head; false when it is no head or names another length than this packet.
        /// </summary>
        public bool setPackHead(byte[] head)
        {
            if (!isPackHead(head) || BitConverter.ToInt32(head, PACK_LENGTH_OFFSET) != m_Buffer.Length)
            {
                return false;
            }
            Array.Copy(head, 0, m_Buffer, 0, PACK_HEAD_SIZE);
            return true;
        }

        public bool setUserData1(int userdata)
        {
            BitConverter.GetBytes(userdata).CopyTo(m_Buffer, PACK_USERDATA1_OFFSET);
            return true;
        }

        public bool setUserData2(int userdata)
        {
            BitConverter.GetBytes(userdata).CopyTo(m_Buffer, PACK_USERDATA2_OFFSET);
            return true;
        }

        public void setData(byte[] data)
        {
            if (data != null)
            {
                Array.Copy(data, 0, m_Buffer, PACK_HEAD_SIZE, Math.Min(data.Length, Size()));
            }
        }

        public byte[] getBuffer()
        {
            return m_Buffer;
        }

        /// <summary>
        /// A copy of the body.
        /// </summary>
        public byte[] getBody()
        {
            byte[] body = new byte[Size()];
            Array.Copy(m_Buffer, PACK_HEAD_SIZE, body, 0, body.Length);
            return body;
        }

        public int command
        {
            get { return BitConverter.ToInt32(m_Buffer, PACK_MESSSAGEID_OFFSET); }
        }

        public uint playerId
        {
            get { return BitConverter.ToUInt32(m_Buffer, PACK_USERDATA1_OFFSET); }
        }

        public int serverId
        {
            get { return BitConverter.ToInt32(m_Buffer, PACK_USERDATA2_OFFSET); }
        }

        /// <summary>
        /// The body's size, without the head.
        /// </summary>
        public int Size()
        {
            return m_Buffer.Length - PACK_HEAD_SIZE;
        }
    }
}
