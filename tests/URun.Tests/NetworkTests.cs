/*
 * Exercises the game's networking components over the loopback uLink and uLobby layers. Time is
 * driven through Engine.Frame and Engine.Step, so RPCs and periodic sends happen at predictable
 * points. The constructor resets the engine, gives each test its own temporary data path,
 * disconnects uLink, clears the lobby host and the ServerManager match state, and zeroes the
 * client delay, because all of that is static and would leak between tests. Helpers build
 * networked objects with allocated view IDs, attach Probe components that log incoming RPCs, and
 * capture console output. Each server a test starts listens on a port no other test uses.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using uLink;
using uLobby;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;

// J41, J43-J48: the game's network code over the in-process uLink/uLobby loopback (127.0.0.1 / ::1 only).
public class NetworkTests : IDisposable
{
    readonly ITestOutputHelper output;

    public NetworkTests(ITestOutputHelper output)
    {
        this.output = output;
        Engine.Reset();
        // A unique folder per test instance keeps files written under DataPath by one test away
        // from the next.
        Engine.DataPath = Path.Combine(Path.GetTempPath(), "urun-net-" + Guid.NewGuid().ToString("N"));
        uLink.Network.Disconnect();
        LobbyHost.Reset();
        ServerManager.Instance.match = null;
        ServerManager.Instance.lobbyClosed = false;
        // A zero client delay makes relayed positions and animations apply as soon as they arrive.
        // Tests that check buffering set their own delay later.
        SmoothPositionSync.clientDelayTime = 0;
    }

    // SparkServer.Awake turns SparkLog off and the network state is static: leave neither to other classes
    public void Dispose()
    {
        uLink.Network.Disconnect();
        Spark.SparkLog.EnableLog = true;
    }

    // records the RPCs its object receives and the side they ran on
    class Probe : UnityEngine.MonoBehaviour
    {
        /// <summary>
        /// Each entry records uLink.Network.isServer at the moment of the call. This lets tests
        /// tell whether an RPC ran on the server side (True) or the client side (False) of the
        /// loopback.
        /// </summary>
        public readonly List<string> Got = new List<string>();
        [RPC] void startRun() { Got.Add("startRun " + uLink.Network.isServer); }
        /// <summary>
        /// The method name has to match the RPC name that PositionBroadcaster sends for J43 to
        /// count the samples; only the position is logged.
        /// </summary>
        [RPC] void HandlePostionSync(Vector2 p, Vector2 v, ulong t) { Got.Add("pos " + p); }
        [RPC] void Ping(int n) { Got.Add("ping " + n + " " + uLink.Network.isServer); }
    }

    /// <summary>
    /// Every object made here gets a freshly allocated view ID, so RPCs can go through it. Compare
    /// the view without an ID in An_RPC_through_an_unassigned_view_is_not_sent.
    /// </summary>
    static GameObject Net(string name)
    {
        var go = new GameObject(name);
        go.AddComponent<uLink.NetworkView>().viewID = uLink.Network.AllocateViewID();
        return go;
    }

    static GameObject Child(GameObject parent, string name)
    {
        var c = new GameObject(name);
        // Passing false for worldPositionStays keeps the child at its local origin under the
        // parent.
        c.transform.SetParent(parent.transform, false);
        return c;
    }

    static IPEndPoint Loop(int port) { return new IPEndPoint(IPAddress.Loopback, port); }

    /// <summary>
    /// Redirects Console.Out while run executes and returns everything written. The finally block
    /// restores the old writer even if run throws.
    /// </summary>
    static string Captured(Action run)
    {
        var sw = new StringWriter();
        var old = Console.Out;
        Console.SetOut(sw);
        try { run(); } finally { Console.SetOut(old); }
        return sw.ToString();
    }

    // a battle object relaying animations to the "Hero1" below it; mine = the sender's own Animator
    static AnimationBroadcaster Battle(GameObject battle, out Animator remote, out Animator mine, List<string> synced)
    {
        var caster = battle.AddComponent<AnimationBroadcaster>();
        // The AnimationSync callback records each state name that arrives by relay, which keeps
        // relayed playback apart from local playback.
        battle.AddComponent<AnimationSync>().onAnimationSync = (s, t) => synced.Add(s);
        // The receiving Animator sits under Hero1/View, matching the "Hero1" name the tests pass
        // to the broadcaster. The sender's own Animator sits outside the battle, so its local
        // playback cannot be mistaken for a relayed one.
        remote = Child(Child(battle, "Hero1"), "View").AddComponent<Animator>();
        mine = new GameObject("Mine").AddComponent<Animator>();
        return caster;
    }

    [Fact]
    public void J41_Lightening_hits_the_hero_of_its_view_id_then_removes_itself()
    {
        uLink.Network.InitializeServer(4, 7800);
        var other = Net("Other").AddComponent<Hero>();
        var heroGo = Net("Hero");
        var hero = heroGo.AddComponent<Hero>();
        var anim = Child(heroGo, "View").AddComponent<Animator>();
        // The prefab is spawned with the hero's view ID, and the test expects the bolt to resolve
        // that ID to its target. The other hero is there to show that only that one is hit.
        new ServerBattleManager(1, new AccountWaitInfo[0], 0).ServerInstantiatePrefab("Client/Props/Lightening",
            Vector3.zero, heroGo.GetComponent<uLink.NetworkView>().viewID, 1, null);
        var bolt = UnityEngine.Object.FindObjectOfType<Lightening>();
        Assert.Same(hero, bolt.target);
        // One frame lets the bolt strike.
        Engine.Frame();
        Assert.False(hero.CanStand);
        Assert.True(other.CanStand);
        Assert.Equal("LighteningHit", anim.GetCurrentStateName(0));
        // The 1.05 s step is long enough for the bolt to have destroyed itself and for the hero to
        // stand again.
        Engine.Step(1.05f);
        // This uses == rather than Assert.Null because a destroyed Unity object only compares
        // equal to null through Unity's overloaded operator.
        Assert.True(bolt == null);
        Assert.True(hero.CanStand);
    }

    [Fact]
    public void J41_AI_startRun_on_the_server_runs_and_is_relayed_to_the_clients()
    {
        uLink.Network.InitializeServer(4, 7900);
        var go = Net("AI");
        var ai = go.AddComponent<AI>();
        var anim = Child(go, "View").AddComponent<Animator>();
        var probe = go.AddComponent<Probe>();
        // Called directly on the server, so the state and animation change at once, before any
        // frame runs.
        ai.startRun();
        Assert.Equal(HeroRunStatus.Run, ai.RunStatus);
        Assert.Equal("run", anim.GetCurrentStateName(0));
        Engine.Frame();
        // The relayed copy reaches the probe only after a frame, and it runs as a client-side
        // call, hence "False".
        Assert.Equal(new[] { "startRun False" }, probe.Got);
    }

    [Fact]
    public void J43_PositionBroadcaster_sends_every_interval_and_SmoothPositionSync_trails_the_hero_by_its_delay()
    {
        uLink.Network.InitializeServer(4, 7400);
        var hero = Net("Hero");
        hero.transform.position = new Vector3(3, 4, 0);
        hero.AddComponent<Rigidbody2D>().velocity = new Vector2(10, 0);
        var probe = hero.AddComponent<Probe>();
        var ghost = new GameObject("Ghost");
        bool? predicted = null;
        // init is given the ghost's transform and body to move, plus a callback that reports a
        // prediction flag; the test only checks that the flag becomes true.
        hero.AddComponent<SmoothPositionSync>().init(ghost.transform, ghost.AddComponent<Rigidbody2D>(), p => predicted = p);
        hero.AddComponent<PositionBroadcaster>();
        Engine.Step(0.04f);
        // the first sample (sent at 0.02 s) arrives a frame later and snaps into place
        Assert.Equal(3.2f, ghost.transform.position.x, 3);
        Assert.True(predicted);
        // From here on, samples are held back by 150 ms before playback.
        SmoothPositionSync.clientDelayTime = 150;
        Engine.Step(0.96f);
        Assert.Equal(10, probe.Got.Count);
        // every later sample is buffered and played back 150 ms late
        Assert.Equal(hero.transform.position.x - 1.5f, ghost.transform.position.x, 2);
        // Unity's Vector2 == compares approximately, so this tolerates small float drift.
        Assert.True(ghost.GetComponent<Rigidbody2D>().velocity == new Vector2(10, 0));
    }

    [Fact]
    public void J44_client_animation_goes_through_the_server_to_the_receiving_Animator()
    {
        // With PVE off, the broadcaster relays animations through the network; the next test shows
        // PVE keeping them local.
        SparkSingleton<ClientBattleManager>.Instance.IsPVE = false;
        var synced = new List<string>();
        var caster = Battle(Net("Battle"), out Animator remote, out Animator mine, synced);
        caster.playAnimation("Hero1", mine, "Jump");
        caster.SetAnimationBool("Hero1", mine, "Fly", true);
        Assert.Equal("Jump", mine.GetCurrentStateName(0));
        Assert.True(mine.GetBool("Fly"));
        Engine.Step(0.04f);   // client -> server -> client: a frame each way
        Assert.Equal("Jump", remote.GetCurrentStateName(0));
        Assert.True(remote.GetBool("Fly"));
        // Only playAnimation reaches the AnimationSync callback; the bool change is applied
        // without being reported there.
        Assert.Equal(new[] { "Jump" }, synced);
    }

    [Fact]
    public void A_relayed_animation_waits_for_its_delay_and_PVE_stays_local()
    {
        var synced = new List<string>();
        var caster = Battle(Net("Battle"), out Animator remote, out Animator mine, synced);
        // At this point IsPVE has not been set false, so the animation plays locally and nothing
        // is relayed.
        caster.playAnimation("Hero1", mine, "Jump");
        Assert.Equal("Jump", mine.GetCurrentStateName(0));
        Assert.Empty(synced);
        SparkSingleton<ClientBattleManager>.Instance.IsPVE = false;
        SmoothPositionSync.clientDelayTime = 200;
        caster.playAnimation("Hero1", mine, "Slide");
        caster.SetAnimationBool("Hero1", mine, "Fly", true);
        Engine.Step(0.1f);
        // After 0.1 s the 200 ms delay has not yet passed, so neither the state nor the bool has
        // reached the remote Animator.
        Assert.NotEqual("Slide", remote.GetCurrentStateName(0));
        Assert.False(remote.GetBool("Fly"));
        // A further 0.15 s brings the total to 0.25 s, past the 200 ms delay, so both changes
        // land.
        Engine.Step(0.15f);
        Assert.Equal("Slide", remote.GetCurrentStateName(0));
        Assert.True(remote.GetBool("Fly"));
    }

    [Fact]
    public void J45_SparkServer_listens_approves_registers_with_the_lobby_and_takes_match_RPCs()
    {
        // The lobby host listens on 7500 and the game server on 7501.
        LobbyHost.ListenPort = 7500;
        var server = new GameObject("Server").AddComponent<SparkServer>();
        var said = new List<string>();
        // The approval handler reads the login string the client passed to Connect ("tok") before
        // approving.
        server.PlayerApprovalHandler = a => { said.Add("approve " + a.loginData.Read<string>()); a.Approve(); };
        server.PlayerConnectedHandler = p => said.Add("in " + p.id);
        server.PlayerDisconnectHandler = p => said.Add("out " + p.id);
        server.createServer(7501, 10);
        server.connectToLobby("127.0.0.1", 7500);
        uLink.Network.Connect(Loop(7501), "", "tok");
        // Connect and Disconnect finish without a frame on the loopback, so all three handler
        // calls are already recorded on the next line.
        uLink.Network.Disconnect();
        Assert.Equal(3, said.Count);
        // said[1] serves as its own expectation because the player id is not known in advance. The
        // check is that the disconnect names the same player as the connect.
        Assert.Equal(new[] { "approve tok", said[1], said[1].Replace("in", "out") }, said);
        var s = Assert.Single(LobbyHost.Servers);
        Assert.Equal((7501, 10, ServerManager.Instance.LEVEL_NAME), (s.port, s.maxPlayers, s.level));
        // The first PrepareMatch gives the server match 3. The second arrives while the server is
        // busy, so match 3 stays and the lobby receives OnServerReady with 0 and SERVER_BUSY.
        LobbyHost.Call("PrepareMatch", (byte)3, 1, new AccountWaitInfo[0]);
        LobbyHost.Call("PrepareMatch", (byte)4, 1, new AccountWaitInfo[0]);
        Assert.Equal(3, ServerManager.Instance.match.matchId);
        var busy = Assert.Single(LobbyHost.Received);
        Assert.Equal("OnServerReady", busy.Key);
        Assert.Equal(new object[] { 0, (byte)Renvoro.Common.Protocol.DUNGEON_ENTER_ERROR_CODE.SERVER_BUSY }, busy.Value);
        LobbyHost.Call("OnCloseServer");
        Assert.True(ServerManager.Instance.lobbyClosed);
        // Exactly one lobby connection attempt was recorded, so the successful connect was not
        // repeated.
        Assert.Single(LobbyHost.Attempts);
    }

    [Fact]
    public void SparkServer_approves_by_itself_without_a_handler_and_retries_a_failed_lobby()
    {
        var server = new GameObject("Server").AddComponent<SparkServer>();
        bool connected = false;
        // No approval handler is set, yet the client below still gets connected.
        server.PlayerConnectedHandler = p => connected = true;
        server.createServer(7511, 10);
        uLink.Network.Connect(Loop(7511));
        Assert.True(connected);
        // No lobby listens on 7510, so the attempt list shows that address twice and nothing is
        // registered.
        server.connectToLobby("127.0.0.1", 7510);
        Assert.Equal(new[] { "127.0.0.1:7510", "127.0.0.1:7510" }, LobbyHost.Attempts);
        Assert.Empty(LobbyHost.Servers);
    }

    [Fact]
    public void J46_SparkClient_connects_with_approval_data_fails_without_server_and_hears_disconnect()
    {
        var client = new GameObject("Client").AddComponent<SparkClient>();
        var said = new List<string>();
        client.ConnErrorHandler = e => said.Add("error " + e);
        client.ConnectedHandler = (ep, data) => said.Add("connected " + ep.Port + " " + data.Read<string>());
        client.DisconnectHandler = m => said.Add("disconnected " + m);
        // Connecting before any server exists fails and is reported through ConnErrorHandler as
        // ConnectionFailed.
        client.Connect(Loop(7601));
        var server = new GameObject("Server").AddComponent<SparkServer>();
        // The value passed to Approve is sent back to the client, and ConnectedHandler reads it as
        // "room me".
        server.PlayerApprovalHandler = a => a.Approve("room " + a.loginData.Read<string>());
        server.createServer(7601, 10);
        client.Connect(Loop(7601), "pw", "me");
        uLink.Network.Disconnect();
        Assert.Equal(new[] { "error ConnectionFailed", "connected 7601 room me", "disconnected Disconnected" }, said);
    }

    [Fact]
    public void J47_SparkNetworkView_sends_through_a_view_with_an_id_and_SparkNetwork_tells_the_clock()
    {
        var go = Net("View");
        var probe = go.AddComponent<Probe>();
        var view = go.GetComponent<uLink.NetworkView>();
        // These three client calls are made before any server exists. They reach the probe only
        // after the server starts and a frame runs, and each is logged as having run on the
        // server.
        view.clientCallRPC("Ping", 1);
        view.clientUnreliableCall("Ping", 2);
        view.clientBufferedCall("Ping", 3);
        uLink.Network.InitializeServer(4, 7700);
        Assert.True(SparkNetwork.isServer);
        // RPCMode.Others from the server reaches the probe as a client-side call, hence "ping 4
        // False".
        view.serverCallRPC("Ping", RPCMode.Others, 4);
        Assert.Empty(probe.Got);
        Engine.Frame();
        Assert.Equal(new[] { "ping 1 True", "ping 2 True", "ping 3 True", "ping 4 False" }, probe.Got);
        ulong before = uLink.Network.timeInMillis;
        Engine.Step(0.04f);
        ulong now = SparkNetwork.networkTimeInMillis;
        // A 0.04 s step advances network time by exactly 40 ms. The fixed network time must lie
        // between that value and the current uLink time.
        Assert.Equal(before + 40, now);
        Assert.InRange(SparkNetwork.fixedNetworkTimeInMillis, now, uLink.Network.timeInMillis);
    }

    [Fact]
    public void An_RPC_through_an_unassigned_view_is_not_sent()
    {
        SparkSingleton<ClientBattleManager>.Instance.IsPVE = false;
        var battle = new GameObject("Battle");
        // This view never gets a view ID, unlike the ones made by Net.
        battle.AddComponent<uLink.NetworkView>();
        var probe = battle.AddComponent<Probe>();
        var caster = Battle(battle, out Animator remote, out Animator mine, new List<string>());
        string log = Captured(() =>
        {
            caster.playAnimation("Hero1", mine, "Jump");
            battle.GetComponent<uLink.NetworkView>().serverCallRPC("Ping", RPCMode.Others, 1);
        });
        Assert.Equal("Jump", mine.GetCurrentStateName(0));
        Assert.NotEqual("Jump", remote.GetCurrentStateName(0));
        Assert.Empty(probe.Got);
        // The refusal is visible only as a console message, which Captured collects.
        Assert.Contains("viewID not set", log);
    }

    [Fact]
    public void J48_UDPIPV6Socket_sends_and_receives_a_datagram_on_the_IPv6_loopback()
    {
        UDPIPV6Socket a, b;
        try
        {
            a = new UDPIPV6Socket();
            b = new UDPIPV6Socket();
            // Port 0 lets the operating system pick a free port, which listenEndPoint then
            // reports.
            a.Bind(new IPEndPoint(IPAddress.IPv6Loopback, 0));
            b.Bind(new IPEndPoint(IPAddress.IPv6Loopback, 0));
        }
        catch (SocketException e)
        {
            // Bind throws on machines without an IPv6 loopback; the test then logs why and returns
            // without failing.
            output.WriteLine("No IPv6 loopback ([::1]) on this machine, J48 not run: " + e.Message);
            return;
        }
        try
        {
            Assert.Equal(5, a.SendPacket(Encoding.ASCII.GetBytes("hello"), 0, 5, b.listenEndPoint));
            var until = DateTime.UtcNow.AddSeconds(2);
            while (b.availableData == 0 && DateTime.UtcNow < until) Thread.Sleep(5);
            var buf = new byte[16];
            int n = b.ReceivePacket(buf, 0, buf.Length, out NetworkEndPoint from, out double at);
            Assert.Equal("hello", Encoding.ASCII.GetString(buf, 0, n));
            // The sender is identified by its own listen endpoint, compared through the IPEndPoint
            // string form.
            Assert.Equal(((IPEndPoint)a.listenEndPoint).ToString(), ((IPEndPoint)from).ToString());
            Assert.True(at > 0);
        }
        finally
        {
            // Both sockets are closed even when an assertion above fails.
            a.Close(0);
            b.Close(0);
        }
    }
}
