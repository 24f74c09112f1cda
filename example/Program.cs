using System;
using System.IO;
using System.Linq;
using System.Net;
using UnityEngine;
using uLobby;
using URunWebAPI.GameConfig;
using URunWebAPI.Models;

// The start: does Unity's part (scene, frames, touches, clicks) and prints what the game's own code did.
public static class Program
{
    public static void Main(string[] args)
    {
        Engine.Reset();
        Engine.DataPath = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "urun-example");
        UserData.Instance = new UserData { id = 1, name = "跑者", level = 1, gold = 1000, diamond = 100 };
        Console.WriteLine("data: " + Engine.DataPath);

        // the level: the player, an AI ahead of it, a run trigger and a rubber-band zone
        var player = Body<Player>("Player", 0f);
        var ai = Body<AI>("AI", 3f);
        ai.gameObject.AddComponent<RunMotor>();
        ai.AIView = HeroView.HeroFire;
        var viewHolder = new GameObject("ViewHolder");
        viewHolder.transform.parent = ai.transform;
        new GameObject("View").transform.parent = viewHolder.transform;
        var run = Trigger<TrigAiToRun>("TrigAiToRun", 1f);
        run.heroAi = new Hero[] { ai };
        var zone = Trigger<TrigToAdjustAIPower>("TrigToAdjustAIPower", 20f);

        // as the spawn triggers do: the AI joins the race with the level's ration
        SparkSingleton<ClientBattleManager>.Instance.addHero(ai);
        ai.InitAIAttr(new OneBattleRation { missile = 0, speed = 0f, staminaRatio = 1f });
        Engine.Frame();
        Console.WriteLine("AI " + ai.name + ": stamina " + ai.Stamina + ", " + ai.RunStatus);

        // the shop: popped through UIManager, then the gold tab clicked
        var shop = SparkSingleton<UIManager>.Instance.popMenu<ShopMenuLogic>("ShopMenu");
        Engine.Step(0.1f);
        Prices("diamond tab", shop);
        NGUIHost.Click(shop.gameObject.FindChild("tab2"));
        Engine.Step(0.1f);
        Prices("gold tab", shop);

        // the race: the zone slows the AI ahead, the player touches the run trigger
        zone.Init(UserConfig.Instance.IsHardMode());
        var playerCollider = player.GetComponent<Collider2D>();
        run.SendMessage("OnTriggerEnter2D", playerCollider);
        zone.SendMessage("OnTriggerEnter2D", playerCollider); // the zone only reacts to AIs
        Engine.Step(2f);
        Speed("AI running (ahead of the player)", ai);

        // the AI reaches the zone: back to its normal power
        zone.SendMessage("OnTriggerEnter2D", ai.GetComponent<Collider2D>());
        Engine.Step(1f);
        Speed("AI in the zone", ai);

        // the game saves the player's settings under the data folder
        UserConfig.Instance.localSave();
        Console.WriteLine("prefs: " + string.Join(", ", Directory.GetFiles(Engine.DataPath).Select(Path.GetFileName)));

        // the dedicated game server, as the server build starts it: it listens and registers with the lobby
        int gamePort = Setting("URUN_GAME_PORT", 7000), lobbyPort = Setting("URUN_LOBBY_PORT", 7001);
        LobbyHost.ListenPort = lobbyPort;
        var server = new GameObject("SparkServer").AddComponent<SparkServer>();
        server.createServer(gamePort, 10);
        server.connectToLobby(ServerManager.Instance.SERVER_HOST, lobbyPort);
        foreach (var s in LobbyHost.Servers)
            Console.WriteLine("lobby: " + s.type + " server " + s.host + ":" + s.port + ", level " + s.level + ", " + s.maxPlayers + " players");

        // a client joins it as the matching menu does
        RMDEMO_Client.Instance.onConnectToServer = (infos, progress) => Console.WriteLine("client: connected to the game server");
        RMDEMO_Client.Instance.ConnectServer(new IPEndPoint(IPAddress.Parse(ServerManager.Instance.SERVER_HOST), gamePort), "", HeroView.HeroFire, 1);
    }

    // a number from the environment, else the default
    static int Setting(string name, int fallback)
    {
        int value;
        return int.TryParse(Environment.GetEnvironmentVariable(name), out value) ? value : fallback;
    }

    // a hero body: rigid body, collider, tagged "Player" like the game's racers
    static T Body<T>(string name, float x) where T : Hero
    {
        var go = new GameObject(name);
        go.tag = "Player";
        go.transform.position = new Vector3(x, 0f, 0f);
        go.AddComponent<Rigidbody2D>();
        go.AddComponent<BoxCollider2D>();
        return go.AddComponent<T>();
    }

    static T Trigger<T>(string name, float x) where T : MonoBehaviour
    {
        var go = new GameObject(name);
        go.transform.position = new Vector3(x, 0f, 0f);
        go.AddComponent<BoxCollider2D>().isTrigger = true;
        return go.AddComponent<T>();
    }

    static void Prices(string title, ShopMenuLogic shop)
    {
        var cells = shop.itemGrid.GetChildList().Select(t => t.GetComponent<UIShowCostItem>());
        Console.WriteLine("shop " + title + ": " + string.Join(", ", cells.Select(c => c.getLabel.text + " for " + c.costLabel.text)));
    }

    static void Speed(string title, AI ai)
    {
        Console.WriteLine(title + ": x " + ai.transform.position.x.ToString("0.0") + ", speed "
            + ai.GetComponent<Rigidbody2D>().velocity.x.ToString("0.0") + ", " + ai.RunStatus);
    }
}
