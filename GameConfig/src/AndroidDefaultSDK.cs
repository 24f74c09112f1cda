/*
 * Connects the game's SDK interface to a Java activity on Android. Each outgoing call goes to the
 * object that GetUnityPlayer caches, and the public methods that take one string parameter receive
 * results from the Java side. Login sends doLogin, and onAccountResult or onLoginFail then feed
 * the server check and loginCallback. A charge first fetches an order and stores it in
 * lastGoodType and lastOrderData, then sends doPay; payResultCoroutine later sends those stored
 * values, so a successful charge must come before any pay result.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections;
using URunWebAPI;
using URunWebAPI.Models;
using RestSharp;
using RestSharp.Deserializers;
using UnityEngine;

public class AndroidDefaultSDK : SparkSDK
{
    /// <summary>
    /// Java class that GetUnityPlayer looks up; its static field "current" supplies the object that
    /// every call goes to.
    /// </summary>
    const string className = "com.valnetor.sparkunitylauncher.SparkUnityActivity";
    /// <summary>
    /// Set by init from a static Java call, and overwritten whenever the getChannelID callback
    /// runs.
    /// </summary>
    string channelid;
    /// <summary>
    /// Order from the last successful charge; payResultCoroutine reads its OrderId.
    /// </summary>
    OrderData lastOrderData;
    string lastGoodType;
    /// <summary>
    /// Starts true. Once noLogout sets it to false, logout stops calling logoutCallback, and
    /// nothing in this class sets it back.
    /// </summary>
    bool isLogout = true;

    public override string channelID
    {
        get
        {
            // Logs on every read whether the id is set; the value can be null before init has run.
            if (string.IsNullOrEmpty(channelid))
                Debug.Log("channelid is null");
            else
                Debug.Log("channelid :" + channelid);
            return channelid;
        }
    }

    #region implemented abstract members of SparkSDK

    public override void init()
    {
        channelid = CallAndroidStatic<string>("getChannelID");
        // Only the three channel IDs compared here subscribe this object to the adjust event of
        // StartCheckLogintMenu; any other channel registers nothing.
        if (channelID == "tencent" || channelID == "ucsa" || channelID == "vivosa")
        {
            SparkNotification.Instance.AddListener(this,
                StartCheckLogintMenu.EVENT_SDK_ADJUST);
        }
    }

    void SetSDKUserInfo(UserData userdata)
    {
        // serverid is always 1, and the numeric user id is sent as a string. The property names
        // become the JSON keys passed to setUserInfo.
        var info = new SDKUserInfo { name = userdata.name,level = userdata.level,id = userdata.id.ToString(),serverid = 1};
        GetUnityPlayer().Call("setUserInfo", SimpleJson.SerializeObject(info));
    }

    public void ShowButton()
    {
        // The first channel swaps the login buttons. The other two hide the login button and start
        // login at once, so the player never presses it.
        if (channelID == "tencent")
        {
            SparkSingleton<UIManager>.Instance.getMenu<StartCheckLogintMenu>().SwitchLoginButtons();
        }
        if (channelID == "ucsa" || channelID == "vivosa")
        {
            SparkSingleton<UIManager>.Instance.getMenu<StartCheckLogintMenu>().m_btnLogin.SetActive(false);
            login();
        }
    }

    public void CallAndroid(string method)
    {
        GetUnityPlayer().Call(method);
    }

    public T CallAndroid<T>(string method)
    {
        return GetUnityPlayer().Call<T>(method);
    }

    /// <summary>
    /// CallStatic is made on the player object, and Unity resolves it against that object's Java
    /// class.
    /// </summary>
    public void CallAndroidStatic(string method)
    {
        GetUnityPlayer().CallStatic(method);
    }

    public T CallAndroidStatic<T>(string method)
    {
        return GetUnityPlayer().CallStatic<T>(method);
    }

    public override void logout()
    {
        // After noLogout has been received, only doLogout is sent and the login-screen callback is
        // skipped.
        if (isLogout)
            logoutCallback("返回登录界面");
        GetUnityPlayer().Call("doLogout");
    }

    public override void charge(string goodType)
    {
        // Sends the current user's info to Java before each payment.
        SetSDKUserInfo(UserData.Instance);
        StartCoroutine(getOrderData(goodType, (result) =>
                {
                    if (result.Success)
                    {
                        // Stored only on success, for payResultCoroutine to send later.
                        lastGoodType = goodType;
                        lastOrderData = result;
                        // Java receives "orderId:price"; for example, order 1234 at price 6 gives
                        // "1234:6".
                        GetUnityPlayer().Call("doPay", result.OrderId.ToString() + ":" + result.Price);
                    } else
                    {
                        // On failure the server message is shown, and the previously stored order
                        // stays unchanged.
                        SparkSingleton<UIManager>.Instance.PopCommonMenu(result.Message);
                    }

                }
            )
        );
    }

    public override void release()
    {
        GetUnityPlayer().Call("doQuit");
    }

    #endregion

    public override void login()
    {
        Debug.Log("Login..");
        GetUnityPlayer().Call("doLogin");
    }

    #region login android callback

    public void onAccountResult(string param)
    {
        Debug.Log("onAccountResult param:" + param);
        // Passes an empty first argument and the Java string as the second one;
        // ValnetorSDK.doLogin passes its passport as both.
        StartCoroutine(checkLoginWithServer(
            string.Empty,
            param,
            (result) => {
                loginCallback(result.Success, param, result.Message);
            }
        ));
    }

    public void onExit(string param)
    {
        Application.Quit();
    }

    public void noLogout(string param)
    {
        isLogout = false;
    }

    public void onGameLogout(string param)
    {
        logoutCallback("返回登录界面");
    }

    /// <summary>
    /// Asks for confirmation and quits only on yes; answering no leaves the game running.
    /// </summary>
    public void onGamePopExit(string param)
    {
        SparkSingleton<UIManager>.Instance.PopChooseMenu("是否要退出游戏？",
            yesno => {
                if (yesno)
                {
                    Debug.Log("退出游戏");
                    Application.Quit();
                }
            }
        );
    }

    public void onLoginFail(string param)
    {
        // The Java string is used as the failure message, with an empty account.
        loginCallback(false, string.Empty, param);
    }

    public void checkAndUpdateOrder()
    {
        GetUnityPlayer().Call("doCheckAndUpdateOrder");
    }

    public void onGameUpdate(string param)
    {
        // Codes -1 and 1 show a network-error message asking for a restart, 2 says the version is
        // current, and 3 says a newer one will update over WiFi. Any other code shows nothing.
        if (param == "-1" || param == "1")
        {
            SparkSingleton<UIManager>.Instance.PopCommonMenu("网络异常，请重启客户端后重试");
        } else if (param == "2")
        {
            SparkSingleton<UIManager>.Instance.PopCommonMenu("已是最新版本");
        } else if (param == "3")
        {
            SparkSingleton<UIManager>.Instance.PopCommonMenu("有最新版本，在WIFI环境会自动更新");
        }
    }

    public void getChannelID(string param)
    {
        channelid = param;
    }

    #endregion

    public void onPayResult(string param)
    {
        Debug.Log("start payresult coroutine");
        StartCoroutine(payResultCoroutine(param));
    }

    public void onCheckAndUpdateOrder(string param)
    {
        Debug.Log("start checkPayResult coroutine");
        StartCoroutine(checkResultCoroutine(param));
    }

    IEnumerator checkResultCoroutine(string param)
    {
        var req = new RestRequest("sdk/tencent/ysdk");
        // param must hold at least five colon-separated fields, in the order platform, openid,
        // openkey, pf, pfkey. With fewer fields, p[4] throws IndexOutOfRangeException.
        string[] p = param.Split(':');
        req.AddParameter("platform", p[0]);
        req.AddParameter("openid", p[1]);
        req.AddParameter("openkey", p[2]);
        req.AddParameter("pf", p[3]);
        req.AddParameter("pfkey", p[4]);
        // This request carries the session token; payResultCoroutine's request does not.
        req.AddParameter("token", URRestRequest.token);
        var task = new RestTask<URunWebAPI.Models.CommonResult>(req);
        yield return StartCoroutine(SparkSingleton<URRestClient>.Instance.CallCenter<URunWebAPI.Models.CommonResult>(task));

        // The server message is shown only when the call was not interrupted.
        if (!task.interrupted)
        {
            SparkSingleton<UIManager>.Instance.PopCommonMenu(task.response.Data.Message);
        }

    }

    IEnumerator payResultCoroutine(string param)
    {
        var req = new RestRequest("sdk/tencent/ysdk");
        string[] p = param.Split(':');
        req.AddParameter("platform", p[0]);
        req.AddParameter("openid", p[1]);
        req.AddParameter("openkey", p[2]);
        req.AddParameter("pf", p[3]);
        req.AddParameter("pfkey", p[4]);
        // Both values come from the last successful charge. If no charge has succeeded,
        // lastOrderData is null and the next line throws NullReferenceException.
        req.AddParameter("goodType", lastGoodType);
        req.AddParameter("order", lastOrderData.OrderId);
        var task = new RestTask<CommonResult>(req);
        
        // Waits for the call to finish but does not inspect its result.
        yield return StartCoroutine(SparkSingleton<URRestClient>.Instance.CallCenterWithoutInteractive(task));
    }

    #region Java相关操作

    AndroidJavaObject _playerObj;
    AndroidJavaClass _player;

    /// <summary>
    /// Creates the Java class and reads its "current" object on the first call only, then reuses
    /// both.
    /// </summary>
    AndroidJavaObject GetUnityPlayer()
    {
        if (_player == null)
        {
            _player = new AndroidJavaClass(className);
            _playerObj = _player.GetStatic<AndroidJavaObject>("current");
        }
        return _playerObj;
    }

    #endregion

    private class SDKUserInfo
    {
        public string name { get; set; }
        public int level { get; set; }
        public string id { get; set; }
        public int serverid { get; set; }
    }
}
