/*
 * Handles the finish menu: it sizes the mask collider and sends every listed button back to the
 * main menu.
 */
using UnityEngine;
using URunWebAPI.Models;
using Spark;
using URunWebAPI.GameConfig;
using URProtoData;

public class RMDEMO_finishMenuLogic : MenuBase
{
    public override void onStart()
    {
        Transform mask = cachedTransform.FindChild("mask");
        Vector2 limitSize = mask.GetComponent<UI2DSprite>().localSize;
        // The mask's collider takes the sprite's size, so clicks are blocked across the whole mask
        // area.
        mask.GetComponent<BoxCollider>().size = new Vector3(limitSize.x, limitSize.y, 1);
    }

    public override void OnClick(GameObject btn)
    {
        // Clicks are ignored while OnClickEnable is off.
        if (!OnClickEnable)
            return;

        switch (btn.name)
        {
            case "btnNext":
            case "btnConfig":
                returnToStartMenu();
                break;
            case "btnRefresh":
                returnToStartMenu();
                break;
        }
    }

    /// <summary>
    /// Closes the battle menu, opens the main menu, loads the empty client scene and then
    /// disconnects the client.
    /// </summary>
    private void returnToStartMenu()
    {
        SparkSingleton<UIManager>.Instance.unpopMenu<BattleMenuLogic>();
        popNextMenu("MainMenu");
        UnityEngine.SceneManagement.SceneManager.LoadScene("Client_Empty");
        RMDEMO_Client.Instance.DisConnect();
    }
}
