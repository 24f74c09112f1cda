/*
 * Runs the channel SDK classes end to end. The Android bridge records each Java call and answers
 * from a preset table, the login menu reacts to SDK events, and payments go through the in-process
 * GameServer. The constructor resets the engine, gives each test its own data path and installs a
 * known UserData, whose name, level and id later appear in the user info sent before paying. Sdk
 * routes all three SDK callbacks into one list, so tests can check the order of results; Device
 * lists the recorded Java calls and Popup reads the common message box.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using UnityEngine;
using URunWebAPI.Models;
using Xunit;

// J49/J50: the channel SDKs against the device stand-in, the in-process server and its HTTP endpoint on 127.0.0.1.
public class SdkTests
{
    readonly List<string> said = new List<string>();

    public SdkTests()
    {
        Engine.Reset();
        Engine.DataPath = Path.Combine(Path.GetTempPath(), "urun-sdk-" + Guid.NewGuid().ToString("N"));
        UserData.Instance = new UserData { id = 7, name = "跑者", level = 3 };
    }

    T Sdk<T>() where T : SparkSDK
    {
        var sdk = new GameObject("SDK").AddComponent<T>();
        sdk.loginCallback = (ok, account, msg) => said.Add("login " + ok + " " + account + " " + msg);
        sdk.logoutCallback = msg => said.Add("logout " + msg);
        sdk.chargeCallback = (ok, msg) => said.Add("charge " + ok + " " + msg);
        return sdk;
    }

    AndroidDefaultSDK Android(string channel)
    {
        // The channel answer has to be in place before init, which asks the device for it first.
        AndroidJavaObject.Answers["getChannelID"] = channel;
        var sdk = Sdk<AndroidDefaultSDK>();
        sdk.init();
        return sdk;
    }

    static List<string> Device()
    {
        // Calls named "current" are dropped, so the list holds only the SDK's own calls. Arguments
        // are joined with commas inside parentheses, as in doPay(id:6).
        return AndroidJavaObject.Calls.Where(c => c.Method != "current")
            .Select(c => c.Method + (c.Args.Length == 0 ? "" : "(" + string.Join(",", c.Args) + ")")).ToList();
    }

    static StartCheckLogintMenu LoginMenu()
    {
        return SparkSingleton<UIManager>.Instance.popMenu<StartCheckLogintMenu>("StartCheckLogintMenu");
    }

    static string Popup()
    {
        // The message is found by object names, so this reads the first CommonMenu that
        // GameObject.Find returns.
        return GameObject.Find("CommonMenu").FindDescendant("txt").GetComponent<UILabel>().text;
    }

    static string Captured(Action run)
    {
        var output = new StringWriter();
        var old = Console.Out;
        Console.SetOut(output);
        try { run(); } finally { Console.SetOut(old); }
        return output.ToString();
    }

    [Fact]
    public void J49_AndroidDefaultSDK_signs_in_and_pays_through_the_device_and_the_server()
    {
        var sdk = Android("tencent");
        Assert.Equal("tencent", sdk.channelID);
        var menu = LoginMenu();   // posts EVENT_SDK_ADJUST: tencent shows its own buttons
        Assert.False(menu.m_btnLogin.activeSelf);
        Assert.True(menu.m_btnsSDK.activeSelf);

        sdk.login();
        Assert.Equal(new[] { "getChannelID", "doLogin" }, Device());
        // The account result is handed in as if from the device; the login callback is checked
        // only after the engine steps.
        sdk.onAccountResult("tencent:openid01");
        Engine.Step(0.1f);
        Assert.Equal("login True tencent:openid01 登录成功", said.Last());

        sdk.charge("Diamond60");
        Engine.Step(0.1f);
        var calls = Device();
        // calls[2] and calls[3] follow getChannelID and doLogin. Charging first sends the user's
        // info, then asks the device to pay using the server's latest order id.
        Assert.StartsWith("setUserInfo({", calls[2]);
        Assert.Contains("\"name\":\"跑者\",\"level\":3,\"id\":\"7\",\"serverid\":1", calls[2]);
        Assert.Equal("doPay(" + GameServer.Orders.Last().OrderId + ":6)", calls[3]);

        var log = Captured(() =>
        {
            sdk.onPayResult("1:openid01:key:pf:pfkey");
            sdk.onCheckAndUpdateOrder("1:openid01:key:pf:pfkey");
            Engine.Step(0.1f);
        });
        // Splitting on the log line and subtracting one counts how often it appears: once for the
        // pay result and once for the order check.
        Assert.Equal(2, log.Split("[REST] sdk/tencent/ysdk -> answered").Length - 1);
        Assert.Equal("已支付订单：0", Popup());

        sdk.logout();
        sdk.release();
        // Skip(4) drops the four calls checked above.
        Assert.Equal(new[] { "doLogout", "doQuit" }, Device().Skip(4));
        Assert.Equal("logout 返回登录界面", said.Last());
    }

    [Fact]
    public void J50_ValnetorSDK_shows_its_login_view_checks_the_passport_and_the_web_charge_comes_back_unpaid()
    {
        // The HTTP endpoint is started only in this test, and the web charge here goes over it.
        GameServer.Listen();
        var sdk = Sdk<ValnetorSDK>();
        sdk.loginGO = Resources.Load<GameObject>("Client/UI720/ValnetorLogin");
        var menu = LoginMenu();
        sdk.login();
        Assert.False(menu.m_btnLogin.activeSelf);
        Assert.True(UIRoot.list[0].transform.Find("ValnetorLogin").gameObject.activeInHierarchy);

        sdk.doLogin("nobody");
        sdk.doLogin("valnetor01");
        Engine.Step(0.1f);
        // The unknown account fails and the known one succeeds, and both are reported after one
        // step in call order.
        Assert.Equal(new[] { "login False nobody 账号不存在", "login True valnetor01 登录成功" }, said);

        var log = Captured(() =>
        {
            sdk.charge("Diamond60");
            Engine.Frame();
            Assert.NotNull(GameObject.Find("WaitPanel"));
            // Frames are pumped until the third callback arrives or 20 s pass. The extra frame
            // afterwards gives the UI one more update before the wait panel is checked.
            for (var end = DateTime.Now.AddSeconds(20); said.Count < 3 && DateTime.Now < end; Thread.Sleep(10))
                Engine.Frame();
            Engine.Frame();
        });
        Assert.Equal("charge False 402 Payment Required", said.Last());
        Assert.Null(GameObject.Find("WaitPanel"));
        Assert.Matches("INFO Log4NetHelper .*- unpaid Diamond60", log);
    }

    [Theory]
    [InlineData("-1", "网络异常，请重启客户端后重试")]
    [InlineData("1", "网络异常，请重启客户端后重试")]
    [InlineData("2", "已是最新版本")]
    [InlineData("3", "有最新版本，在WIFI环境会自动更新")]
    public void AndroidDefaultSDK_onGameUpdate_shows_the_message_of_each_code(string code, string message)
    {
        Android("ucsa").onGameUpdate(code);
        Assert.Equal(message, Popup());
    }

    [Fact]
    public void AndroidDefaultSDK_order_refused_by_the_server_shows_its_message_instead_of_paying()
    {
        var sdk = Android("vivosa");
        LoginMenu();   // vivosa hides the common button and logs in at once
        Assert.Equal("doLogin", Device().Last());
        // The server refuses this product, so its message is shown in place of a device payment.
        sdk.charge("Gold2000");
        Engine.Step(0.1f);
        Assert.Equal("未知商品：Gold2000", Popup());
        Assert.DoesNotContain(Device(), c => c.StartsWith("doPay"));
    }
}
