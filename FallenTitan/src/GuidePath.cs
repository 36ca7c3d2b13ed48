/*
 * A plain data holder that pairs a path string with a guide id, type and level; the empty
 * constructor leaves path null and the numbers zero.
 */
using UnityEngine;

public class GuidePath
{
    public string path;

    public int guideId;

    public int guideType;

    public int guideLevel;

    public GuidePath() { }

    public GuidePath(string path, int guideId, int guideType, int guideLevel)
    {
        this.path = path;
        this.guideId = guideId;
        this.guideType = guideType;
        this.guideLevel = guideLevel;
    }
}
