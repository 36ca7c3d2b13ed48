/*
 * Loads the world map from two XML text assets in an asset bundle and answers lookups against it
 * by id or name. LoadXml runs as a coroutine through the scene manager. It waits for world.txt and
 * parses it into a city, chapter and dungeon tree keyed by id, then waits for otherScene.xml and
 * fills a separate id-keyed table of other scenes. Lookups scan these dictionaries linearly and
 * return -1, null or ST_None when nothing matches. Any lookup that reaches citys or
 * m_OtherSceneData before LoadXml has parsed the matching file throws a NullReferenceException.
 */
using System.Collections.Generic;

namespace FallenTitan {
    public class FTWorldInformation {
        /// <summary>
        /// Keyed by city id and rebuilt from scratch on every Parse, so a second load replaces all
        /// earlier cities.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, FTWorldInformation.City> citys;
        /// <summary>
        /// Holds scenes that are not part of the city tree; only the first entry read for an id is
        /// kept.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, FTWorldInformation.SceneInfo> m_OtherSceneData;

        public FTWorldInformation() {
        }

        /// <summary>
        /// Created when the class is first used, so Instance returns the same object on every call.
        /// </summary>
        private static FTWorldInformation mFTWorldInformation = new FTWorldInformation();
        public static FTWorldInformation Instance() {
            return mFTWorldInformation;
        }

        /// <summary>
        /// The world file must be parsed before the other-scene file. If either load leaves
        /// something other than a TextAsset in its holder, reading its text throws and the
        /// coroutine stops at that point.
        /// </summary>
        public System.Collections.IEnumerator LoadXml() {
            ZalveFen.GTResourceManager.ObjectHolder holder = new ZalveFen.GTResourceManager.ObjectHolder();
            // Each yield suspends LoadXml until the bundle-loading coroutine has finished and set
            // holder.obj.
            yield return FTSceneManager.GetManager().StartCoroutine(ZalveFen.GTResourceManager.AssetBundleLoadAsync(holder, "text/scene xml/world.txt", typeof(UnityEngine.TextAsset)));
            UnityEngine.TextAsset asset = holder.obj as UnityEngine.TextAsset;
            System.Xml.XmlDocument xml = new System.Xml.XmlDocument();
            xml.LoadXml(asset.text);
            this.Parse(xml);

            ZalveFen.GTResourceManager.ObjectHolder otherSceneHolder = new ZalveFen.GTResourceManager.ObjectHolder();
            yield return FTSceneManager.GetManager().StartCoroutine(ZalveFen.GTResourceManager.AssetBundleLoadAsync(otherSceneHolder, "text/scene xml/otherScene.xml", typeof(UnityEngine.TextAsset)));
            UnityEngine.TextAsset otherSceneAsset = otherSceneHolder.obj as UnityEngine.TextAsset;
            System.Xml.XmlDocument otherSceneXml = new System.Xml.XmlDocument();
            otherSceneXml.LoadXml(otherSceneAsset.text);
            this.parseOtherScene(otherSceneXml);
        }

        /// <summary>
        /// levelMin and levelMax stay 0 unless the level attribute has exactly two comma-separated
        /// parts.
        /// </summary>
        public class City {
            public string name;
            public short levelMin;
            public short levelMax;
            public int id;
            public string sceneId;
            public string description;
            public System.Collections.Generic.Dictionary<int, FTWorldInformation.Chapter> chapters;

            public City() {
            }
        }

        public class Chapter {
            public string name;
            public int id;
            public System.Collections.Generic.Dictionary<int, FTWorldInformation.Dungeon> dungeons;
            public Chapter() {
            }
        }

        public class Dungeon {
            public string name;
            public int id;
            public string sceneId;
            public string type;
            public string description;
            /// <summary>
            /// Holds map coordinates already shifted and flipped by Parse, not the raw values from
            /// the file.
            /// </summary>
            public UnityEngine.Vector2 pos;
            public int copy_type;
            public int copy_group;
            public int copy_rank;

            public Dungeon() {
            }
        }

        public class SceneInfo {
            public string name;
            public int id;
            public string sceneId;
            public BATTLETYPE type;

            public SceneInfo() {
            }
        }

        /// <summary>
        /// Only top-level elements named city are read, but every child of a city is read as a
        /// chapter and every child of a chapter as a dungeon. Dictionary.Add throws on a repeated
        /// key, so city ids, chapter ids within a city and dungeon ids within a chapter must be
        /// unique, or parsing aborts.
        /// </summary>
        private void Parse(System.Xml.XmlDocument xml) {
            this.citys = new System.Collections.Generic.Dictionary<int, FTWorldInformation.City>();
            foreach (System.Xml.XmlElement cityElm in xml.DocumentElement.ChildNodes) {
                if (cityElm.Name == "city") {
                    FTWorldInformation.City city = new FTWorldInformation.City();
                    city.name = cityElm.GetAttribute("name");
                    // For example, "10,20" gives levelMin 10 and levelMax 20, and "10" leaves both
                    // at 0.
                    string[] levelRange = cityElm.GetAttribute("level").Split(',');
                    if (levelRange.Length == 2) {
                        city.levelMin = System.Convert.ToInt16(levelRange[0]);
                        city.levelMax = System.Convert.ToInt16(levelRange[1]);
                    }
                    // Convert.ToInt32 throws a FormatException if the attribute is not an integer,
                    // and that ends the whole load.
                    city.id = System.Convert.ToInt32(cityElm.GetAttribute("id"));
                    city.sceneId = cityElm.GetAttribute("sceneId");
                    city.description = cityElm.GetAttribute("description");
                    Dictionary<int, FTWorldInformation.Chapter> chapters =
                        new Dictionary<int, FTWorldInformation.Chapter>();
                    foreach (System.Xml.XmlElement chapterElm in cityElm.ChildNodes) {
                        FTWorldInformation.Chapter chapter = new FTWorldInformation.Chapter();
                        chapter.name = chapterElm.GetAttribute("name");
                        chapter.id = System.Convert.ToInt32(chapterElm.GetAttribute("id"));
                        Dictionary<int, FTWorldInformation.Dungeon> dungeons =
                            new Dictionary<int, FTWorldInformation.Dungeon>();
                        foreach (System.Xml.XmlElement dungeonElm in chapterElm.ChildNodes) {
                            FTWorldInformation.Dungeon dungeon = new FTWorldInformation.Dungeon();
                            dungeon.name = dungeonElm.GetAttribute("name");
                            dungeon.id = System.Convert.ToInt32(dungeonElm.GetAttribute("id"));
                            // These three copy attributes are required integers on every dungeon
                            // element, just like id.
                            dungeon.copy_type = System.Convert.ToInt32(dungeonElm.GetAttribute("copytype"));
                            dungeon.copy_group = System.Convert.ToInt32(dungeonElm.GetAttribute("copygroup"));
                            dungeon.copy_rank = System.Convert.ToInt32(dungeonElm.GetAttribute("copyrank"));
                            dungeon.sceneId = dungeonElm.GetAttribute("sceneId");
                            dungeon.type = dungeonElm.GetAttribute("type");
                            dungeon.description = dungeonElm.GetAttribute("description");
                            // For example, "1124,395" becomes (1124 - 1024, -395 + 495) = (100,
                            // 100). X is shifted left and Y is flipped and shifted. Any value
                            // other than exactly two parts leaves pos at (0, 0).
                            string[] posStrs = dungeonElm.GetAttribute("pos").Split(',');
                            if (posStrs.Length == 2) {
                                dungeon.pos = new UnityEngine.Vector2(
                                    (System.Convert.ToSingle(posStrs[0]) - 1024.0f),
                                    (-System.Convert.ToSingle(posStrs[1]) + 495.0f));
                            }
                            // The same dungeon id may appear in two different chapters, but id
                            // lookups then return whichever one they reach first.
                            dungeons.Add(dungeon.id, dungeon);
                        }
                        chapter.dungeons = dungeons;
                        chapters.Add(chapter.id, chapter);
                    }
                    city.chapters = chapters;
                    citys.Add(city.id, city);
                }
            }
        }
        /// <summary>
        /// Every child of the root element is read as a scene, with no check on its name. Unlike
        /// Parse, a repeated id is skipped silently instead of throwing.
        /// </summary>
        private void parseOtherScene(System.Xml.XmlDocument xml) {
            this.m_OtherSceneData = new Dictionary<int, SceneInfo>();
            foreach (System.Xml.XmlElement sceneElm in xml.DocumentElement.ChildNodes) {
                FTWorldInformation.SceneInfo sceneInfo = new FTWorldInformation.SceneInfo();
                sceneInfo.name = sceneElm.GetAttribute("name");
                sceneInfo.id = System.Convert.ToInt32(sceneElm.GetAttribute("id"));
                sceneInfo.sceneId = sceneElm.GetAttribute("sceneId");
                // The integer is cast to BATTLETYPE without a range check, so any number is
                // accepted.
                sceneInfo.type = (BATTLETYPE)System.Convert.ToInt32(sceneElm.GetAttribute("sceneType"));

                if (!this.m_OtherSceneData.ContainsKey(sceneInfo.id)) {
                    this.m_OtherSceneData.Add(sceneInfo.id, sceneInfo);
                }
            }
        }

        /// <summary>
        /// Returns the id of the first chapter whose name matches exactly, in dictionary
        /// enumeration order.
        /// </summary>
        public int GetChapterId(string name) {
            foreach (KeyValuePair<int, FTWorldInformation.City> cityPair in this.citys) {
                foreach (KeyValuePair<int, FTWorldInformation.Chapter> chapterPair in cityPair.Value.chapters) {
                    if (chapterPair.Value.name == name) {
                        return chapterPair.Value.id;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Cities, dungeons and other scenes are searched as one id space. Each city's own id is
        /// checked before its dungeons, and other scenes only after all cities. Returns null when
        /// no entry has the id.
        /// </summary>
        public string getSceneIdById(int id) {
            foreach (FTWorldInformation.City city in this.citys.Values) {
                if (city.id == id) {
                    return city.sceneId;
                }
                foreach (FTWorldInformation.Chapter chapter in city.chapters.Values) {
                    foreach (FTWorldInformation.Dungeon dungeon in chapter.dungeons.Values) {
                        if (dungeon.id == id) {
                            return dungeon.sceneId;
                        }
                    }
                }
            }
            foreach (FTWorldInformation.SceneInfo sceneInfo in this.m_OtherSceneData.Values) {
                if (sceneInfo.id == id) {
                    return sceneInfo.sceneId;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the stored Dungeon object itself, not a copy, so changes to it are seen by later
        /// lookups.
        /// </summary>
        public FTWorldInformation.Dungeon getDungeonInfo(int id) {
            foreach (FTWorldInformation.City city in this.citys.Values) {
                foreach (FTWorldInformation.Chapter chapter in city.chapters.Values) {
                    foreach (FTWorldInformation.Dungeon dungeon in chapter.dungeons.Values) {
                        if (dungeon.id == id) {
                            return dungeon;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Scans the values instead of indexing, with the same result because Parse keys each city
        /// by its id.
        /// </summary>
        public string GetCitySceneId(int id) {
            foreach (KeyValuePair<int, FTWorldInformation.City> cityPair in this.citys) {
                if (cityPair.Value.id == id) {
                    return cityPair.Value.sceneId;
                }
            }
            return null;
        }

        /// <summary>
        /// Reverse of GetCitySceneId: returns the first city whose sceneId matches, or -1.
        /// </summary>
        public int GetCityId(string sceneId) {
            foreach (KeyValuePair<int, FTWorldInformation.City> cityPair in this.citys) {
                if (cityPair.Value.sceneId == sceneId) {
                    return cityPair.Value.id;
                }
            }
            return -1;
        }

        /// <summary>
        /// Builds a new array on each call, with the stored Dungeon objects as its elements. A
        /// chapter with no dungeons gives an empty array, and an unknown chapter id gives null.
        /// </summary>
        public FTWorldInformation.Dungeon[] GetDungeons(int chapterId) {
            foreach (KeyValuePair<int, FTWorldInformation.City> cityPair in this.citys) {
                foreach (KeyValuePair<int, FTWorldInformation.Chapter> chapterPair in cityPair.Value.chapters) {
                    if (chapterPair.Value.id == chapterId) {
                        System.Collections.Generic.List<FTWorldInformation.Dungeon> dungeons =
                            new System.Collections.Generic.List<FTWorldInformation.Dungeon>();
                        foreach (KeyValuePair<int, FTWorldInformation.Dungeon> pair in chapterPair.Value.dungeons) {
                            dungeons.Add(pair.Value);
                        }
                        return dungeons.ToArray();
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Searches in the same order as getSceneIdById, so both methods resolve a given id to the
        /// same entry.
        /// </summary>
        public SceneType getSceneTypeById(int id) {
            foreach (City city in this.citys.Values) {
                if (city.id == id) {
                    return SceneType.ST_City;
                }

                foreach (Chapter chapter in city.chapters.Values) {
                    foreach (Dungeon dungeon in chapter.dungeons.Values) {
                        if (dungeon.id == id) {
                            return SceneType.ST_PveDungeon;
                        }
                    }
                }
            }

            foreach (SceneInfo sceneInfo in this.m_OtherSceneData.Values) {
                if (sceneInfo.id == id) {
                    // Both bounds are exclusive, so the marker values themselves count as neither
                    // PvE nor PvP. A matching scene outside both ranges falls through to ST_None.
                    if (sceneInfo.type > BATTLETYPE.BATTLE_PVE_START && sceneInfo.type < BATTLETYPE.BATTLE_PVE_END) {
                        return SceneType.ST_PveDungeon;
                    }
                    else if (sceneInfo.type > BATTLETYPE.BATTLE_PVP_START && sceneInfo.type < BATTLETYPE.BATTLE_PVP_END) {
                        return SceneType.ST_PvpDungeon;
                    }
                }
            }

            return SceneType.ST_None;
        }
    }
}
