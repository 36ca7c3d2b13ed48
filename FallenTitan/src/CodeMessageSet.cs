using System.Collections.Generic;

/// <summary>
/// The message ids whose body must end with a check number, and that number: the CRC-32 of the
/// body (polynomial 0xEDB88320) started from the key the server sends with GM_SENDCRCKEY.
/// </summary>
public class CodeMessageSet
{
    public static uint crcKey = 0;
    private static HashSet<int> m_NeedCodeMessages = new HashSet<int>();
    private static uint[] m_CrcTable;

    public static void TabelInit()
    {
        m_NeedCodeMessages.Clear();
        crcKey = 0;
    }

    public static void AddOneNeedCodeMsg(int messageid)
    {
        m_NeedCodeMessages.Add(messageid);
    }

    public static bool bNeedCode(int messageid)
    {
        return m_NeedCodeMessages.Contains(messageid);
    }

    public static uint CheckAndGetCodeNum(byte[] data)
    {
        if (m_CrcTable == null)
        {
            uint[] table = new uint[256];
            for (uint i = 0; i < 256; ++i)
            {
                uint value = i;
                for (int bit = 0; bit < 8; ++bit)
                {
                    value = (value & 1) != 0 ? (value >> 1) ^ 0xEDB88320 : value >> 1;
                }
                table[i] = value;
            }
            m_CrcTable = table;
        }
        uint crc = ~crcKey;
        if (data != null)
        {
            foreach (byte b in data)
            {
                crc = m_CrcTable[(crc ^ b) & 0xFF] ^ (crc >> 8);
            }
        }
        return ~crc;
    }
}
