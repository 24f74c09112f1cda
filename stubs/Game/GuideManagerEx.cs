// Stand-in for the game's second guide manager: guides activated by id are remembered.
using System.Collections.Generic;
using UnityEngine;

public class GuideManagerEx : SparkSingleton<GuideManagerEx>
{
    public enum GuideId
    {
        ID2228 = 2228,
        ID2243 = 2243,
        ID2254 = 2254,
    }

    public readonly List<GuideId> ActiveGuides = new List<GuideId>();

    public void ActiveGuide(GuideId id)
    {
        ActiveGuide(id, null);
    }

    public void ActiveGuide(GuideId id, object param)
    {
        if (!ActiveGuides.Contains(id))
            ActiveGuides.Add(id);
        Debug.Log("Guide " + id + " active" + (param == null ? "" : " (" + param + ")"));
    }
}
