/*
 * Keeps one shared list of FTObstacle instances so obstacles can be found, removed or toggled by
 * their big_wave_num. Obstacles add themselves after creating their model. Wave-based lookups pass
 * the wave to the FindObstacle predicate through the static FindBigWaveNum, which each caller sets
 * just before it calls FindAll or RemoveAll.
 */
using UnityEngine;
using System.Xml.Serialization;
using System.Collections.Generic;

public class FTObstacleGroup
{
    static FTObstacleGroup m_instance;

    List<FTObstacle> m_all_obstacle;

    public FTObstacleGroup()
    {
        m_all_obstacle = new List<FTObstacle>();
    }

    public static FTObstacleGroup GetInstance()
    {
        if (m_instance == null)
        {
            m_instance = new FTObstacleGroup();
        }
        return m_instance;
    }

    public void AddObstacle(FTObstacle obstacle)
    {
        if (obstacle == null
            || m_all_obstacle == null)
        {
            return;
        }
        m_all_obstacle.Add(obstacle);
    }

    public bool DeleteObstacle(FTObstacle obstacle)
    {
        if (obstacle == null
          || m_all_obstacle == null)
        {
            return false;
        }
        // Returns true whether or not the obstacle was in the list.
        m_all_obstacle.Remove(obstacle);
        return true;
    }

    public bool DeleteObstacle(int wave_num)
    {
        if (m_all_obstacle == null)
        {
            return false;
        }
        FindBigWaveNum = wave_num;
        m_all_obstacle.RemoveAll(FindObstacle);
        return true;
    }

    public List<FTObstacle> FindObstacleByWave(int wave_num)
    {
        if (m_all_obstacle == null)
        {
            return null;
        }
        FindBigWaveNum = wave_num;
        List<FTObstacle> arr_obstacle = m_all_obstacle.FindAll(FindObstacle);
        return arr_obstacle;
    }

    /// <summary>
    /// Acts as the predicate's argument; it must be set before each FindAll or RemoveAll that uses
    /// FindObstacle.
    /// </summary>
    static int FindBigWaveNum;
    bool FindObstacle(FTObstacle obstacle)
    {
        if (m_all_obstacle == null)
        {
            return false;
        }
        if (obstacle.attribute.big_wave_num == FindBigWaveNum)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Drops destroyed entries first so that FindObstacle does not read attribute from a null
    /// entry; e.g. wave 2 with is_enable false deactivates every obstacle whose big_wave_num is 2.
    /// </summary>
    public void SetObstacleEnable(int big_wave_num, bool is_enable)
    {
        RemoveNullObstacle();
        FindBigWaveNum = big_wave_num;
        List<FTObstacle> arr_obstacle = FindObstacleByWave(big_wave_num);
        if (arr_obstacle != null
            && arr_obstacle.Count > 0)
        {
            for (int i = 0; i < arr_obstacle.Count; ++i)
            {
                FTObstacle ob = arr_obstacle[i];
                if (ob != null)
                {
                    ob.gameObject.SetActive(is_enable);
                }
            }
        }
    }

    public void RemoveNullObstacle()
    {
        if (m_all_obstacle == null)
        {
            return;
        }
        // Unity's overloaded == also reports destroyed obstacles as null, so they are removed as
        // well; i is decremented after RemoveAt so the element that shifts into slot i is still
        // checked.
        for (int i = 0; i < m_all_obstacle.Count; ++i)
        {
            FTObstacle ob = m_all_obstacle[i];
            if (ob == null)
            {
                m_all_obstacle.RemoveAt(i);
                --i;
            }
        }
    }

}
