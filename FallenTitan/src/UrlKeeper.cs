/*
 * Keeps service addresses and switches in a lazily created singleton, seeded on construction from
 * testip.txt in the save path when that file exists. parseData later fills the fields from a flat
 * JSON object of string values, then initialises GTokenController with the play URL and game id
 * taken from it. When the local file exists, the account server ip and port from JSON are ignored,
 * so the file's values, or the defaults, stay in force. wholeUrl builds the address the JSON is
 * requested from.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Pathfinding.Serialization.JsonFx;
using ZalveFen;
/// <summary>
/// Holds server addresses and feature switches; a local testip.txt overrides the account server ip
/// and port, and the host (url) that the package URL answer is asked from.
/// </summary>
class UrlKeeper
{
    /// <summary>
    /// Reads tag=value lines, with case-insensitive tags, until end of file or the first empty
    /// line; any tag missing from the file keeps its default. For example, port=58000 sets the port
    /// to 58000, and int.Parse throws on a value that is not a number.
    /// </summary>
    private  UrlKeeper()
    {
        string savePath = GTResourceManager.GetSavePath();
        string localConfigPath = savePath + "/testip.txt";

        if (File.Exists(localConfigPath))
        {
            m_HasLocalConfig = true;
            string ip = "0.0.0.0";
            int port = 57000;
            FileStream fs = new FileStream(localConfigPath, FileMode.Open);
            StreamReader sr = new StreamReader(fs);
            sr.BaseStream.Seek(0, SeekOrigin.Begin);

            string temp = sr.ReadLine();

            do
            {
                // Only the text between the first and second '=' is used as the value.
                string[] nodes = temp.Split('=');
                string tag = nodes[0];
                if (tag.ToLower() == "ip")
                {
                    ip = nodes[1];
                }
                if (tag.ToLower() == "port")
                {
                    port = int.Parse(nodes[1]);
                }
                if (tag.ToLower() == "url")
                {
                    m_ConfigUrl = nodes[1];
                }
                temp = sr.ReadLine();
            }
            while (temp != null && temp != string.Empty);
            sr.Close();
            sr.Dispose();
            fs.Close();
            fs.Dispose();

            m_AccountServerIp = ip;
            m_AccountServerPort = port;
        }

    }

    private static UrlKeeper p_Singleton = null;

    /// <summary>
    /// Set by parseData: true only when dklogin is exactly "1".
    /// </summary>
    public static bool bLoginInDuoku;
    /// <summary>
    /// Set by parseData: true only when getdata is exactly "1".
    /// </summary>
    public static bool bCollectData;
    public static UrlKeeper singleton()
    {
        if (p_Singleton == null)
        {
            p_Singleton = new UrlKeeper();
        }
        return p_Singleton;
    }

    /// <summary>
    /// Keys are matched case-sensitively and unknown keys are ignored. gameId and goplayurl fall
    /// back to "error" when absent, and those values are still passed to GTokenController.
    /// </summary>
    public void parseData(string jsonStr)
    {
        Helper.Log("request jsonstr=" + jsonStr);
        Dictionary<string, string> dic = JsonReader.Deserialize(jsonStr, typeof(Dictionary<string, string>)) as Dictionary<string, string>;
        string gameid = "error";
        string playUrl = "error";
        foreach (var pair in dic)
        {
            if (pair.Key == "xmlurl")
            {
                m_UpdateXmlUrl = pair.Value;
                Debug.Log("m_UpdateXmlUrl="+m_UpdateXmlUrl);
            }
            else if (pair.Key == "noticeurl")
            {
                m_NoticeServerIp = pair.Value;
            }
            else if (pair.Key == "accountserverip")
            {
                if (!m_HasLocalConfig)
                {
                    m_AccountServerIp = pair.Value;
                    Helper.Log("get accountserverip in jsondata= "+m_AccountServerIp);
                }
            }
            else if (pair.Key == "accountserverport")
            {
                if (!m_HasLocalConfig)
                {
                    // When parsing fails, TryParse sets the port to 0, which is what the error log
                    // then prints.
                    bool res = int.TryParse(pair.Value, out m_AccountServerPort);
                    if (!res)
                    {
                        Helper.LogError("get port get error!format not int,port=" + m_AccountServerPort);
                    }
                }
            }
            else if (pair.Key == "urlpush")
            {
                m_PushUrl = pair.Value;
            }
            else if (pair.Key == "urlwuxin")
            {
                m_WuXingUrl = pair.Value;
            }
            else if (pair.Key == "urldownload")
            {
                m_DownLoadUrl = pair.Value;
            }
            else if (pair.Key == "urlorderverify")
            {
                m_OrderVerifyUrl = pair.Value;
            }
            else if (pair.Key == "dklogin")
            {
                bLoginInDuoku = pair.Value == "1" ? true : false;
            }
            else if (pair.Key == "getdata")
            {
                bCollectData = pair.Value=="1"?true:false;
            }
            else if(pair.Key =="goplayurl")
            {
                playUrl = pair.Value;
            }
            else if(pair.Key=="gameId")
            {
                gameid = pair.Value;
            }
        }
        GToken.GTokenController.GetInstance().Initialize(playUrl,gameid);
    }

    private string m_AccountServerIp = "0.0.0.0";
    private int m_AccountServerPort = 57000;
    private string m_NoticeServerIp = string.Empty;
    private string m_UpdateXmlUrl = string.Empty;
    private string m_PushUrl = string.Empty;
    private string m_WuXingUrl = string.Empty;
    private string m_DownLoadUrl = string.Empty;
    private string m_OrderVerifyUrl = string.Empty;

    /// <summary>
    /// True when testip.txt was found; this stops JSON values from replacing the account server ip
    /// and port.
    /// </summary>
    private bool m_HasLocalConfig = false;
    private string m_ConfigUrl = "http://config.example";

    public string accountServerIp
    {
        get
        {
            return m_AccountServerIp;
        }
    }

    public int accountServerPort
    {
        get
        {
            return m_AccountServerPort;
        }
    }

    public string noticServerIp
    {
        get
        {
            return m_NoticeServerIp;
        }
    }

    public string updateXmlUrl
    {
        get
        {
            return m_UpdateXmlUrl;
        }
    }

    public string pushURL
    {
        get
        {
            return m_PushUrl;
        }
    }

    public string wuXingURL
    {
        get
        {
            return m_WuXingUrl;
        }
    }

    public string downLoadURL
    {
        get
        {
            return m_DownLoadUrl;
        }
    }

    /// <summary>
    /// The path is built from game id, platform, channel and version; for example, game 5 on
    /// Android, channel c1, version 1.2 ends in /5/Android/c1/v1.2/dltt.db. Because the ticks query
    /// changes, every read of this property produces a new address, and each read logs it.
    /// </summary>
    public string wholeUrl
    {
        get
        {
            string ver = GameApplicationInformation.Version();
            string channel = GameApplicationInformation.getInstance().Channel();
            string platform = GameApplicationInformation.getRunTimePlatform().ToString();
            int gameID = GameApplicationInformation.getInstance().GameID();
            string url = m_ConfigUrl + "/duoluotaitan1/json/"+gameID+"/" + platform + "/" + channel + "/v" + ver + "/dltt.db?v="+DateTime.Now.Ticks;
            Helper.LogError("yyyyyyyyyyy"+url);
            Helper.Log("request json url=" + url);
            return url;
        }
    }

    public string orderVerifyUrl
    {
        get
        {
            return m_OrderVerifyUrl;
        }
    }
}
