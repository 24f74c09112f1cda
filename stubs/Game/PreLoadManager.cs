// Stand-in for the game's preloader: resources and icons loaded by key and cached, progress reported to callbacks.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class PreLoadManager : SparkSingleton<PreLoadManager>
{
    readonly Dictionary<string, UnityEngine.Object> loaded = new Dictionary<string, UnityEngine.Object>();
    readonly List<string> pending = new List<string>();

    Sprite Icon(string folder, string name)
    {
        var path = "Client/Images/" + folder + "/" + name;
        UnityEngine.Object res;
        if (!loaded.TryGetValue(path, out res) || res == null)
            loaded[path] = res = Resources.Load<Sprite>(path);   // a blank placeholder named after the key when there is no art
        return res as Sprite;
    }

    public Sprite GetBlackManEye(string name) { return Icon("BlackManEye", name); }

    public Sprite GetBuffEffect(string name) { return Icon("BuffEffect", name); }

    public Sprite GetHeroRunProgIcon(string name) { return Icon("HeroRunProg", name); }

    public Sprite GetPlayerFaceIcon(string name) { return Icon("PlayerFace", name); }

    public Sprite GetTailIcon(string name) { return Icon("Tail", name); }

    public void PreLoadOneRes(string path, Action<float> onProgress)
    {
        loaded[path] = Resources.Load(path);
        if (onProgress != null)
            onProgress(1f);
    }

    // queued for the next StartPreLoadPVP
    public void AddOneRes(string path)
    {
        if (!pending.Contains(path))
            pending.Add(path);
    }

    public IEnumerator StartLoadPVPMap(string levelName, Action<float> onProgress)
    {
        var op = SceneManager.LoadSceneAsync(levelName);
        while (op != null && op.progress < 0.9f)
        {
            if (onProgress != null)
                onProgress(op.progress);
            yield return null;
        }
        if (onProgress != null)
            onProgress(1f);
    }

    public void UnLoadRes()
    {
        loaded.Clear();
    }

    // loads the queued resources and each racer's eye icon, one per frame
    public void StartPreLoadPVP(string levelName, AccountWaitInfo[] infos, Action<float> onProgress)
    {
        StartCoroutine(PreLoadPVP(levelName, infos ?? new AccountWaitInfo[0], onProgress));
    }

    IEnumerator PreLoadPVP(string levelName, AccountWaitInfo[] infos, Action<float> onProgress)
    {
        var paths = new List<string>(pending);
        pending.Clear();
        int total = paths.Count + infos.Length, done = 0;
        Debug.Log("PreLoad " + levelName + ": " + total + " resources");
        foreach (var path in paths)
        {
            loaded[path] = Resources.Load(path);
            Report(++done, total, onProgress);
            yield return null;
        }
        foreach (var info in infos)
        {
            GetBlackManEye(info.SpwanIndex.ToString());
            Report(++done, total, onProgress);
            yield return null;
        }
        if (total == 0 && onProgress != null)
            onProgress(1f);
    }

    static void Report(int done, int total, Action<float> onProgress)
    {
        if (onProgress != null)
            onProgress((float)done / total);
    }
}
