/*
 * Describes an update package: the main program build, a list of asset bundles, one zip and a web
 * root, and converts it to and from XML. WriteXml builds the document by hand, using reflection to
 * write each public field of MainProgram and Resource as an attribute named after the field.
 * ReadXml parses bytes back with XmlSerializer, and the element and attribute names that WriteXml
 * emits match that serializer's mapping. The class also queries an Android Java helper class for
 * the package name and the storage path, sharing one cached class handle.
 */
using System;
using System.IO;
using System.Security;
using System.Collections.Generic; 
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;

namespace ZalveFen
{
    [Serializable]
    public class GTGamePackage
    {
        /// <summary>
        /// Read from the child element "program", whose fields are stored as attributes.
        /// </summary>
        [XmlElement]
        public MainProgram program;
        /// <summary>
        /// Written as an "assetbundles" element with one "Resource" child per entry, which is the
        /// default item name XmlSerializer uses for this list.
        /// </summary>
        [XmlArray]
        public List<Resource> assetbundles;
        [XmlElement]
        public Resource zip;
        [XmlAttribute]
        public string webRoot;

        /// <summary>
        /// Creates the program, the list and the zip so WriteXml has objects to reflect over;
        /// webRoot is left null.
        /// </summary>
        public GTGamePackage()
        {
            program = new MainProgram();
            assetbundles = new List<Resource>();
            zip = new Resource();
        }

        [Serializable]
        public class MainProgram
        {
            /// <summary>
            /// Written as the enum name, for example Android, both by ToString in WriteXml and by
            /// XmlSerializer.
            /// </summary>
            public enum System
            {
                IOS,
                Android,
                Win32,
                Count
            };

            [XmlAttribute]
            public string platform = string.Empty;
            [XmlAttribute]
            public string channel = string.Empty;
            [XmlAttribute]
            public string version = string.Empty;
            [XmlAttribute]
            public System system;
            [XmlAttribute]
            public string url = string.Empty;
            [XmlAttribute]
            public string md5 = string.Empty;
            [XmlAttribute]
            public long size;
            [XmlAttribute]
            public bool forceUpdate;
            [XmlAttribute]
            public bool downloaded;
            [XmlAttribute]
            public int resVer;

            public MainProgram()
            {
            }

            /// <summary>
            /// Compares only system, platform, channel and version; url, md5, size and the flags
            /// are ignored. A null or non-MainProgram argument leaves other null, and the field
            /// access then throws NullReferenceException.
            /// </summary>
            public bool Equal(object obj)
            {
                MainProgram other = obj as MainProgram;
                return system == other.system && platform == other.platform && channel == other.channel && version == other.version;
            }
        }

        /// <summary>
        /// One downloadable file with its version, url, expected md5, size and update flags; used
        /// for each asset bundle and for the zip.
        /// </summary>
        [Serializable]
        public class Resource
        {
            [XmlAttribute]
            public int version;
            [XmlAttribute]
            public string url = string.Empty;
            [XmlAttribute]
            public string md5 = string.Empty;
            [XmlAttribute]
            public long size;
            [XmlAttribute]
            public bool forceUpdate;
            [XmlAttribute]
            public bool downloaded;

            public Resource()
            {
            }
        }

        /// <summary>
        /// Created on first use by either GetAppId or getSDCardPath and then reused.
        /// </summary>
        static AndroidJavaClass m_jc = null;

        /// <summary>
        /// 生成XML配置文件
        /// </summary>
        /// <param name="dir">xml目录</param>
        public void WriteXml(string dir)
        {
            // The name comes from the type, so the file is always GTGamePackage.xml inside dir.
            string configFile = dir + "/" + typeof(GTGamePackage).Name + ".xml";

            XmlDocument xmlDoc = new XmlDocument();
            XmlDeclaration xmlDec = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", "yes");
            xmlDoc.AppendChild(xmlDec);

            XmlElement gamepackageElement = xmlDoc.CreateElement("GTGamePackage");
            gamepackageElement.SetAttribute("webRoot", webRoot);
            xmlDoc.AppendChild(gamepackageElement);

            XmlElement programElement = xmlDoc.CreateElement("program");
            gamepackageElement.AppendChild(programElement);

            // Every public instance field becomes an attribute. ToString on a null string field
            // would throw here, which is why the string fields start as string.Empty.
            FieldInfo[] fieldInfos = typeof(MainProgram).GetFields();
            foreach (FieldInfo field in fieldInfos)
            {
                string val = field.GetValue(program).ToString();
                if (field.FieldType == typeof(bool))
                {
                    // Lowercasing turns True and False into true and false, the form XmlSerializer
                    // reads back as bool.
                    val = val.ToLower();
                }
                programElement.SetAttribute(field.Name, val);
            }

            XmlElement assetbundlesElement = xmlDoc.CreateElement("assetbundles");
            gamepackageElement.AppendChild(assetbundlesElement);
            foreach (Resource asset in assetbundles)
            {
                XmlElement resourceElement = xmlDoc.CreateElement("Resource");
                assetbundlesElement.AppendChild(resourceElement);

                FieldInfo[] resInfos = typeof(Resource).GetFields();
                foreach (FieldInfo field in resInfos)
                {
                    String assetInfo = field.GetValue(asset).ToString();
                    if (field.FieldType == typeof(bool))
                    {
                        assetInfo = assetInfo.ToLower();
                    }
                    resourceElement.SetAttribute(field.Name, assetInfo);
                }
            }

            XmlElement zipElement = xmlDoc.CreateElement("zip");
            gamepackageElement.AppendChild(zipElement);
            FieldInfo[] zipInfos = typeof(Resource).GetFields();
            foreach (FieldInfo field in zipInfos)
            {
                string zipInfo = field.GetValue(zip).ToString();
                if (field.FieldType == typeof(bool))
                {
                    zipInfo = zipInfo.ToLower();
                }
                zipElement.SetAttribute(field.Name, zipInfo);
            }

            // Overwrites any existing file; dir must already exist or Save throws.
            xmlDoc.Save(configFile);
        }

        /// <summary>
        /// 读取XML
        /// </summary>
        public static GTGamePackage ReadXml(byte[] data)
        { 
           try
            {
                System.IO.MemoryStream mstream = new System.IO.MemoryStream(data);
                XmlReaderSettings settings = new XmlReaderSettings();
                // With a null resolver, external entities and DTD references are not fetched
                // during parsing.
                settings.XmlResolver = null;
                XmlReader reader = XmlReader.Create(mstream, settings);
                System.Xml.Serialization.XmlSerializer serial = new XmlSerializer(typeof(GTGamePackage));
                // Malformed or mismatched input is logged and yields null, so callers must check
                // the result.
                GTGamePackage package = serial.Deserialize(reader) as GTGamePackage; 
                return package;
            }
            catch (Exception ex)
            {
                Helper.LogError("xmlserializer.deserialize failed GTGamePackage.xml  error:" + ex);
                return null;
            }
        }

        /// <summary>
        /// Returns whatever the Java class's static GetPackageName returns; the initial literal is
        /// always overwritten before return.
        /// </summary>
        public static string GetAppId()
        {
            string appid = "com.cyrirel3.fallentitan";
            if (m_jc == null)
            {
                m_jc = new AndroidJavaClass("com.crystal.zalvefen.GTAndroidInterface");
            }
            appid = m_jc.CallStatic<string>("GetPackageName");
            return appid;
        }

        public static string getSDCardPath()
        {
            string sdkPath = "/sdcard";
            if (m_jc == null)
            {
                m_jc = new AndroidJavaClass("com.crystal.zalvefen.GTAndroidInterface");
            }
            // Like GetAppId, the initial value is overwritten by the Java call's result.
            sdkPath = m_jc.CallStatic<string>("getSDKCardPath");
            return sdkPath;
        }
    }
}
