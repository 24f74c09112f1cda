// Stand-in for the game's channel SDK base: sign-in and orders answered by the stand-in server; nothing is paid by itself.
using System;
using System.Collections;
using UnityEngine;
using URunWebAPI.Models;

public abstract class SparkSDK : SparkBehaviour
{
    public abstract string channelID { get; }

    public abstract void init();
    public abstract void release();
    public abstract void login();
    public abstract void logout();
    public abstract void charge(string goodType);

    // set by the host (the SDK manager); by default they only log
    public Action<bool, string, string> loginCallback = (ok, account, msg) => Debug.Log("login " + ok + " " + account + ": " + msg);
    public Action<string> logoutCallback = msg => Debug.Log("logout: " + msg);
    public Action<bool, string> chargeCallback = (ok, msg) => Debug.Log("charge " + ok + ": " + msg);

    protected IEnumerator checkLoginWithServer(string passport, string param, Action<CommonResult> callback)
    {
        yield return null;
        var result = GameServer.CheckLogin(passport, param);
        if (result.Success)
            URRestRequest.token = result.Token;
        callback(result);
    }

    protected IEnumerator getOrderData(string goodType, Action<OrderData> callback)
    {
        yield return null;
        callback(GameServer.CreateOrder(UserData.Instance == null ? 0 : UserData.Instance.id, goodType));
    }
}
