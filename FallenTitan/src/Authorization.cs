/*
 * Turns a string and a key into a time-salted, URL-escaped token. Encode derives subkeys with MD5,
 * prepends a 26-character check header to the text, runs it through an RC4-style byte stream,
 * Base64-encodes it with the hand-written Base64 class and prefixes four characters from a hash of
 * the current time. MD5 always yields 32 lowercase hex digits, so every Substring in Encode stays
 * in range.
 */
using System;
using System.Text;
using System.Collections;
using UnityEngine;
using ZalveFen;

public class AuthorCode
{
    public AuthorCode() { }
    /// <summary>
    /// Output differs on every call because keyc depends on the millisecond clock; keyc is placed
    /// in front of the output so a receiver can rebuild cryptkey.
    /// </summary>
    public static string Encode(string source, string key)
    {
        int ckey_length = 4;
        // From here on key is 32 hex characters, so keya hashes its first 16 and keyb its last 16.
        key = MD5(key);
        // 密匙a会参与加解密
        string keya = MD5(key.Substring(0, 16));
        // 密匙b会用来做数据完整性验证   
        string keyb = MD5(key.Substring(16));
        // 密匙c用于变化生成的密文
        string keyc = MD5(GetDateTime());
        // keyc keeps the last 4 of the 32 hex digits of the timestamp hash.
        keyc = keyc.Substring(keyc.Length - ckey_length);
		Helper.Log("keyc = "+keyc);
        // 参与运算的密匙
        string cryptkey = keya + MD5(keya + keyc);
        // cryptkey is 32 + 32 characters, so key_length is always 64.
        int key_length = cryptkey.Length;

        // 明文，前10位用来保存时间戳，解密时验证数据有效性，10到26位用来保存keyb(密匙b)，解密时会通过这个密匙验证数据完整性。        
        source = "0000000000" + MD5(source + keyb).Substring(0, 16) + source;
		Helper.Log("source = "+source);
        // The plaintext is now 10 zeros, 16 check digits and the original text, so a 5-character
        // input gives 31 characters.
        int source_length = source.Length;
	    Helper.Log("source_length = " + source_length + "     " + source);

        StringBuilder result = new StringBuilder();

        // 产生密匙簿
        ArrayList box = new ArrayList();
        for (int i = 0; i <= 255; i++)
        {
            box.Insert(i, i);
        }

        // 用固定的算法，打乱密匙簿，增加随机性，好像很复杂，实际上并不会增加密文的强度
        ArrayList rndkey = new ArrayList();
        // rndkey repeats the 64 key characters four times to fill 256 slots.
        for (int i = 0; i <= 255; i++)
        {
            char tmp = cryptkey[i % key_length];
            rndkey.Insert(i, (int)tmp);
        }

        int j = 0;
        for (int i = 0; i <= 255; ++i)
        {
            // Each step swaps box[i] with an index driven by the running sum, so box stays a
            // permutation of 0..255.
            j = (j + (int)box[i] + (int)rndkey[i]) % 256;
            int tmp = (int)box[i];
            box[i] = box[j];
            box[j] = tmp;
        }

        // 核心加解密部分
        int a = 0;
        j = 0;
        for (int i = 0; i < source_length; ++i)
        {
            // a cycles through 1..255 and then 0 while j moves by box values; the swap before each
            // read changes the stream for every character.
            a = (a + 1) % 256;
            j = (j + (int)box[a]) % 256;
	
            int tmp = (int)box[a]; 
	
            box[a] = box[j];
            box[j] = tmp;
            // 从密匙簿得出密匙进行异或，再转成字符  
            int tmp1 = source[i];  
	    
            int tmp2 = (int)box[a] + (int)box[j]; 
	    
            // tmp2 can reach 510, so it is reduced mod 256 before indexing.
            int tmp3 = (int)box[tmp2%256]; 

            // XOR with a value below 256 keeps each output character below 256 only if the input
            // character is, which Base64.encode requires.
            result.Append((char)(tmp1 ^ tmp3));
        }

        Helper.Log("result = " + result.ToString());

        Helper.Log("Base64Encode(result.ToString()) "+ Base64Encode(result.ToString()));

        // The Base64 text can contain '+', '/' and '=', which the URL escape on return turns into
        // percent codes.
        string uri = (keyc + Base64Encode(result.ToString()).Replace("-",string.Empty));

		Helper.Log("enuri = " + uri);

        Helper.Log("URLEncode = " + URLEncoder(uri));
        return URLEncoder(uri);

    }

    public static string MD5(string s)
    {
        System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
        // Encoding.Default depends on the platform, so non-ASCII input can hash differently on
        // different systems.
        byte[] bytes = System.Text.Encoding.Default.GetBytes(s);
        byte[] hashvalue = md5.ComputeHash(bytes);
        md5.Clear();
        StringBuilder result = new StringBuilder();
        for (int i = 0; i < hashvalue.Length; i++)
        {
            // "x2" writes two lowercase hex digits per byte, 32 characters for the 16-byte hash.
            result.Append(hashvalue[i].ToString("x2"));
        }
        return result.ToString();

    }

    public static string Base64Encode(string s)
    {
        return Base64.encode(s);
    }

    public static string URLEncoder(string s)
    {
        return System.Uri.EscapeDataString(s);
    }

    public static string UrlDecode(string s)
    {
        return System.Uri.UnescapeDataString(s);
    }

    public static string GetDateTime()
    {
        long lResult = 0;
        System.DateTime dtStart = new System.DateTime(1970, 1, 1);
        // Milliseconds since 1970-01-01 in UTC, as a decimal string.
        TimeSpan toNow = System.DateTime.Now.ToUniversalTime() - dtStart;
        lResult = (long)toNow.TotalMilliseconds;
        return lResult.ToString();
    }

}


public class Base64
{

    internal const String encodingChar = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/ ";

    /**用Base64编码加密字符串source,它能将3byte的数据经过处理后变为4byte,而且所有的 
     * 数据都是ascii的可见字符，这样数据才能在mail中传送。 
     */
    public static String encode(String source)
    {
        //首先把的source转化为charArray
        char[] bytes = getPaddedBytes(source);

        //检测数据长度是否被3整除，先算出转化大小
        int resultSize = (bytes.Length + 2) / 3;

        /* 
         * 分配存储用的空间。注意3byte会变为4byte.如果长度被3整除，大小为 
         * 实际的4/3，不然多出的remainder要占用空间，因此大小再加1 
         */
        char[] encodingChars = new char[4];
        // Four output characters per three input characters: 5 input characters round up to 2
        // groups and 8 output characters.
        char[] result = new char[4 * resultSize];

        /* 
         * 开始转化，以三个character为单位 
         */
        for (int i = 0; i < resultSize; i++)
        {
            convert3To4(bytes, i * 3, encodingChars);
            for (int j = 0; j < encodingChars.Length; j++)
            {
                result[j + 4 * i] = encodingChar[encodingChars[j]];
            }
        }
        /* 
         * 添加"=".由getPaddedBytes（）的实现可以看到，通过补0来保证bytes是3的整数倍。在 
         * 实际解码的过程中应该避免将这些添加的数据附加在有用的数据之后。如果有n（n=1或者2） 
         * 个byte被添加，那么==或者=会加在编码之后。 
         */
        int add = bytes.Length - source.Length;
        // add counts the '\0' pad characters; "Ma" pads to 3, so add is 1 and the last output
        // character becomes '='.
        for (int i = result.Length - add; i < result.Length; i++)
        {
            result[i] = '=';
        }
        return new String(result);

    }

    /** 
    * 首先把的source转化为charArray ,不是3的整数倍的话需要补0 
    * 
    * @param source 
    *            String要被加密的字符串 
    * @return 转化后的char[] 
    */
    private static char[] getPaddedBytes(String source)
    {
        char[] bytes = source.ToCharArray();
        // Rounds up to a multiple of 3; the added slots hold '\0'.
        int paddedSize = 3 * ((bytes.Length + 2) / 3);
        char[] paddedBytes = new char[paddedSize];
        Array.Copy(bytes, 0, paddedBytes, 0, bytes.Length);
        return paddedBytes;
    }

    /** 
    * 把3byte数据转化为4byte数据 
    * 
    * @param source 
    *            要转化的char[] 
    * @param sourceIndex 
    *            要从source哪里开始转化 
    * @param target 
    *            转化后存储用的空间 
    */
    private static void convert3To4(char[] source, int sourceIndex, char[] target)
    {
        // Splits three 8-bit values into four 6-bit indexes; characters above 255 can produce an
        // index past the alphabet, which throws IndexOutOfRangeException.
        target[0] = (char)(((uint)source[sourceIndex]) >> 2);
        target[1] = (char)(((source[sourceIndex] & 0x3) << 4) | (((uint)source[sourceIndex + 1]) >> 4));
        target[2] = (char)(((source[sourceIndex + 1] & 0xf) << 2) | ((uint)source[sourceIndex + 2]) >> 6);
        target[3] = (char)(source[sourceIndex + 2] & 0x3f);
    }

    /** 
    * 解密被加密过的字符串 
    * @param source 
    *            被加密的字符串 
    * @return 解密后的字符串 
    */
    public static String decode(String source)
    {
        if (source.Length % 4 != 0)
        {
            throw new Exception("valid   Base64   codes   have   a   multiple   of   4   characters ");
        }
        /* 
         * 通过字符串计算解密后大小 
         */
        int resultSize = source.Length / 4;
        // Only one or two trailing '=' are recognised; that count is trimmed from the decoded
        // bytes below.
        int trailingEquals = (source.EndsWith("==") ? 2 : (source.EndsWith("=") ? 1 : 0));
        byte[] result = new byte[3 * resultSize];
        byte[] decodingChars = new byte[4];
        for (int i = 0; i < resultSize; i++)
        {
            for (int j = 0; j < decodingChars.Length; j++)
            {
                // Characters outside the alphabet, including '=', map to 0 instead of failing.
                decodingChars[j] = (byte)Math.Max(0, encodingChar.IndexOf(source[4 * i + j]));
            }
            convert4To3(decodingChars, result, i * 3);
        }
        byte[] realResult = new byte[result.Length - trailingEquals];
        Array.Copy(result, 0, realResult, 0, result.Length - trailingEquals);
        char[] chars = new char[realResult.Length];
        for (int i = 0; i < realResult.Length; i++)
        {
            // Each byte becomes the character with the same code, so bytes above 127 are not read
            // as UTF-8.
            chars[i] = (char)realResult[i];
        }
        return new String(chars);

    }

    /** 
    * 参考convert3To4（） 
    * @param source 
    * @param target 
    * @param targetIndex 
    */
    private static void convert4To3(byte[] source, byte[] target, int targetIndex)
    {
        // Reverses convert3To4: the 6+2, 4+4 and 2+6 bit groups rebuild each byte.
        target[targetIndex] = (byte)((source[0] << 2) | source[1] >> 4);
        target[targetIndex + 1] = (byte)((source[1] & 0xf) << 4 | (source[2] >> 2));
        target[targetIndex + 2] = (byte)((source[2] & 3) << 6 | source[3]);
    }


}

public class DuokuSuccess
{
	public string uid;
	public string access_token;
	public string client_secret;
}

public class DuokuFailed
{
	public string error_code;
	public string error_msg;
}
