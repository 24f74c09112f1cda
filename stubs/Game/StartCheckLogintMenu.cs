// Stand-in for the game's login menu: its login button, the channel's own buttons, and the SDK-adjust event it posts.
using UnityEngine;

public class StartCheckLogintMenu : URMenuBase
{
    // the listener method the channel SDK provides (AndroidDefaultSDK.ShowButton)
    public const string EVENT_SDK_ADJUST = "ShowButton";

    public GameObject m_btnLogin;
    public GameObject m_btnsSDK;

    public override void onStart()
    {
        base.onStart();
        this.PostEvent(EVENT_SDK_ADJUST, EVENT_SDK_ADJUST);
    }

    public void setLoginBtnActive(bool active)
    {
        m_btnLogin.SetActive(active);
    }

    // the channel's own login buttons replace the common one
    public void SwitchLoginButtons()
    {
        m_btnLogin.SetActive(false);
        if (m_btnsSDK != null)
            m_btnsSDK.SetActive(true);
    }
}
