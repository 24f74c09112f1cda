// Stand-in for the game's tutorial-guide manager: a triggered guide runs for one frame and is then finished.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GuideManager2 : SparkSingleton<GuideManager2>
{
    readonly HashSet<int> finished = new HashSet<int>();
    readonly List<int> running = new List<int>();

    public bool isGuideFinished(int guideId)
    {
        return finished.Contains(guideId);
    }

    public void TriggerGuide(int guideId)
    {
        if (finished.Contains(guideId) || running.Contains(guideId))
            return;
        running.Add(guideId);
        StartCoroutine(RunGuide(guideId));
    }

    public IEnumerator TriggerGuideAndWait(int guideId)
    {
        TriggerGuide(guideId);
        while (!isGuideFinished(guideId))
            yield return null;
    }

    public void CheckUnfinishedGuide()
    {
        foreach (var id in running)
            Debug.Log("Guide " + id + " not finished yet");
    }

    IEnumerator RunGuide(int guideId)
    {
        Debug.Log("Guide " + guideId + " started");
        yield return null;
        running.Remove(guideId);
        finished.Add(guideId);
        Debug.Log("Guide " + guideId + " finished");
    }
}
