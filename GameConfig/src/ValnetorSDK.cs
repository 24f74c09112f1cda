/*
 * Implements the game's SDK interface without a native bridge. Login shows a copy of a login
 * panel, and doLogin checks the passport from that panel with the server. Charging makes one HTTP
 * GET to the center API and reports the response text or the error through chargeCallback.
 */
using System.Collections;
using UnityEngine;
using URunWebAPI.Models;

public class ValnetorSDK : SparkSDK
{
    public override string channelID
    {
        get
        {
            return "valnetor";
        }
    }

    public GameObject loginGO;

    #region implemented abstract members of SparkSDK

    public override void init()
    {
    }

    public override void release()
    {
    }

    public override void login()
    {
        SparkSingleton<UIManager>.Instance.getMenu<StartCheckLogintMenu>().setLoginBtnActive(false);
        // Places the copy of loginGO under the first UIRoot at unit scale and the origin; loginGO
        // must be assigned before login runs.
        var go = loginGO.Clone();
        go.transform.SetParent(UIRoot.list [0].transform);
        go.transform.localScale = Vector3.one;
        go.transform.localPosition = Vector3.zero;
        go.SetActive(true);
    }

    public void doLogin(string passport)
    {
        // The passport is passed as both arguments and becomes the account value given to
        // loginCallback.
        StartCoroutine(checkLoginWithServer(
            passport,
            passport,
            result => {
                loginCallback(result.Success, passport, result.Message);
            }
        ));
    }

    public override void logout()
    {
        // Logs nobody out; it only calls logoutCallback with a message saying so.
        logoutCallback("并不会登出");
    }

    public override void charge(string goodType)
    {
        StartCoroutine(doCharge(goodType));
    }

    IEnumerator doCharge(string goodType)
    {
        // The wait panel stays up until the request ends, whether it succeeds or fails.
        var menu = SparkSingleton<UIManager>.Instance.popMenu<URMenuBase>("WaitPanel", true);
        var w = new WWW(SparkSingleton<URRestClient>.Instance.CenterAPI + "sdk/valnetor?id=" + UserData.Instance.id + "&good=" + goodType);
        yield return w;
        menu.unpopMe();
        Log4NetHelper.log(w.text);
        // A non-null error reports failure with that error; otherwise the raw response text goes
        // to chargeCallback as success.
        if (w.error != null)
        {
            chargeCallback(false, w.error);
        } else
        {
            chargeCallback(true, w.text);
        }
    }

    #endregion
}
