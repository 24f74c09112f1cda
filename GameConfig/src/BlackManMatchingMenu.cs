/*
 * Drives the matchmaking screen in two modes: a scripted tutorial match and an online PVP race. In
 * tutorial mode, startMatchPVE builds four players locally (the user plus three AI on random free
 * spawn slots), shows them, runs the CaluIndex slot animation and then loads the level scene. In
 * online mode, onStart wires the client and lobby callbacks. A room-player change stores the
 * players and switches to loading text, a start-match call connects to the server and animates the
 * slots, and the connect-to-server callback waits for that animation before preloading the map and
 * resources. Progress from both load phases is reported as one 0–1 value.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Net;
using System.Collections.Generic;
using URProtoDataSpark;
using URunWebAPI.Models;
using URunWebAPI.GameConfig;
using System.Linq;
using Spark;

/// <summary>
/// matching menu
/// </summary>
public class BlackManMatchingMenu : URMenuBase
{
    /// <summary>
    /// Overall progress callback handed over by onConnectToServer; the load handlers report nothing
    /// while it is null.
    /// </summary>
    public Action<float> onResLoad = null;
    
    /// <summary>
    /// Player slots, indexed like players; index 0 is the local user's slot.
    /// </summary>
    public List<UIShowMatchingInfo> itemInfos;
    /// <summary>
    /// When true and PVELevelName is set, onStart runs the tutorial path instead of the online
    /// race.
    /// </summary>
    public bool isForceGuide = false;
    public static string PVELevelName;
    /// <summary>
    /// Slot positions, indexed like players; CaluIndex needs exactly one per player.
    /// </summary>
    public List<Transform> eightPoint; // 8ge postion
    public GameObject indexPrefarb; // index 预设 
    public Transform centerPoint;
    public List<Sprite> num;
    public List<GameObject> father;
    /// <summary>
    /// Set once the lobby connection has dropped, so the return button closes the menu directly
    /// instead of cancelling the race first.
    /// </summary>
    bool isDisConnectBeforeRetunn = false;
    /// <summary>
    /// Once true, DisTime stops counting seconds.
    /// </summary>
    bool _isDisLoadingText = false;
    AccountWaitInfo[] players;
    /// <summary>
    /// Set by CaluIndex; startPreLoad waits frame by frame until it is true.
    /// </summary>
    bool isPlayerShowFinished = false;
   
    /// <summary>
    /// Stored by preloadFinish and invoked by LoadLevel after the scene activates.
    /// </summary>
    System.Action onUnpop;

    public GameObject diceObj;
    public GameObject searching;
    public GameObject[] point;
    public GameObject[] waiting;
    public UILabel time;

    public override void onStart()
    {
        base.onStart();
        UpperBarLogic.Instance.hideMe(true);
        PVPPrepareMenu.selectedPVPType = 6;
        // Tutorial path: no lobby connection is made, and the back button is destroyed so the
        // scripted match cannot be left with it.
        if (isForceGuide && PVELevelName!=null)
        {
            UserConfig.Instance.SetPVEMode(UserConfig.GameMode.Normal);

            Destroy(BackButton.gameObject);
            SparkSingleton<UIManager>.Instance.unpopMenu<LevelSelectMenu>();
            // Each teaching level fixes the user's spawn index and optional guide ids for before
            // and after the match; for example, Teach_0_1 uses spawn 3 with guide 2123 before and
            // none after, while Teach_0_2 uses spawn 5 with no guides.
            switch (PVELevelName)
            {
                case "Teach_0_1":
                    StartCoroutine(startMatchPVE(PVELevelName, 3, 2123, -1)); 
                    break;
                case "Teach_0_2":
                    StartCoroutine(startMatchPVE(PVELevelName, 5));
                    break;
                case "Teach_0_3":
                    StartCoroutine(startMatchPVE(PVELevelName, 1, 2130));
                    break;
                default:
                    Spark.SparkLog.LogError("未知的教学关卡:" + PVELevelName);
                    break;
            }
        }
        else
        {
            // Online path: every handler is assigned with plain assignment, so it replaces any
            // handler set before.
            RMDEMO_Client.Instance.OnEnterPVPFailed = EnterFailed;
            RMDEMO_Client.Instance.StartPVPRace();
            var listener = FindObjectOfType<LobbyClientListener>();
            listener.onAllPlayerJoinRoom = onAllPlayerJoinRoom;
            listener.onRoomPlayerChange = onPlayerRoomChange;
            listener.onStartMatch = onStartMatch;
            RMDEMO_Client.Instance.onConnectToServer = onConnectToServer;
            RMDEMO_Client.Instance.onPlayerProgress = OtherPlayerProgress;

            RMDEMO_Client.Instance.OnDisconnectFromLobby = DisConnectBeforeReturn;
        }
        

        // In both paths, slot 0 is prepared and the elapsed-seconds counter starts.
        itemInfos[0].startSet();
        StartCoroutine(DisTime());
    }

    void DisConnectBeforeReturn()
    {
        isDisConnectBeforeRetunn = true;
    }

    /// <summary>
    /// Runs after a cancel request disconnects; it clears itself so that a later disconnect does
    /// not unpop the menu again.
    /// </summary>
    void DisconnectFromLobby()
    {
        RMDEMO_Client.Instance.OnDisconnectFromLobby = null;
        unpopMe();
    }

    /// <summary>
    /// While still connected, closing waits for the disconnect callback after the race is
    /// cancelled; if already disconnected, the menu closes at once. The upper bar is restored in
    /// both cases.
    /// </summary>
    protected override void OnClickReturnBtn(GameObject btn)
    {
        if (!isDisConnectBeforeRetunn)
        {
            RMDEMO_Client.Instance.OnDisconnectFromLobby = DisconnectFromLobby;
            RMDEMO_Client.Instance.CancelPVPRace();
        }
        else
        {
            unpopMe();
        }

        if (UpperBarLogic.Instance != null)
        {
            UpperBarLogic.Instance.hideMe(false);
        }   
    }

    /// <summary>
    /// Shows elapsed seconds (1, 2, 3…) once a second until loading text takes over. The flag is
    /// checked before each wait, so one more update can land after it is set.
    /// </summary>
    IEnumerator DisTime()
    {
        int addTime = 0;
        while (true)
        {
            if (_isDisLoadingText)
            {
                yield break;
            }
            addTime++;
            yield return new WaitForSeconds(1);
            time.text = addTime.ToString();
            
        }
    }

    /// <summary>
    /// Hides the counter and cycles the parent label's suffix through one, two and three dots each
    /// second for as long as the coroutine runs.
    /// </summary>
    IEnumerator DisLoadingText()
    {
        _isDisLoadingText = true;
        if (time.gameObject.activeInHierarchy)
        {
            time.gameObject.SetActive(false);
        }
        var tip = time.transform.parent.GetComponent<UILabel>();
        var text = "比赛场景加载中";

        var remindText = ".";
        while (true)
        {
            // Trace: "." is shown and grows to "..", then "..." is shown and grows to "....",
            // which is longer than 3 and resets to ".".
            if (remindText.Length > 3)
            {
                remindText = ".";
            }
            tip.text = text + remindText;
            remindText += ".";
            yield return new WaitForSeconds(1f);
        }
    }

    public override void OnClick(GameObject btn)
    {
        base.OnClick(btn);
        switch (btn.name)
        {
            case "btn1":
            case "btnExit":
            default:
                break;
        }
    }

    private void onAllPlayerJoinRoom()
    {
        SparkLog.LogWarning("[RPC] onAllPlayerJoinRoom");
    }

    /// <summary>
    /// Copies the room's players into a fresh array. It then destroys the back button, closes the
    /// main and ultimate menus, and replaces the counter with loading text.
    /// </summary>
    private void onPlayerRoomChange(AccountWaitInfo[] info)
    {
        SparkLog.Log("[RPC] onPlayerRoomChange:");
        players = new AccountWaitInfo[info.Length];
        for (int i = 0; i < info.Length; ++i)
        {
            SparkLog.LogWarningFormat("player id={0},isBlackMan={1},spawnIndex={2}.", info[i].id,info[i].isBalckMan,info[i].SpwanIndex);
            players[i] = info[i];
        }

        Destroy(BackButton.gameObject);
        SparkSingleton<UIManager>.Instance.unpopMenu<MainMenuLogic3>();
        SparkSingleton<UIManager>.Instance.unpopMenu<UltimateGameLogic>();
        StartCoroutine(DisLoadingText());
    }

    private void onStartMatch(IPEndPoint server,uint id)
    {
        // The server endpoint and id are passed on to connectToServer, which runs as a coroutine.
        SparkLog.LogWarning("[RPC] onStartMatchm,可以色子了");
        StartCoroutine(connectToServer(server, id));
    }

    /// <summary>
    /// Unloads the main menu UI, cancels the race and keeps the overall progress callback for
    /// OnMapLoad and OnOneResLoad before preloading starts.
    /// </summary>
    private void onConnectToServer(AccountWaitInfo[] infos,Action<float> onResLoad)
    {
        SparkSingleton<UIManager>.Instance.UnloadMainMenuUI();

        SparkLog.LogWarning("[RPC] onConnectToServer,开始预加载");
        RMDEMO_Client.Instance.CancelPVPRace();
        this.onResLoad = onResLoad;
        StartCoroutine(startPreLoad(infos));
    }
    /// <summary>
    /// Waits until CaluIndex has finished showing players, then loads the map, unloads resources
    /// and starts the resource preload; progress flows through OnMapLoad and then OnOneResLoad.
    /// </summary>
    IEnumerator startPreLoad(AccountWaitInfo[] infos)
    {
        while (!isPlayerShowFinished)
        {
            yield return null;
        }
        yield return PreLoadManager.Instance.StartCoroutine(PreLoadManager.Instance.StartLoadPVPMap(LobbyClientListener.levelName, OnMapLoad));
        PreLoadManager.Instance.UnLoadRes();
        PreLoadManager.Instance.StartPreLoadPVP(LobbyClientListener.levelName, infos, OnOneResLoad);
    }

    /// <summary>
    /// If entering PVP fails, this opens the UltimateGame menu and closes this one.
    /// </summary>
    private void EnterFailed()
    {
        SparkSingleton<UIManager>.Instance.popMenu<UltimateGameLogic>("UltimateGame");
        unpopMe();
    }

    private void SetPlayerInfo()
    {
        // Needs one player per slot; on a mismatch it logs locally and to the server and leaves
        // the slots untouched.
        if (players.Length != itemInfos.Count)
        {
            string log = "Error,length is not equal,count1=" + players.Length + ",count2=" + itemInfos.Count;
            SparkLog.LogWarning(log);
            URTCPClient.Instance.SendLog(log);
            return;
        }

        for (int i = 0; i < itemInfos.Count; ++i)
        {
            waiting[i].SetActive(false);
            itemInfos[i].gameObject.SetActive(true);

            // 把行坐标是自己的放到第0号位
            if (players[i].id==UserData.Instance.id && i!=0)
            {
                var temp = players[0];
                players[0] = players[i];
                players[i] = temp;
            }
        }

        // Starts at 1 because slot 0 holds the local user, which was set up separately through
        // startSet.
        for (int i = 1; i < players.Length; ++i)
        {
            itemInfos[i].SetInfo(players[i]);
        }

      
    }

    private IEnumerator connectToServer(IPEndPoint server, uint id)
    {
        // players must already hold the room list from onPlayerRoomChange, since SetPlayerInfo
        // reads it right after this call.
        RMDEMO_Client.Instance.ConnectServer(server, string.Empty,
            UserData.Instance.GetCurrentHeroView(),
            id);
        AudioManager.Instance.PlaySound(AudioManager.SoundType.role);
        
        SetPlayerInfo();
        diceObj.SetActive(true);
        searching.SetActive(false);
        // The dice stays visible only while the slot animation runs.
        yield return StartCoroutine(CaluIndex());
        diceObj.SetActive(false);

    }

    private void OnMapLoad(float progress)
    {
        if (onResLoad != null)
        {
            // Map loading fills the first half of the overall bar: map progress 0.6 reports 0.3.
            var overallProgress = progress * 0.5f;
            this.onResLoad(overallProgress);
            itemInfos[0].DownloadPercent(overallProgress);
        }
    }

    private void OnOneResLoad(float progress)
    {
        if (onResLoad != null)
        {
            // Resource preload fills the second half: progress 0.6 reports 0.5 + 0.3 = 0.8.
            var overallProgress = 0.5f + progress * 0.5f;
            this.onResLoad(overallProgress);
            itemInfos[0].DownloadPercent(overallProgress);
        }
    }

    private void OtherPlayerProgress(uint playerId,float progess)
    {
        // Updates the slot whose stored player equals the info found for playerId; if none
        // matches, no slot changes.
        var hinfo = ClientBattleManager.Instance.GetHeroInfoById((int)playerId);
        for(int i=0; i<players.Length; ++i)
        {
            if(players[i] == hinfo)
            {
                itemInfos[i].DownloadPercent(progess);
                break;
            }
        }
    }

    /// <summary>
    /// After a one-second pause, places a marker for each player, with a sprite chosen by spawn
    /// index when an icon exists.
    /// </summary>
    IEnumerator CaluIndex()
    {
        yield return new WaitForSeconds(1f);
        // On a count mismatch it logs, waits one more second and still releases startPreLoad, so
        // preloading is not held up forever.
        if (players.Length != eightPoint.Count)
        {
            string log = "[CaluIndex]Error,length is not equal,count1=" + players.Length + ",count2=" + eightPoint.Count;
            SparkLog.LogWarning(log);
            URTCPClient.Instance.SendLog(log);
            yield return new WaitForSeconds(1f);
            isPlayerShowFinished = true;
            yield break;
        }

        for (int i = 0; i < players.Length; i++)
        {
            if (players[i].id == UserData.Instance.id)
            {
                // The local player's marker starts at this menu's origin and tweens to its slot,
                // with a one-second pause afterwards.
                GameObject indexobj = indexPrefarb.Clone();
                indexobj.setParent(this.transform);
                indexobj.SetPosition(Vector3.zero);
                float pos = father[0].transform.localPosition.x;
                var tweenPos = indexobj.GetComponent<TweenPosition>();
                UI2DSprite sprite = indexobj.GetComponent<UI2DSprite>();
                Sprite icon = SparkSingleton<PreLoadManager>.Instance.GetBlackManEye(players[i].SpwanIndex.ToString());
                if(icon != null)
                {
                    sprite.sprite2D = icon;
                    sprite.SetRect(0, 0, icon.rect.width, icon.rect.height);
                }
                tweenPos.from = Vector3.zero;
                // Target x adds the first father's local x to the slot's; for example, father x
                // 100 and slot x -50 give 50, and y is the slot's own y.
                tweenPos.to = new Vector3(pos + eightPoint[i].localPosition.x, eightPoint[i].localPosition.y, 0);
                tweenPos.PlayForward();
                yield return new WaitForSeconds(1f);
            }
            else
            {
                // Other players' markers are parented straight to their slot, with no tween.
                GameObject indexobj = indexPrefarb.Clone();
                UI2DSprite sprite = indexobj.GetComponent<UI2DSprite>();
                Sprite icon = SparkSingleton<PreLoadManager>.Instance.GetBlackManEye(players[i].SpwanIndex.ToString());
                if (icon != null)
                {
                    sprite.sprite2D = icon;
                    sprite.SetRect(0, 0, icon.rect.width, icon.rect.height);
                }
                indexobj.setParent(eightPoint[i].transform);
            }
        }

        // Lets startPreLoad go ahead once every marker is placed.
        isPlayerShowFinished = true;
    }

    IEnumerator MoveIndex(Transform  target,Vector3 moveToPos)
    {
        var cur_Pos = target.position;
        while (cur_Pos != moveToPos)
        {
            yield return null;
        }
    }

    /// <summary>
    /// Builds a four-player tutorial match locally. It waits for the before-guide and then 3
    /// seconds, or 10 seconds when there is no guide.
    /// </summary>
    private IEnumerator startMatchPVE(string PVELevel, int playerSpawnIndex, int beforeGuideId = -1, int afterGuideId = -1)
    {
        int MatchCount = 4;

        if (beforeGuideId != -1)
        {
            yield return StartCoroutine(SparkSingleton<GuideManager2>.Instance.TriggerGuideAndWait(beforeGuideId));
            yield return new WaitForSeconds(3f);
        }
        else
        {
            yield return new WaitForSeconds(10);
        }
        AudioManager.Instance.PlaySound(AudioManager.SoundType.role);
        
        // Free spawn indexes for the AI. The user's index is removed first, so for example user 3
        // leaves {1, 4, 5}, and the three AI take the rest.
        List<int> posIndex = new List<int>() { 1, 3, 4, 5 };

        players = new AccountWaitInfo[MatchCount];
        for (int i = 0; i < MatchCount; i++)
        {
            if (i == 0)
            {
                var pet = UserData.Instance.CurrentPet;
                var petCfg = pet == null ? 0 : pet.configId;
                var petLv = pet == null ? 0 : pet.level;
                var petstar = pet == null ? 1 : pet.star; 
                // Spawn indexes 1 and 2 mark the black man side for the user and the AI alike;
                // with no pet, the pet id and level fall back to 0 and the star to 1.
                players[i] = new AccountWaitInfo()
                {
                    id = (uint)UserData.Instance.id,
                    name = UserData.Instance.name,
                    isAI = false,
                    isBalckMan = playerSpawnIndex == 1 || playerSpawnIndex == 2,
                    SpwanIndex = playerSpawnIndex,

                    heroCfg = UserData.Instance.currentHeroCfg,
                    heroLv  = (ushort)UserData.Instance.CurrentHero.level,
                    heroStar= (byte)UserData.Instance.CurrentHero.star,

                    petCfg = (ushort)petCfg,
                    petLv  = (ushort)petLv,
                    petStar= (byte)petstar,

                    equip1 = new ushort[8],
                    equip2 = new ushort[8],
                    equip3 = new ushort[8],
                    equip4 = new ushort[8],
                };
                posIndex.Remove(playerSpawnIndex);
            }
            else
            {
                // Each AI takes a random remaining index, which is then removed so no two AI share
                // one.
                var spawnIndex = posIndex.PickRandom();
                var isblackMan = spawnIndex == 1 || spawnIndex == 2;
                // AI get ids 1 to 3 and fixed starter hero and pet values.
                players[i] = new AccountWaitInfo()
                {
                    id = (uint)i,
                    name = nameRamdonConfig.Instance.pleaseGivemeAName(true),
                    isAI = true,
                    isBalckMan = isblackMan,
                    SpwanIndex = spawnIndex,
                    heroCfg = 100,
                    heroLv = 1,
                    heroStar = 1,
                    petCfg = 550,
                    petLv = 1,
                    petStar = 1,
                };
                posIndex.Remove(spawnIndex);
            }
            waiting[i].SetActive(false);
            itemInfos[i].gameObject.SetActive(true);
            itemInfos[i].SetInfo(players[i]);
        }
        // The battle manager gets the player list before the slot animation plays.
        SparkSingleton<ClientBattleManager>.Instance.SetPVPHeroInfo(players);
        yield return StartCoroutine(CaluIndex());

        if (afterGuideId != -1)
        {
            yield return StartCoroutine(SparkSingleton<GuideManager2>.Instance.TriggerGuideAndWait(afterGuideId));
        }
        // Started without waiting on it, so this coroutine ends while the level loads.
        StartCoroutine(LoadLevel(PVELevel));
    }

    IEnumerator LoadLevel(string sceneName)
    {
        AsyncOperation async = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(sceneName);
        async.allowSceneActivation = false;
        // Unity's async load stops at 0.9 while allowSceneActivation is false, so this waits for
        // that point.
        while (async.progress < 0.9f)
        {
            yield return null;
        }
        var togress = 0.1f;
        // Fakes the last stretch on slot 0's bar, rising in 0.1 steps from 0.2 every 0.2 seconds
        // until it reaches 1.
        while (togress < 1f)
        {
            togress += 0.1f;
            itemInfos[0].DownloadPercent(togress);
            yield return new WaitForSeconds(0.2f);
        }
        async.allowSceneActivation = true;
		// Waits 10 seconds after activation, then runs onUnpop if set and closes the menu.
		yield return new WaitForSeconds(10);
        if (onUnpop != null)
        {
            onUnpop();
        }
        unpopMe();
    }

    public void OnPreloadProgress(float progress, Action OnUnpop)
    {
        // Only full progress (1 or above) schedules the close; partial values are ignored.
        if (progress >= 1f)
        {
            StartCoroutine(preloadFinish(OnUnpop));
        }
    }
    IEnumerator preloadFinish(Action OnUnpop)
    {
        // Stores the callback for LoadLevel, waits one second, closes this menu and then invokes
        // the callback.
        onUnpop = OnUnpop;
        yield return new WaitForSeconds(1f);
        unpopMe();
        if (OnUnpop != null)
        {
            OnUnpop();
        }
    }
}
