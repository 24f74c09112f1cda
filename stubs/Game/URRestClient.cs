// Stand-in for the game's REST client: each call is a coroutine answered by the stand-in server (GameServer).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using RestSharp;
using UnityEngine;
using URunWebAPI;
using URunWebAPI.GameConfig;
using URunWebAPI.Models;

public class URRestClient : SparkSingleton<URRestClient>
{
    // the server's base URL: env URUN_CENTER_API, else the stand-in server on this machine
    public string CenterAPI
    {
        get
        {
            var url = Environment.GetEnvironmentVariable("URUN_CENTER_API");
            return string.IsNullOrEmpty(url) ? "http://127.0.0.1:" + GameServer.HttpPort + "/" : url;
        }
    }

    public IEnumerator getItemCost(int type, Action<string> callback)
    {
        yield return null;
        callback(GameServer.GetItemCost(type));
    }

    public IEnumerator doTokenLottery(Action<RewardResult> callback)
    {
        yield return null;
        callback(GameServer.TokenLottery(UserData.Instance));
    }

    public IEnumerator GetTreasureBox(bool isContinuous, Action<RewardResult> callback)
    {
        yield return null;
        callback(GameServer.TreasureBox(UserData.Instance, isContinuous));
    }

    public IEnumerator getWeekCheckAll(Action<CommonResult> callback)
    {
        yield return null;
        callback(new CommonResult(true, GameServer.WeekRewards));
    }

    public IEnumerator RequestActivityNotice(Action<ActivityNotice> callback)
    {
        yield return null;
        callback(GameServer.Notice);
    }

    public IEnumerator useCDKey(string cdk, Action<CommonResult> callback)
    {
        yield return null;
        callback(GameServer.UseCDKey(cdk));
    }

    // interactive: an interrupted call tells the user
    public IEnumerator CallCenter<T>(RestTask<T> task)
    {
        yield return StartCoroutine(CallCenterWithoutInteractive(task));
        if (task.interrupted)
            SparkSingleton<UIManager>.Instance.PopCommonMenu("网络异常：" + task.request.Resource);
    }

    public IEnumerator CallCenterWithoutInteractive<T>(RestTask<T> task)
    {
        yield return null;
        var args = task.request.Parameters.ToDictionary(p => p.Name, p => p.Value == null ? null : p.Value.ToString());
        object answer = GameServer.Call(task.request.Resource, args);
        task.interrupted = !(answer is T);
        var response = new RestResponse<T> { StatusCode = task.interrupted ? System.Net.HttpStatusCode.NotFound : System.Net.HttpStatusCode.OK };
        if (!task.interrupted)
            response.Data = (T)answer;
        task.response = response;
        Debug.Log("[REST] " + task.request.Resource + " -> " + (task.interrupted ? "interrupted" : "answered"));
    }
}
