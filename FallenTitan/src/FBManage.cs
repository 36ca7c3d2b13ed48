/*
 * Holds the client-side tree of cities, chapters and dungeon sections, and applies unlock states
 * from a server GM_FBSection_OpenResult. A single shared instance comes from getInitialize;
 * ClearDetail empties the cities and drops that instance so the next call builds a fresh one.
 * UnlockNewFBDetail and UpdateFBDetail both walk chapters 1 to curChapter of city 10, match each
 * section to server info by copyID, and store unlockstate and fbSection. UnlockNewFBDetail also
 * collects sections whose state changed into a list read through GetAllNewUnlockFb. The lookups
 * search linearly and return null when nothing matches.
 */
using UnityEngine;
using PBMessage;
using System.Collections.Generic;

//城市主体数据
public class CityDetail
{
    public int Id;
    public string name;
    public int min_lv;
    public int max_lv;
    public string sceneId;
    public string description;

    /// <summary>
    /// The lookups index this list without a null check, so it must be assigned for every city in
    /// city_list.
    /// </summary>
    public List<ChapterDetail> chapterDetail;
}

//章节数据
public class ChapterDetail
{
    public int Id;
    public string name;

    /// <summary>
    /// Iterated by the update and lookup methods without a null check, so it must be assigned for
    /// every chapter.
    /// </summary>
    public List<FBDetail> fbDetail;
}

//副本数据
public class FBDetail
{
    public int chapterId; //章
    public int Id;        //节
    public string name;
    public int min_lv;
    public int max_lv;
    public int fatigue;
    public int x;
    public int y;
    public string sceneId;
    public string bossName;
    public string description;
    public int copytype;  //0表示剧情副本，1表示任务副本
    public int copygroup; //组类型
    public int copyrank;  //章节数量
    public int unlockstate; //0表示尚未解锁,1已解锁，2表示已通关

    /// <summary>
    /// Server info from the last update call that matched this section; null until then, which
    /// getNowLastFBDetail checks before reading canEnter.
    /// </summary>
    public GM_FBSection_Info fbSection;
}

public class FBManage
{
    private static FBManage fbManage;
    public List<CityDetail> city_list;

    public int now_num;
    public int now_diamond;
    public int now_buy_tired;
    public int buy_tired_num;
    public int now_chapter;
    public int star_num;

    /// <summary>
    /// Only UnlockNewFBDetail adds to this list; GetAllNewUnlockFb returns the same list object, so
    /// callers see later additions.
    /// </summary>
    private List<FBDetail> unlockNewFbList = new List<FBDetail>();

    //得到单例
    static public FBManage getInitialize()
    {
        // Created on the first request; later calls return the same object until ClearDetail
        // resets the static field.
        if (fbManage == null)
        {
            fbManage = new FBManage();
        }
        return fbManage;
    }

    public FBManage()
    {
        city_list = new List<CityDetail>();
    }

    public void ClearDetail()
    {
        city_list.Clear(); 
        // After this, getInitialize builds a new instance, while anyone still holding this one
        // keeps its now-empty city list.
        fbManage = null;
    }

    //得到新解锁副本数据列表
    public List<FBDetail> GetAllNewUnlockFb()
    {
        return unlockNewFbList;
    }

    //更新副本的详细数据
    public void UnlockNewFBDetail(GM_FBSection_OpenResult fb_list)
    {
        //遍历每一章节
        for (int i = 1; i <= fb_list.curChapter; i++)
        {
            // City 10 is fixed here; chapters not found in that city are skipped.
            ChapterDetail chapter_detail = getNowChapterDetail(10, i);
            if (chapter_detail != null)
            {
                //遍历本章节内的副本
                for (int j = 0; j < chapter_detail.fbDetail.Count; j++)
                {
                    // An empty sectionInfo ends the whole update at once, before any section is
                    // changed.
                    if (fb_list.sectionInfo.Count == 0)
                    {
                        return;
                    }

                    FBDetail fbDetail = chapter_detail.fbDetail[j];

                    //一次遍历，更新是否解锁
                    for (int n = fb_list.sectionInfo.Count - 1; n >= 0; n--)
                    {
                        // Server entries are scanned from last to first and the scan stops at the
                        // first copyID match, so when two entries share an ID the later one wins.
                        GM_FBSection_Info info = fb_list.sectionInfo[n];
                        if (info.copyID == fbDetail.Id)
                        {
                            // The state counts the leading unlocked entries minus one, starting at
                            // -1 and stopping at the first isUnlock of 0. For isUnlock values
                            // 1,1,0 it is 1; for 1,1,1 it is 2; an empty list or a leading 0 gives
                            // -1.
                            int lastUnlockState = -1;
                            for (int m = 0; m != info.info.Count; ++m)
                            {
                                if (info.info[m].isUnlock == 0)
                                {
                                    break;
                                }
                                ++lastUnlockState;
                            }

                            // Added when the new state differs from the stored one and is neither
                            // 0 nor 3 or higher, so a change to -1, 1 or 2 adds it. A section
                            // whose state changes again on a later call is added again.
                            if (fbDetail.unlockstate != lastUnlockState && lastUnlockState != 0 && lastUnlockState < 3)
                            {
                                //新解锁的副本
                                unlockNewFbList.Add(fbDetail);
                            }

                            // The stored state and server info are overwritten on every match,
                            // whether or not the section was recorded as new.
                            fbDetail.unlockstate = lastUnlockState;
                            fbDetail.fbSection = info;
                            break;
                        }
                    }
                }

            }
        }
    }

    //更新副本的详细数据
    public bool UpdateFBDetail(GM_FBSection_OpenResult fb_list)
    {
        //遍历每一章节
        for (int i = 1; i <= fb_list.curChapter; i++)
        {
            // Same walk and state rule as UnlockNewFBDetail, but nothing is recorded as newly
            // unlocked.
            ChapterDetail chapter_detail = getNowChapterDetail(10, i);
            if (chapter_detail != null)
            {
                //遍历本章节内的副本
                for (int j = 0; j < chapter_detail.fbDetail.Count; j++)
                {
                    if (fb_list.sectionInfo.Count == 0)
                    {
                        // Returns true here as on every other path, so the result never reports
                        // failure.
                        return true;
                    }

                    FBDetail fbDetail = chapter_detail.fbDetail[j];

                    //一次遍历，更新是否解锁
                    for (int n = fb_list.sectionInfo.Count - 1; n >= 0; n--)
                    {
                        GM_FBSection_Info info = fb_list.sectionInfo[n];
                        if (info.copyID == fbDetail.Id)
                        {

                            int unlockState = -1;
                            for (int m = 0; m != info.info.Count; ++m)
                            {
                                if (info.info[m].isUnlock == 0)
                                {
                                    break; ;
                                }
                                ++unlockState;
                            }

                            fbDetail.unlockstate = unlockState;
                            fbDetail.fbSection = info;
                            break;
                        }
                    }
                }

            }
        }

        return true;
    }

    //得到当前城主角界面内容
    public CityDetail getNowCityDetail(int sceneId)
    {
        // The parameter is compared with the city's Id field, not its sceneId string; the first
        // match is returned.
        for (int i = 0; i < city_list.Count; i++)
        {
            if (city_list[i].Id == sceneId)
                return city_list[i];
        }
        return null;
    }

    //得到某城第几章内容
    public ChapterDetail getNowChapterDetail(int sceneId, int chapterId)
    {

        CityDetail cur_city = getNowCityDetail(sceneId);
        if (cur_city == null)
        {
            return null;
        }

        // Returns the first chapter with a matching Id, or null when the city or chapter is
        // missing.
        for (int i = 0; i < cur_city.chapterDetail.Count; i++)
        {
            if (cur_city.chapterDetail[i].Id == chapterId)
            {
                return cur_city.chapterDetail[i];
            }
        }
        return null;
    }

    //得到当前选择副本内容
    public FBDetail getNowChooseFBDetail(int sceneId, int chapterId, int fbId)
    {
        // sceneId and chapterId are not used: every city and chapter is searched and the first
        // section whose Id equals fbId is returned.
        for (int i = 0; i < city_list.Count; i++)
        {
            CityDetail cur_city = city_list[i];
            if (cur_city == null)
            {
                continue;
            }

            for (int j = 0; j < cur_city.chapterDetail.Count; j++)
            {
                ChapterDetail chapter_detail = cur_city.chapterDetail[j];
                if (chapter_detail == null)
                {
                    continue;
                }

                for (int k = 0; k < chapter_detail.fbDetail.Count; k++)
                {
                    if (chapter_detail.fbDetail[k].Id == fbId)
                    {
                        return chapter_detail.fbDetail[k];
                    }
                }
            }
        }
        return null;
    }

    //得到当前最后一个副本信息
    public FBDetail getNowLastFBDetail()
    {
        // Looks in now_chapter of city 10 from the last section backwards for one the server
        // marked canEnter == 1.
        ChapterDetail chapter = getNowChapterDetail(10, now_chapter);
        if (chapter == null)
        {
            return null;
        }
        for (int i = chapter.fbDetail.Count - 1; i >= 0; i--)
        {
            FBDetail fb_one = chapter.fbDetail[i];
            if (fb_one.fbSection != null && fb_one.fbSection.canEnter == 1)
            {
                return fb_one;
            }
        }

        //如果本章没有，切换上一章
        if (now_chapter > 1)
        {
            // Only the one previous chapter is tried; if it is missing, or also has no enterable
            // section, the result is null.
            chapter = getNowChapterDetail(10, now_chapter - 1);
            if (chapter == null)
            {
                return null;
            }

            for (int i = chapter.fbDetail.Count - 1; i >= 0; i--)
            {
                FBDetail fb_one = chapter.fbDetail[i];
                if (fb_one.fbSection != null && fb_one.fbSection.canEnter == 1)
                {
                    return fb_one;
                }
            }
        }

        return null;
    }
}
