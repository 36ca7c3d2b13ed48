/*
 * Keeps player settings as key=value lines in config.txt under the save path, loaded on the first
 * singleton() call. Config.ToString writes the lines and Config.parseStr reads them back, so the
 * keys in the two must match. If the file is missing, the defaults are written first and then
 * read, so the music and sound flags always reach AudioManager at startup. Changes made through
 * GetConfig stay in memory until writeFile is called.
 */
using UnityEngine;
using System.IO;
using ZalveFen;

class LocalConfig
{
    private static LocalConfig p_Singleton = null;
    public static LocalConfig singleton()
    {
        if (p_Singleton == null)
        {
            p_Singleton = new LocalConfig();
        }
        return p_Singleton;
    }

    Config m_Config = new Config();

    /// <summary>
    /// Some stored key names differ from member names: hasMineLead is saved as hasLeadMine and
    /// resVersion as versionRes.
    /// </summary>
    public class Config
    {
        private bool m_IsFirst = true;
        private bool music = true;
        private bool sound = true;
        private bool m_IsFirstEnterFB;
        public bool hasMineLead;
        public string resVersion = "0.0.0";
        public bool firstWillDie;

        public bool Music
        {
            set { music = value; }
            get { return music; }
        }
        public bool Sound
        {
            set { sound = value; }
            get { return sound; }
        }
        public bool firstOpen
        {
            get { return false; }
            set { m_IsFirst = value; }
        }
        public bool firstEnterFB
        {
            set { m_IsFirstEnterFB = value; }
            get { return m_IsFirstEnterFB; }
        }

        /// <summary>
        /// Builds a format template with one line per key, joined with CRLF. The music and sound
        /// keys come from the SystemSetType names; for example, SET_MUSIC plus "={1}" gives
        /// SET_MUSIC={1}. Booleans print as True or False, which bool.TryParse accepts.
        /// </summary>
        public override string ToString()
        {
            string info0 = "firstOpen={0}";
            string info1 = SystemSetType.SET_MUSIC.ToString();
            info1 = info1.Insert(info1.Length, "={1}");
            string info2 = SystemSetType.SET_SOUND.ToString();
            info2 = info2.Insert(info2.Length, "={2}");
            string info3 = "firstEnterFB={3}";
            string info4 = "hasLeadMine={4}";
            string info5 = "versionRes={5}";
            string info6 = "firstWillDie={6}";
            string res = string.Join("\r\n", new string[]{info0, info1, info2,info3,info4,info5,info6});
            return string.Format(res, m_IsFirst, music, sound,m_IsFirstEnterFB,hasMineLead,resVersion,firstWillDie);
        }

        /// <summary>
        /// Splits each line at the first '=', so a value may itself contain '='. Lines without '='
        /// and unknown keys are ignored, and a failed bool.TryParse leaves the field false.
        /// </summary>
        public void parseStr(string[] text)
        {
            for (int i = 0; i < text.Length; ++i)
            {
                string line = text[i];
                int index = line.IndexOf("=");
                if(index<0)
                {
                    continue;
                }
                string tag = line.Substring(0, index);
                string value = line.Substring(index+1);
                switch(tag)
                {
                    case "firstOpen":
                        {
                            bool res = bool.TryParse(value, out m_IsFirst);
                            if (!res)
                            {
                                Helper.LogError("local config parse m_IsFirst error!value="+value);
                                // Moves on to the next line, which here has the same effect as
                                // break.
                                continue;
                            }
                            break;
                        }
                    case "SET_MUSIC":
                        {
                            bool res = bool.TryParse(value, out music);
                            if (res)
                            {
                                // Music and sound settings are applied to AudioManager as soon as
                                // they parse.
                                AudioManager.singleton().setBgFlag(music);
                            }
                            break;
                        }
                    case "SET_SOUND":
                        {
                            bool res = bool.TryParse(value, out sound);
                            if (res)
                            {
                                AudioManager.singleton().setEffFlag(sound);
                            }
                            break;
                        }
                    case "firstEnterFB":
                        {
                            bool res = bool.TryParse(value, out m_IsFirstEnterFB);
                            if(res)
                            {
                            }
                            break;
                        }
                    case "hasLeadMine":
                        {
                            bool.TryParse(value, out hasMineLead);
                            break;
                        }
                    case "versionRes":
                        {
                            resVersion = value;
                            break;
                        }
                    case "firstWillDie":
                        {
                            bool.TryParse(value, out firstWillDie);
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }


            }

        }

    }

    private LocalConfig()
    {
        readFile();
    }

    /// <summary>
    /// A missing file is created from the defaults before reading, so parseStr always has input.
    /// </summary>
    private void readFile()
    {
        string path = filePath();
        if (!File.Exists(path))
        {
            writeFile();
        }
        string[] text = File.ReadAllLines(path);
        m_Config.parseStr(text);
    }

    public void writeFile()
    {
        File.WriteAllText(filePath(),m_Config.ToString());
    }

    public bool fileExist()
    {
        FileInfo info = new FileInfo(filePath());
        return info.Exists;
    }

    public Config GetConfig()
    {
        return m_Config;
    }

    /// <summary>
    /// Shared by the read, write and existence checks.
    /// </summary>
    private string filePath()
    {
        return GTResourceManager.GetSavePath() + "/config.txt";
    }
}
